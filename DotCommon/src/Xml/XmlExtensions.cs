using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using DotCommon.Reflection;

namespace DotCommon.Xml
{
    public static class XmlExtensions
    {
        public static void Validate(this XDocument xdoc, params XmlReader[] schemaReaders)
        {
            xdoc.Validate(null, schemaReaders);
        }

        public static void Validate(this XDocument xdoc, string nameSpace, params XmlReader[] schemaReaders)
        {
            var schemaSet = new XmlSchemaSet();
            foreach (var reader in schemaReaders)
            {
                // A null namespace makes each schema use its own declared target namespace.
                schemaSet.Add(nameSpace, reader);
            }
            // The first schema error or warning is thrown at once, so validation stops on the
            // first problem instead of collecting them.
            xdoc.Validate(schemaSet, (sender, e) => { throw e.Exception; });
        }

        /// <summary>
        /// Gets the children of a child.
        /// For when you have an XML structure like configuration/appsettings/add
        /// and you want the add elements. Yea, it happens.
        /// </summary>
        /// <param name="xe">The xe.</param>
        /// <param name="name">The name of the child.</param>
        /// <param name="nameSpace">The namespace of the child.</param>
        /// <returns>The children of the child you specified...</returns>
        public static IEnumerable<XElement> ChildrenOfChild(this XElement xe, string name, string nameSpace)
        {
            var child = xe.Element(XName.Get(name, nameSpace));
            if (child == null)
            {
                // An empty sequence instead of null lets callers enumerate without checking for a
                // missing child.
                return new XElement[0];
            }

            // Only direct children of the named child are returned, not deeper descendants.
            return child.Elements();
        }

        /// <summary>
        /// Gets an attribute on an xml element and casts it to the desired type.
        /// </summary>
        /// <typeparam name="T">The type you want it to be</typeparam>
        /// <param name="xe">The element that has the attribute</param>
        /// <param name="attName">The name of the attribute</param>
        /// <returns>The value of the attribute cast to your type</returns>
        public static T Attr<T>(this XElement xe, string attName)
        {
            // A missing, empty or unconvertible attribute gives default(T), e.g. 0 for int or null
            // for string.
            return xe.Attr(attName, default(T));
        }

        /// <summary>
        /// Gets an attribute on an xml element and casts it to the desired type. 
        /// Returns a default value if the attribute is not there or cannot be cast
        /// </summary>
        /// <typeparam name="T">The type you want it to be</typeparam>
        /// <param name="xe">The element that has the attribute</param>
        /// <param name="attName">The name of the attribute</param>
        /// <param name="defaultValue">The value to provide in the case of failure</param>
        /// <returns>
        /// The value of the attribute cast to your type or the default value if it was null or if 
        /// it could not be cast to the desired type
        /// </returns>
        public static T Attr<T>(this XElement xe, string attName, T defaultValue)
        {
            var att = xe.Attribute(attName);
            string toCast = att == null ? null : att.Value;

            // Empty text counts as missing, so an attribute written as x="" returns the default
            // rather than failing conversion.
            if (string.IsNullOrEmpty(toCast))
            {
                return defaultValue;
            }

            // The cast always succeeds because the result is either a converted T or the T default
            // itself.
            return (T)toCast.ConvertToType(typeof(T), defaultValue);
        }
    }
}
