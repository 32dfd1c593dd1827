// Stand-in for the CMS host's legacy API: the interface its package installer calls actions through.
using System.Xml;

namespace umbraco.interfaces
{
    public interface IPackageAction
    {
        bool Execute(string packageName, XmlNode xmlData);
        string Alias();
        bool Undo(string packageName, XmlNode xmlData);
        XmlNode SampleXml();
    }
}
