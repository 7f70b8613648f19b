/*
 * UI integration tests that switch the user profile to automatic take-up, map a user-defined
 * "Name" property type to a form field, drop generated form files into the take-up folder and then
 * poll until the repository holds the expected number of documents. SetUp clears the take-up
 * folder and opens the add-document view before every test, so each test starts with an empty
 * folder. The take-up tests then check three things: the first document carries the mapped Name
 * value, the folder has been emptied, and the document count matches the number of files created.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserProfile;
using MeltaRex.NetTiers.Entities;
using NUnit.Framework;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;

namespace MeltaRex.Desktop.Ui.Tests.Custom.Evvozo
{
    /// <summary>
    /// Runs in a single-threaded apartment because the tests open and drive UI views.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    internal class EvvozoTests
    {
        [SetUp]
        public void SetUp()
        {
            QuickUiTests.SetupTest();
            // The folder is cleared before the view opens, so leftover files from an earlier run
            // are not taken up and counted against the totals the tests wait for.
            FolderUtility.ClearFolder(FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder);
            QuickUiTests.OpenView(DesktopViewsEnum.AddDocView);
        }

        [TearDown]
        public void TearDown()
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase]
        public static void FormstormAutoTakeUpToMeltaRexFolder()
        {
            // Settings come first, then the property type, then the field mapping, which needs the
            // type's Type_ID; only after all three are files created for take-up.
            SetTakeUpSettings();
            PropType type = InsertNamePropType();

            InsertFormStormField(type);

            QuickTests.CreateFormstormFilesForTakeUp(50);

            while (!HasNumOfDocsBeenAdded(50)) QuickTests.WaitForUiEvents();

            // This point is reached only once the document count equals exactly 50; the polling
            // loop above waits for UI events between checks so take-up can progress.
            CheckFormstormIndexesImported();

            CheckTakeUpFolderIsEmpty();

            // One document is expected per created file, so 50 files give 50 documents.
            Assert.IsTrue(QuickTests.GetAllDocIds().Count == 50);
        }

        [TestCase]
        public static void FormstormAutoTakeUpToMeltaRexFolder_AddNewFormStormDocsWhileProcessing2()
        {
            SetTakeUpSettings();
            PropType type = InsertNamePropType();

            InsertFormStormField(type);

            // 500 files are created up front, then 50 rounds of 5 add 250 more while processing
            // runs, for 750 in total.
            QuickTests.CreateFormstormFilesForTakeUp(500);

            for (int i = 0; i < 50; i++)
            {
                QuickTests.WaitForUiEvents(0, 1);
                QuickTests.CreateFormstormFilesForTakeUp(5);
            }

            while (!HasNumOfDocsBeenAdded(750)) QuickTests.WaitForUiEvents();
            // An extra wait after the target count is reached lets pending UI work settle before
            // the index and folder checks.
            QuickTests.WaitForUiEvents();

            CheckFormstormIndexesImported();

            QuickTests.WaitForUiEvents();

            CheckTakeUpFolderIsEmpty();

            Assert.IsTrue(QuickTests.GetAllDocIds().Count == 750);
        }

        [TestCase]
        public void Test1()
        {
            // Starts 100 background workers, each inserting a document asynchronously, then waits
            // for UI events so the inserts can run before the test ends.
            QuickTests.SetupTest();
            for (int i = 0; i < 100; i++)
            {
                BackgroundWorker w = new BackgroundWorker();
                w.DoWork += new DoWorkEventHandler(W_DoWork);
                w.RunWorkerAsync();
            }

            QuickTests.WaitForUiEvents(5, 0);
        }

        private void W_DoWork(object sender, DoWorkEventArgs e)
        {
            AddDocumentBackgroundWorker thread = null;
            // The loop runs a single iteration, so each worker inserts one document; raising the
            // bound inserts more per worker.
            for (int i = 0; i < 1; i++)
                thread = QuickTests.InsertDocAsyncWithIsFinshedCheck();
        }

        [TestCase]
        public static void FormstormAutoTakeUpToMeltaRexFolder_AddNewFormStormDocsWhileProcessing()
        {
            SetTakeUpSettings();
            PropType type = InsertNamePropType();

            InsertFormStormField(type);

            // 50 initial files plus 50 rounds of 5 gives the 300 documents awaited below.
            QuickTests.CreateFormstormFilesForTakeUp(50);

            for (int i = 0; i < 50; i++)
            {
                QuickTests.WaitForUiEvents(0, 1);
                QuickTests.CreateFormstormFilesForTakeUp(5);
            }

            while (!HasNumOfDocsBeenAdded(300)) QuickTests.WaitForUiEvents();
            QuickTests.WaitForUiEvents();

            CheckFormstormIndexesImported();

            QuickTests.WaitForUiEvents();
            
            CheckTakeUpFolderIsEmpty();

            Assert.IsTrue(QuickTests.GetAllDocIds().Count == 300);
        }

        private static bool HasNumOfDocsBeenAdded(int i)
        {
            // Uses exact equality, so the callers' polling continues until the count is exactly i.
            return QuickTests.GetAllDocIds().Count == i;
        }

        private static bool UiDocQueueIsNotEmpty()
        {
            // Fetches the add-document presenter from the UI controller and reports whether its
            // queue holds any documents.
            AddDocPresenter addDocPresenter =
                (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            var docsInQueue = addDocPresenter.GetDocsInQueue();
            return docsInQueue.Count > 0;
        }

        private static void CheckTakeUpFolderIsEmpty()
        {
            Assert.IsTrue(NumOfDocsInTakeUpFolder() == 0);
        }

        private static void CheckFormstormIndexesImported()
        {
            // Only document id 1 is checked; it must carry the Name value imported from its file
            // through the field mapping.
            Doc doc = QuickTests.GetDocById(1);

            Assert.IsTrue(((PropValue)doc.PropValueAndTypeUserDefinedWithoutGroupOwner.Find(val => val.Property_Type_System_Name == "Name")).Value_Display_Name ==
                          "SYROLOR LODGE PROPERTY TRUST");
        }

        private static void InsertFormStormField(PropType propType)
        {
            DocumentPropertyTypeFormStormFieldService service = new DocumentPropertyTypeFormStormFieldService();
            // Links the property type's Type_ID to the form field "Name", so imported files fill
            // that type.
            service.Insert(DocumentPropertyTypeFormStormFieldServiceBase.CreateDocumentPropertyTypeFormStormField(propType.Type_ID, "Name"));
        }

        private static PropType InsertNamePropType()
        {
            return QuickTests.InsertPropType_WithWait("Name", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
        }

        private static void SetTakeUpSettings()
        {
            // These profile settings must be in place before files are created, because take-up
            // reads them to decide how to handle the files.
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_NodeID = 19;
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_Go_To_IndexQueue = true;
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_Method = UserProfile.TakeUp_Method.Automatic.ToString();
            DesktopContextBase.UserProfile.UserProfileSettings.IsSharedTakeUpOn = false;
        }

        private static int NumOfDocsInTakeUpFolder()
        {
            // Directory.GetFiles without a search option counts only top-level files, not files
            // inside subfolders.
            return Directory.GetFiles(FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder).Length;
        }

        public void CreateTestFiles()
        {
            var creator = new Tests.Standard.FileCreator.TestFormstormFileCreator(1, FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder);
            creator.Run();
            // Builds the generated XML's path inside the take-up folder from the folder, the
            // creator's XML subfolder name and the XML file name.
            string xmlFinalPath = FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder + @"\" + creator.GetXmlFolderName() + @"\" + Path.GetFileName(creator.GetXmlPath());
        }

        [Test]
        public void CheckAddFileRollbacks()
        {
            // Expects exactly one top-level file in the take-up folder.
            Assert.IsTrue(NumOfFilesInTakeUpFolder() == 1);
        }

        private int NumOfFilesInTakeUpFolder()
        {
            return Directory.GetFiles(FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder).Length;
        }
    }
}
