/*
 * Drives RefreshContent through the installer interface against the stubbed host. The first test
 * checks the sample node's shape and a successful rebuild and undo; the second forces a rebuild
 * failure and expects a false result plus an error log entry.
 */
using System;
using Bootstrap.Logic.Actions;
using umbraco.BusinessLogic;
using umbraco.interfaces;
using Xunit;

namespace Tests
{
    public class RefreshContentTests
    {
        private readonly IPackageAction action = new RefreshContent();

        [Fact]
        public void InstallRebuildsContentAndUndoSucceeds()
        {
            var node = action.SampleXml();
            Assert.Equal("Action", node.Name);
            Assert.Equal("install", node.Attributes["runat"].Value);
            Assert.Equal(action.Alias(), node.Attributes["alias"].Value);

            // RefreshCount is static and shared, so the test compares against the count it read
            // rather than a fixed number.
            int before = umbraco.library.RefreshCount;
            Assert.True(action.Execute("pkg", node));
            Assert.Equal(before + 1, umbraco.library.RefreshCount);
            Assert.True(action.Undo("pkg", node));
        }

        [Fact]
        public void FailedRebuildIsLoggedAndReported()
        {
            umbraco.library.Fault = new InvalidOperationException("cache locked");
            try
            {
                Assert.False(action.Execute("pkg", action.SampleXml()));
                // The entry carries node id -1 and the exception's message as its comment.
                Assert.Contains((LogTypes.Error, -1, "cache locked"), Log.Entries);
            }
            finally
            {
                // Fault is static; clearing it in finally keeps the forced failure from leaking
                // into other tests.
                umbraco.library.Fault = null;
            }
        }
    }
}
