/*
 * Opens every view in DesktopViewsEnum one at a time, closing all views after each one, then opens
 * them all together through the controller and pumps UI events for five seconds before teardown.
 * NUnit skips the test while Ignore is present.
 */
using System;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.Main;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class MegaViewTests
    {
        [TestCase()]
        [Ignore("")]
        public static void MegaViewTest()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.CloseAllViews();
            foreach (DesktopViewsEnum viewEnum in Enum.GetValues(typeof(DesktopViewsEnum)))
            {
                QuickUiTests.OpenView(viewEnum);
                QuickUiTests.CloseAllViews();
            }
            // This pass calls the controller directly, without OpenView's wait and assertions, and
            // closes nothing in between, so the views end up open side by side.
            foreach (DesktopViewsEnum viewEnum in Enum.GetValues(typeof(DesktopViewsEnum)))
               DesktopContext.DesktopUiController.OpenSingleInstanceView(viewEnum);
            QuickUiTests.WaitForUiEvents(0, 5);
            QuickUiTests.TearDownTest();
        }





    }

}
