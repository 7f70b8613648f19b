/*
 * Four smoke tests each open one view, AddDocView or StatusView, close it again and assert that
 * exactly one form is still open. They differ in how the dock is cleared first: CloseAllViews,
 * which always leaves a single form behind, or DockPanelUtility.LoadEmptyView. The two-second
 * WaitForCacheToUpdate pauses between the steps pump Windows Forms messages, so that opening and
 * closing can finish before the next step reads Application.OpenForms.
 */
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.Main;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Desktop.Ui.Base;
using ZendaRex.Helper.Attributes;
using System.Threading;
using ZendaRex.Helper.Reflection;
using Timer = System.Windows.Forms.Timer;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    /// <summary>
    /// Each test builds its own environment and tears it down itself, since this fixture has no
    /// SetUp or TearDown. Apartment(STA) keeps the Windows Forms views on a single-threaded apartment
    /// thread.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class OpenCloseViewTests
    {
        [TestCase()]
        public void SimpleOpenCloseTest()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.CloseAllViews();
            QuickUiTests.WaitForCacheToUpdate();
            // The controller is called directly, so there is no OpenView wait or visibility
            // assertion; the cache wait that follows is the only pause before closing.
            MeltaRexDockableView meltaRexView = DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.AddDocView);
            QuickUiTests.WaitForCacheToUpdate();
            meltaRexView.Close();
            QuickUiTests.WaitForCacheToUpdate();
            // The count covers every open form, so any extra window left behind by setup or by the
            // view makes this fail; the one expected form is the one that survived the clearing
            // step.
            Assert.IsTrue(Application.OpenForms.Count == 1);
            QuickUiTests.TearDownTest();
        }
        [TestCase()]
        public void SimpleOpenCloseTest2()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.LoadEmptyView();
            QuickUiTests.WaitForCacheToUpdate();
            MeltaRexDockableView meltaRexView = DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.AddDocView);
            QuickUiTests.WaitForCacheToUpdate();
            meltaRexView.Close();
            QuickUiTests.WaitForCacheToUpdate();
            Assert.IsTrue(Application.OpenForms.Count == 1);
            QuickUiTests.TearDownTest();
        }
        [TestCase()]
        public void SimpleOpenCloseTest3()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.LoadEmptyView();
            QuickUiTests.WaitForCacheToUpdate();
            MeltaRexDockableView meltaRexView = DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.StatusView);
            QuickUiTests.WaitForCacheToUpdate();
            meltaRexView.Close();
            QuickUiTests.WaitForCacheToUpdate();
            Assert.IsTrue(Application.OpenForms.Count == 1);
            QuickUiTests.TearDownTest();
        }
        [TestCase()]
        public void SimpleOpenCloseTest4()
        {
            QuickUiTests.SetupTest();
            // Here the wait runs before CloseAllViews and none follows it, so the view is opened
            // straight after the other forms are closed.
            QuickUiTests.WaitForCacheToUpdate();
            QuickUiTests.CloseAllViews();
            MeltaRexDockableView meltaRexView = DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.StatusView);
            QuickUiTests.WaitForCacheToUpdate();
            meltaRexView.Close();
            QuickUiTests.WaitForCacheToUpdate();
            Assert.IsTrue(Application.OpenForms.Count == 1);
            QuickUiTests.TearDownTest();
        }
    }
}
