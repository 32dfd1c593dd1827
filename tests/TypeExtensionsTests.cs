/*
 * Tests ConvertToType and IsNullable. Enum names, nullable targets and a fallback default are
 * covered, and parsing is shown not to follow the current culture.
 */
using System;
using System.Globalization;
using DotCommon.Reflection;
using Xunit;

namespace Tests
{
    public class TypeExtensionsTests
    {
        [Fact]
        public void ConvertToTypeHandlesEnumsNullablesCultureAndDefaults()
        {
            Assert.Equal(DayOfWeek.Friday, "Friday".ConvertToType(typeof(DayOfWeek)));
            Assert.Equal(5, "5".ConvertToType(typeof(int?)));
            Assert.Equal(DayOfWeek.Friday, "Friday".ConvertToType(typeof(DayOfWeek?)));
            // "x" cannot become an int, so the given default 7 comes back instead of an exception.
            Assert.Equal(7, "x".ConvertToType(typeof(int), 7));

            var original = CultureInfo.CurrentCulture;
            var decimalComma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            decimalComma.NumberFormat.NumberDecimalSeparator = ",";
            // With "," as the current decimal separator, "1.5" still yields 1.5, so the conversion
            // must parse independently of the current culture.
            CultureInfo.CurrentCulture = decimalComma;
            try
            {
                Assert.Equal(1.5, "1.5".ConvertToType(typeof(double)));
            }
            finally
            {
                CultureInfo.CurrentCulture = original;
            }
        }

        [Fact]
        public void IsNullableOnlyForNullableValueTypes()
        {
            Assert.True(typeof(int?).IsNullable());
            Assert.False(typeof(int).IsNullable());
            // string is a reference type yet not Nullable<T>, so IsNullable is false for it.
            Assert.False(typeof(string).IsNullable());
        }
    }
}
