/*
 * Runs the VALMENEX unit setup as NUnit tests. Every test seeds the full fixture through
 * Internals.Helper.SetupFixture, with QuickTests setup and teardown around each test, and two of
 * them then call a VALMENEX action directly with the current desktop session. No test asserts, so
 * each one passes when setup and the action throw nothing.
 */
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.EFormUnits.Internals;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.EFormUnits
{
    [TestFixture]
    class CALEFormUnitTests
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
        public void SetupFixtureTest()
        {
            Internals.Helper.SetupFixture();
        }



        private bool _test = false;
        public bool IsNull()
        {
            var x = _test;
            return false;
        }

        public string s()
        {
            return "";
        }

        [TestCase]
        public void CreateTutorialTasksTest()
        {
            // Seeding runs inside the test, so the action below sees the prop types, values and
            // eForms created by the helper.
            Internals.Helper.SetupFixture();
            // The trigger is built only to reach its _session field, which the action takes as its
            // first argument.
            var trigger = new CustomButtonTrigger(DesktopContextBase.CurrentSession);
            VALMENEXAddTutorialTasksToUnit.CreateTutorialTasks(trigger._session, "TEST", "1");
        }


        [TestCase]
        public void CreateNewUnitTest()
        {
            Internals.Helper.SetupFixture();
        }

        [TestCase]
        public void CreateUnitDocumentsTest()
        {
            Internals.Helper.SetupFixture();
            var trigger = new CustomButtonTrigger(DesktopContextBase.CurrentSession);
            // The literal unit and name arguments go straight to CreateOtherDocs after the full
            // setup has run.
            VALMENEXCreateNewUnit.CreateOtherDocs(trigger._session, "ABC", "Jane Doe");
        }








    }
}
