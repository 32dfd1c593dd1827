/*
 * Package action that calls umbraco.library.RefreshContent when run, logging any exception and
 * returning false instead of throwing; undo does nothing and reports success.
 */
using System;
using System.Xml;
using umbraco.cms.businesslogic.packager.standardPackageActions;
using umbraco.BusinessLogic;

namespace Bootstrap.Logic.Actions
{
    public class RefreshContent : umbraco.interfaces.IPackageAction
    {
        /// Execute 
        public bool Execute(string packageName, XmlNode xmlData)
        {
            try
            {
                umbraco.library.RefreshContent();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller sees only the false result.
                Log.Add(LogTypes.Error, -1, ex.Message);
                return false;
            }
        }

        /// Alias 
        public string Alias() { return "RefreshContent"; }

        /// Undo 
        public bool Undo(string packageName, XmlNode xmlData)
        {
            // There is no effect to reverse, so undo always reports success.
            return true;
        }

        /// SampleXml 
        public XmlNode SampleXml()
        {
            // The alias attribute matches the value Alias() returns.
            string sample = "<Action runat=\"install\" undo=\"true\" alias=\"RefreshContent\" " + " />";
            return helper.parseStringToXmlNode(sample);
        }
    }
}
