/*
 * Converts strings to a requested runtime type: strings pass through, Nullable<T> is unwrapped,
 * enums go through Enum.Parse and everything else through Convert.ChangeType with invariant
 * culture. The overload with a default value catches any conversion exception and returns that
 * default.
 */
using System;
using System.Globalization;

namespace DotCommon.Reflection
{
    public static class TypeExtensions
    {
        public static object ConvertToType(this string value, Type targetType)
        {
            if (targetType == typeof(string))
            {
                return value;
            }

            // Nullable types are unwrapped first, so a nullable enum parses as its enum and ChangeType,
            // which cannot target Nullable<T> directly, gets the underlying type.
            if (targetType.IsNullable())
            {
                targetType = Nullable.GetUnderlyingType(targetType);
            }

            if (targetType.IsEnum)
            {
                // Enum.Parse accepts a member name or a numeric string and throws on unknown
                // names.
                return Enum.Parse(targetType, value);
            }

            return Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
        }

        public static object ConvertToType(this string value, Type targetType, object defaultValue)
        {
            try
            {
                return value.ConvertToType(targetType);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static bool IsNullable(this Type type)
        {
            // Reference types can never be Nullable<T>, so they return false here even though they
            // accept null.
            if (!type.IsValueType)
            {
                return false;
            }

            if (Nullable.GetUnderlyingType(type) != null)
            {
                return true;
            }

            return false;
        }
    }
}
