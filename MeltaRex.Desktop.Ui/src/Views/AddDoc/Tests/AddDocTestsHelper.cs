/*
 * Test helper that drives the add-document presenter to file an e-form master. AddEFormToQueue
 * applies the cloud e-form settings, writes an e-form file to disk and queues its path on the
 * presenter. InsertEFormMaster runs that first, then passes everything now queued to the
 * presenter's save. Each helper ends with a QuickUiTests.WaitForUiEvents call before returning.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Views.AddDoc.Tests
{
    internal class AddDocTestsHelper
    {
        internal static void InsertEFormMaster()
        {
            AddEFormToQueue();

            var addDocPresenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);

            // This takes the whole queue, not just the file added above, so anything queued
            // earlier is saved in the same call.
            var docsListToSave = addDocPresenter.GetDocsInQueue();

            addDocPresenter.SaveDocs_Async(docsListToSave);

            QuickUiTests.WaitForUiEvents(0, 3);
        }

        internal static void AddEFormToQueue()
        {
            QuickTests.SetupIoCloudEFormSettings();

            var addDocPresenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);

            TestEFormMasterFileCreator testEFormMasterFileCreator = QuickTests.CreateEFormFileOnDisk();

            addDocPresenter.AddFilesToSaveQueueAsync(new[] { testEFormMasterFileCreator.GetPath() }, false, true);

            QuickUiTests.WaitForUiEvents(0, 3);
        }
    }
}
