// Stand-in for the CMS host's legacy API: its log.
using System.Collections.Generic;

namespace umbraco.BusinessLogic
{
    public enum LogTypes
    {
        Error
    }

    public static class Log
    {
        /// <summary>
        /// Entries exists only in this stub, keeping every added entry in memory for tests to read;
        /// the host's Log has no such list.
        /// </summary>
        public static readonly List<(LogTypes Type, int NodeId, string Comment)> Entries =
            new List<(LogTypes Type, int NodeId, string Comment)>();

        public static void Add(LogTypes type, int nodeId, string comment)
        {
            Entries.Add((type, nodeId, comment));
        }
    }
}
