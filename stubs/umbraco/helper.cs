// Stand-in for the CMS host's legacy API: the helper its standard package actions share.
using System.Xml;

namespace umbraco.cms.businesslogic.packager.standardPackageActions
{
    public static class helper
    {
        public static XmlNode parseStringToXmlNode(string value)
        {
            var doc = new XmlDocument();
            doc.LoadXml(value);
            return doc.DocumentElement;
        }
    }
}
