/*
 * Creates the main view after the shared setup and checks that its home ribbon returns exactly
 * four strip items; adding or removing a home ribbon item changes this expected count.
 */
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Views.Main;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class HomeMenuTests
    {
        [TestCase()]
        public void GetHomeRibbonItemsTest()
        {
            QuickTests.SetupTest();
            var mainView = new MainView();
            var stripItems = mainView.GetHomeRibbonItems();

            Assert.IsTrue(stripItems.Count == 4);

            QuickTests.TearDownTest();
        }
    }
}
