/*
 * Rebuilds the test database through the version 11 test environment: the existing database is
 * deleted, a blank one is created, and that blank database is backed up, in that order.
 */
using MeltaRex.Desktop.Ui.Tests.Standard.Setup;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures
{
    [TestFixture]
    public class CreateNewV11DatabaseBackup
    {
        private const int PUBLIC_DOCS_NODE_ID = 16;

        
        [TestCase]
        public void Create()
        {
            TestEnvironmentV11 testEnvironment = new TestEnvironmentV11();
            
            // Delete existing
            testEnvironment.DeleteDatabase();

            // Create Blank DB
            testEnvironment.CreateDatabase();

            // Backup Db
            testEnvironment.BackupDatabase();
        }
    }
}
