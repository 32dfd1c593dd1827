/*
 * Runs the package action the way the installer would, binding it to its sample node by alias,
 * then reads appSettings entries with the XML and hashing extensions. Execute and Undo share the
 * node, and the rebuild count comes from the host's static content cache.
 */
using System;
using System.Xml.Linq;
using Bootstrap.Logic.Actions;
using DotCommon.Encryption;
using DotCommon.Xml;
using umbraco.interfaces;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            // The installer's part: the action node as a package's manifest holds it, bound by alias.
            const string packageName = "Bootstrap";
            IPackageAction action = new RefreshContent();
            var node = action.SampleXml();
            // A sample node without an alias attribute gives null here, so it matches no alias and
            // the action is not run.
            if (node.Attributes["alias"]?.Value == action.Alias())
            {
                bool installed = action.Execute(packageName, node);
                Console.WriteLine($"install {action.Alias()}: {installed}, content rebuilt {umbraco.library.RefreshCount} time(s)");
                Console.WriteLine($"undo {action.Alias()}: {action.Undo(packageName, node)}");
            }

            // The library: appSettings read from a small configuration.
            var config = XElement.Parse(
                "<configuration><appSettings><add key=\"port\" value=\"8080\"/><add key=\"name\" value=\"site\"/></appSettings></configuration>");
            foreach (var add in config.ChildrenOfChild("appSettings", ""))
            {
                // Neither entry has a timeout attribute, so Attr falls back to the given 30 for
                // both.
                Console.WriteLine($"{add.Attr<string>("key")} = {add.Attr<string>("value")} (as int: {add.Attr<int>("value")}, timeout: {add.Attr("timeout", 30)})");
            }
            // Passing false asks for the unsalted hash, which the tests pin to one fixed digest
            // per input.
            Console.WriteLine($"hash of \"site\": {"site".GetHash(false)}");
        }
    }
}
