// Stand-in for the CMS host's legacy API: its published content cache.
using System;

namespace umbraco
{
    public static class library
    {
        /// How often the content cache has been rebuilt.
        public static int RefreshCount;

        /// When set (only a test sets it), rebuilding fails with this exception, as the host does
        /// when its content cannot be rebuilt.
        public static Exception Fault;

        public static void RefreshContent()
        {
            if (Fault != null)
            {
                throw Fault;
            }
            RefreshCount++;
        }
    }
}
