/*
 * Main window UI tests, run after setup has reset state and closed every view. One test presses
 * all main menu buttons and is ignored, and another calls DesktopContext.Exit.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    using MeltaRex.Desktop.Ui.Context;

    using NUnit.Framework;

    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    class MainViewTests
    {
        [SetUp]
        public void SetUp()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.CloseAllViews();
        }

        [TearDown]
        public void TearDown()
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase()]
        [Ignore("")]
        public static void PressAllMainMenuButtons()
        {
            QuickUiTests.PressAllMainMenuButtons();
            QuickUiTests.TearDownTest();
        }

        [TestCase()]
        public static void Exit()
        {
            // Passes as long as exiting the desktop context throws nothing.
            DesktopContext.Exit();
        }

        [TestCase()]
        public static void LogOff()
        {
        }
    }
}
