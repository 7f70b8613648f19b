/*
 * Opens the multi-database view from a state with all views closed, then checks that it refreshes
 * and reinitializes successfully. Setup and teardown are called inside the test rather than
 * through NUnit attributes.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    using MeltaRex.Desktop.Ui.Context;

    using NUnit.Framework;

    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    class MultiDbViewTests
    {
        [TestCase()]
        public void TestMultiDbView()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.CloseAllViews();
            QuickUiTests.OpenView(DesktopViewsEnum.MultiDbView);
            this.Checks();
            QuickUiTests.CheckRefreshesSuccessfully(DesktopViewsEnum.MultiDbView);
            QuickUiTests.CheckReinitalizesSuccessfully(DesktopViewsEnum.MultiDbView);
            QuickUiTests.TearDownTest();
        }

        private void Checks()
        {
        }
    }
}
