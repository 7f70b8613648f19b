/*
 * Runs the version 11 test environment's database restore as a standalone test, so the test
 * database can be restored on demand.
 */
using MeltaRex.Desktop.Ui.Tests.Standard.Setup;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures
{
    [TestFixture]
    public class RestoreDbTester
    {
        private const int PUBLIC_DOCS_NODE_ID = 16;

        
        [TestCase]
        public void Restore()
        {
            TestEnvironmentV11 testEnvironment = new TestEnvironmentV11();
            testEnvironment.RestoreDatabase();
        }
    }
}
