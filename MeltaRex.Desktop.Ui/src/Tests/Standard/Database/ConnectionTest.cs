/*
 * NUnit fixture that gives each test a fresh environment through the shared QuickTests setup and
 * teardown, then checks the database connection with the system information manager on the current
 * desktop session.
 */
using NUnit.Framework;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Database
{
     [TestFixture]
    class ConnectionTest
    {
         [SetUp]
         public void SetUpTest()
         {
             QuickTests.SetupTest();
         }

         [TearDown]
         public void TearDownTest()
         {
             QuickTests.TearDownTest();
         }

        [TestCase]
        public void TestConnection()
        {
            var m = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            m.Test_Connection(true);
        }

       

    }
}
