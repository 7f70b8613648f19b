/*
 * Runs RePopulateHeaderTable.sql on the current session with the async interactor and no tokens.
 * The test then waits on UI events before teardown, so the asynchronous script work can finish
 * first.
 */
using NUnit.Framework;

using MeltaRex.Domain;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Sql;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class SqlScriptRunnerTests
    {
        [TestCase]
        public void Test()
        {
            QuickTests.SetupTest();
            
            SqlScriptRunner sr = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
            sr.Execute(
                new SqlScriptRunnerRequest(
                    DesktopContextBase.CurrentSession,
                    "RePopulateHeaderTable.sql",
                    null,
                    DesktopContextBase.CurrentSession.UiController));
	            QuickTests.WaitForUiEvents(0, 3);

	            QuickTests.TearDownTest();

        }
    }
}
