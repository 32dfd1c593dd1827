/*
 * Tests the XML extensions: Validate against an inline XSD, with and without a target namespace.
 * ChildrenOfChild is tested for which elements it returns, and Attr for typed attribute reads with
 * fallbacks.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using DotCommon.Xml;
using Xunit;

namespace Tests
{
    public class XmlExtensionsTests
    {
        /// <summary>
        /// Builds a one-element schema where n must hold an int; a given namespace becomes the
        /// schema's targetNamespace, so namespaced documents need the two-argument Validate.
        /// </summary>
        private static XmlReader Schema(string targetNamespace = null)
        {
            string tns = targetNamespace == null ? "" : $" targetNamespace=\"{targetNamespace}\"";
            return XmlReader.Create(new StringReader(
                $"<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"{tns}><xs:element name=\"n\" type=\"xs:int\"/></xs:schema>"));
        }

        [Fact]
        public void ValidatePassesFittingDocumentsAndThrowsOnOthers()
        {
            XDocument.Parse("<n>5</n>").Validate(Schema());
            // Validation failure surfaces as an exception, not a return value.
            Assert.Throws<XmlSchemaValidationException>(() => XDocument.Parse("<n>x</n>").Validate(Schema()));

            XDocument.Parse("<n xmlns=\"urn:t\">5</n>").Validate("urn:t", Schema("urn:t"));
            Assert.Throws<XmlSchemaValidationException>(
                () => XDocument.Parse("<n xmlns=\"urn:t\">x</n>").Validate("urn:t", Schema("urn:t")));
        }

        [Fact]
        public void ChildrenOfChildGivesDirectChildrenOrNone()
        {
            var config = XElement.Parse(
                "<configuration><appSettings><add key=\"a\"><add key=\"deep\"/></add><add key=\"b\"/></appSettings></configuration>");

            // Only direct children of appSettings come back: the nested "deep" element is skipped,
            // and order follows the document.
            Assert.Equal(new[] { "a", "b" }, config.ChildrenOfChild("appSettings", "").Select(e => e.Attr<string>("key")));
            // A missing parent element yields an empty sequence rather than null or an exception.
            Assert.Empty(config.ChildrenOfChild("connectionStrings", ""));
        }

        [Fact]
        public void AttrConvertsOrFallsBackToDefault()
        {
            var add = XElement.Parse("<add port=\"80\" empty=\"\" bad=\"x\"/>");

            Assert.Equal(80, add.Attr<int>("port"));
            // A missing attribute gives default(T), here 0.
            Assert.Equal(0, add.Attr<int>("missing"));
            // An empty value and an unconvertible value both fall back to the supplied default
            // instead of throwing.
            Assert.Equal(5, add.Attr("empty", 5));
            Assert.Equal(7, add.Attr("bad", 7));
        }
    }
}
