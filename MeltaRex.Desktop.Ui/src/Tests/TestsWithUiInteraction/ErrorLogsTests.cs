/*
 * Writes error entries through MessageManager and sends the error file to the REST server together
 * with an exception. Setup and teardown run inside each test, and the tests have no assertions, so
 * they fail only if a call throws.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsWithUiInteraction
{
    using System;
    using System.IO;
    using Domain;
    using Managers;
    using NetTiers.Data;
    using NUnit.Framework;
    using Standard;

    [TestFixture]
    class ErrorLogsTests
    {
        #region Tests

        [TestCase]
        [STAThread]
        public void SendErrorToRestServer()
        {
            QuickTests.SetupTest();
            // The old error file is deleted first so it holds only this test's entries;
            // File.Delete does not throw when the file is absent.
            File.Delete(ConstsToRefactor.DefaultErrorFileFullPath);

            MessageManager.Write_Error("Error detailss", "error method", "error operation");

            MessageManager.SendFileToRestServer(new Exception("Test Error Message"));
            
            // Teardown sits in the test body, so it is skipped if an earlier call throws.
            QuickTests.TearDownTest();
        }

        [TestCase]
        [STAThread]
        public void SendErrorToRestServer2()
        {
            QuickTests.SetupTest();
            File.Delete(ConstsToRefactor.DefaultErrorFileFullPath);

            MessageManager.Write_Error("Error details", "error method", "error operation");
            // A second entry is written so the file sent to the server holds more than one error.
            MessageManager.Write_Error("Error details2", "error method2", "error operation2");

            MessageManager.SendFileToRestServer(new Exception("Test Error Message"));

            QuickTests.TearDownTest();
        }
        #endregion
    }
}
