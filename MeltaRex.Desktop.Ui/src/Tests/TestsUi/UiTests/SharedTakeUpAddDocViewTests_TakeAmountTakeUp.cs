/*
 * NUnit UI tests for automatic take-up from shared folders with a take-amount limit, run against
 * the add-doc view. Each test turns shared take-up on and registers one or two shared folders with
 * the session's take-up manager. It fills those folders with test docs and switches the take-up
 * method to automatic. It then reads the add-doc presenter's queue and counts files on disk. The
 * tests check how many docs are taken, what happens after a save, what happens when the take
 * amount changes, and what happens when another set is requested.
 */
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.UserProfile;
using log4net;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiTests
{
    /// <summary>
    /// Runs on a single-threaded apartment thread, because the view opened in SetUp creates UI
    /// objects that need STA.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    internal class SharedTakeUpAddDocViewTests_TakeAmountTakeUp
    {
        /// <summary>
        /// Both folders sit under the common files folder. The second is only used where docs with
        /// the same names must exist in two shared folders at once.
        /// </summary>
        private string _sharedTakeUpFolder = FolderPathsConsts.ComFilesFolder + @"\SHARED TEST";
        private string _sharedTakeUpFolder2 = FolderPathsConsts.ComFilesFolder + @"\SHARED TEST2";

        /// <summary>
        /// Every test needs a fresh session with the add-doc view already open. The tests later
        /// fetch that view's presenter from the UI controller.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            QuickUiTests.SetupTest();
            QuickUiTests.OpenView(DesktopViewsEnum.AddDocView);
        }

        /// <summary>
        /// Session teardown runs after each test, so folder contents and settings from one test do
        /// not carry into the next.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase()]
        public void SharedTakeUpAmountAutoTakeUpTest()
        {
            //setup
            DesktopContextBase.CurrentSession.UserProfileSettings.IsSharedTakeUpOn = true;
            // The folder is registered with the take-up manager before any docs are added. The
            // docs are then copied in, and only after that is the method set to automatic.
            DesktopContextBase.CurrentSession.TakeUpManager.AddNewTakeAmountSharedTakeupProcessor(_sharedTakeUpFolder);
            QuickTests.AddTestDocsToFolder(20, _sharedTakeUpFolder);
            DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method = UserProfile.TakeUp_Method.Automatic.ToString();

            //test
            QuickUiTests.WaitForUiEvents(0, 10);
            var addDocPresenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            List<Doc> docs = addDocPresenter.GetDocsInQueue();
            // No take amount is set here, so the test expects 5 of the 20 docs to be taken. That
            // leaves 15 in the shared folder.
            Assert.IsTrue(docs.Count == 5);
            Assert.IsTrue(Directory.GetFiles(_sharedTakeUpFolder).Length == 15);
            // Only the first queued doc is saved.
            addDocPresenter.SaveDocs_Async(addDocPresenter.GetDocsInQueue().GetRange(0, 1));
            QuickUiTests.WaitForUiEvents(0, 30);
            int count = Directory.GetFiles(_sharedTakeUpFolder).Length;
            // After the save, one more doc is expected to leave the shared folder (15 to 14). This
            // means take-up tops the queue back up.
            Assert.IsTrue(count == 14);
            int personalTUCount = Directory.GetFiles(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER).Length;
            // The personal take-up folder is expected to hold 5 files: the 4 unsaved docs plus the
            // replacement.
            Assert.IsTrue(personalTUCount == 5);
            QuickUiTests.WaitForUiEvents(0, 5);
            docs = addDocPresenter.GetDocsInQueue();
            // The queue is back to 5 because the saved doc was replaced.
            Assert.IsTrue(docs.Count == 5);
        }

        [TestCase()]
        public void SharedTakeUpAmountAutoTakeUpTest_SameDocNameInDifferentFolders()
        {
            //setup
            DesktopContextBase.CurrentSession.UserProfileSettings.IsSharedTakeUpOn = true;
            DesktopContextBase.CurrentSession.TakeUpManager.AddNewTakeAmountSharedTakeupProcessor(_sharedTakeUpFolder);
            QuickTests.AddTestDocsToFolder(2, _sharedTakeUpFolder);
            DesktopContextBase.CurrentSession.TakeUpManager.AddNewTakeAmountSharedTakeupProcessor(_sharedTakeUpFolder2);
            QuickTests.AddTestDocsToFolder(2, _sharedTakeUpFolder2);
            QuickTests.WaitForUiEvents();
            DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method = UserProfile.TakeUp_Method.Automatic.ToString();
            QuickUiTests.WaitForCacheToUpdate();

            //test
            var addDocPresenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            // All objects are selected before the queue is read.
            addDocPresenter.SelectAllObjects();
            QuickUiTests.WaitForCacheToUpdate();
            List<Doc> docs = addDocPresenter.GetDocsInQueue();
            // Both folders hold 2 docs each, so all 4 are expected to be taken. This leaves both
            // folders empty.
            Assert.IsTrue(docs.Count == 4);
            Assert.IsTrue(Directory.GetFiles(_sharedTakeUpFolder).Length == 0);
            Assert.IsTrue(Directory.GetFiles(_sharedTakeUpFolder2).Length == 0);
            addDocPresenter.SaveDocs_Async(addDocPresenter.GetDocsInQueue().GetRange(0, 1));
            QuickUiTests.WaitForUiEvents(0, 10);
            int count = Directory.GetFiles(_sharedTakeUpFolder).Length;
            Assert.IsTrue(count == 0);
            int count2 = Directory.GetFiles(_sharedTakeUpFolder2).Length;
            Assert.IsTrue(count2 == 0);
            int personalTUCount = Directory.GetFiles(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER).Length;
            // With both shared folders empty, saving one doc leaves 3 in the personal folder and 3
            // in the queue. There is nothing left to replace it.
            Assert.IsTrue(personalTUCount == 3);
            QuickUiTests.WaitForUiEvents(0, 5);
            docs = addDocPresenter.GetDocsInQueue();
            Assert.IsTrue(docs.Count == 3);
        }

        [TestCase()]
        public void SharedTakeUpAmountAutoTakeUpTest_ChangeAmountSetting()
        {
            //setup
            DesktopContextBase.CurrentSession.UserProfileSettings.IsSharedTakeUpOn = true;
            // A take amount of 2 is set before the folder is registered, so the first automatic
            // take-up uses it.
            DesktopContextBase.CurrentSession.UserProfileSettings.TakeUpTakeAmount = 2;
            DesktopContextBase.CurrentSession.TakeUpManager.AddNewTakeAmountSharedTakeupProcessor(_sharedTakeUpFolder);
           
            QuickTests.AddTestDocsToFolder(20, _sharedTakeUpFolder);
            QuickTests.WaitForUiEvents();
            DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method = UserProfile.TakeUp_Method.Automatic.ToString();
            // Asks the manager to run take-up on its next timer tick instead of waiting for the
            // normal schedule.
            DesktopContextBase.CurrentSession.TakeUpManager.RunTakeupOnNextTimer();
            QuickUiTests.WaitForCacheToUpdate();
            QuickUiTests.WaitForUiEvents(0, 10);

            //test
            var addDocPresenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            List<Doc> docs = addDocPresenter.GetDocsInQueue();
            Assert.IsTrue(docs.Count == 2);
            // Raising the amount from 2 to 3 while docs are queued is expected to take one more
            // doc. No explicit take-up call is made.
            DesktopContextBase.CurrentSession.UserProfileSettings.TakeUpTakeAmount = 3;
            QuickUiTests.WaitForUiEvents(0, 10);
            docs = addDocPresenter.GetDocsInQueue();
            Assert.IsTrue(docs.Count == 3);
        }

        [TestCase()]
        public void SharedTakeUpAmountAutoTakeUpTest_TakeNextSet()
        {
            //setup
            DesktopContextBase.CurrentSession.UserProfileSettings.IsSharedTakeUpOn = true;
            DesktopContextBase.CurrentSession.UserProfileSettings.TakeUpTakeAmount = 2;
            DesktopContextBase.CurrentSession.TakeUpManager.AddNewTakeAmountSharedTakeupProcessor(_sharedTakeUpFolder);
            QuickTests.AddTestDocsToFolder(20, _sharedTakeUpFolder);
            QuickTests.WaitForUiEvents();
            DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method = UserProfile.TakeUp_Method.Automatic.ToString();
            QuickUiTests.WaitForCacheToUpdate();
            QuickUiTests.WaitForUiEvents(0, 10);

            //test
            var addDocPresenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            List<Doc> docs = addDocPresenter.GetDocsInQueue();
            Assert.IsTrue(docs.Count == 2);
            // Asking for the next set is expected to add another 2 docs on top of the 2 already
            // queued, for 4 in total.
            DesktopContextBase._currentSession.TakeUpManager.TakeNextSet();
            QuickUiTests.WaitForUiEvents(0, 10);
            docs = addDocPresenter.GetDocsInQueue();
            Assert.IsTrue(docs.Count == 4);
        }

    }
}
