/*
 * UI smoke tests for previewing e-form masters, one from the Add Document queue and one from
 * search results. Setup resets the UI test state, closes every view and opens the previewer, so
 * the previewer is already open when each test selects items. Both tests set up e-form settings
 * first and pass if nothing throws while UI events are pumped.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi
{
    using Base;
    using Context;
    using Controls.IndexTools;
    using Domain.Docs.Entities;
    using Domain.Managers;
    using Domain.OpenFile;
    using Domain.PropTypes;
    using Domain.PropValues;
    using Domain.PropValues.Entities;
    using Domain.Workflow;

    using ZendaRex.Helper.List;

    using MeltaRex.Desktop.Ui.Tests.Standard;
    using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
    using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
    using MeltaRex.Desktop.Ui.Views.AddDoc;
    using MeltaRex.Desktop.Ui.Views.AddDoc.Tests;
    using MeltaRex.Desktop.Ui.Views.DocProps;
    using MeltaRex.Desktop.Ui.Views.Preview;
    using MeltaRex.Desktop.Ui.Views.Search;
    using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
    using MeltaRex.Desktop.Ui.Views.WorkflowProps;


    using NetTiers.Entities;

    using NUnit.Framework;
    using MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager;
    using MeltaRex.Desktop.Ui.Tests.Standard.Doc;

    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    class PreviewViewTests_EForms
    {
        [SetUp]
        public void SetUp()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.CloseAllViews();
            QuickUiTests.OpenView(DesktopViewsEnum.PreviewerView);
        }

        [TearDown]
        public void TearDown()
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase()]
        public void PreviewEFromMaster_FromAddDocShouldBeNoPreview()
        {
            QuickTests.SetupIoCloudEFormSettings();
            QuickUiTests.OpenView(DesktopViewsEnum.AddDocView);
            AddDocTestsHelper.AddEFormToQueue();
            // The presenter is fetched from the controller after the view is opened, so it is the
            // one holding the queued e-form.
            var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            presenter.SelectAllObjects();

            // The test passes as long as selecting a queued e-form raises nothing while events are
            // pumped for three seconds; there is no assertion.
            QuickUiTests.WaitForUiEvents(0, 3);
        }

        [TestCase()]
        public void PreviewEFromMaster_FromSearchView()
        {
            QuickTests.SetupIoCloudEFormSettings();
            QuickTests.InsertTestEFormMaster(new TestEFormMasterFileCreator());
            QuickUiTests.OpenView(DesktopViewsEnum.SearchView);
            var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SearchView);
            // A search over everything is followed by a cache wait, so the inserted master is
            // among the results before all are selected.
            presenter.SearchAnywhere();
            QuickUiTests.WaitForCacheToUpdate();
            presenter.SelectAllObjects();

            // Opening the previewer again returns the view already opened in setup, which is
            // brought to the front before pumping.
            var previewWindow = (PreviewerView)QuickUiTests.OpenView(DesktopViewsEnum.PreviewerView);
            previewWindow.BringToFront();
            // The previewer loads on UI events, so twenty seconds of pumping give it time to render; the test
            // checks only that nothing throws.
            QuickUiTests.WaitForUiEvents(0, 20);
        }
    }
}
