/*
 * Runs NUnit UI tests that drop generated PDF files, some with a paired XML file, into take-up
 * folders and check what reaches the AddDoc presenter's queue. Before each test the environment is
 * reset and the AddDoc view is opened, so its presenter can be fetched from the UI controller.
 * Each test builds a file with a QuickTests helper, moves it into a personal, FormStorm or
 * SmartSoft folder, waits on cache or UI events, and then reads the queue. The manual tests call
 * the take-up manager themselves; the automatic and direct-folder tests only wait. The assertions
 * check queue sizes, that the take-up folder ends up empty, and property values that come from the
 * XML.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiTests
{
    using System.Collections.Generic;
    using System.IO;
    using Context;
    using Domain;
    using Domain.Docs.Entities;
    using Domain.PropTypes;
    using Domain.UserProfile;
    using NetTiers.Entities;
    using NetTiers.Services;
    using NUnit.Framework;
    using Standard;
    using Standard.FileCreator;
    using UiIntegrationViewTests;
    using Views.AddDoc;
    using FolderPaths = Domain.FolderPaths;
    using Guids = ZendaRex.Helper.Guids;

    /// <summary>
    /// Every test in the fixture runs on a single-threaded apartment thread, the thread the view
    /// and presenter from SetUp are used on.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class AddDocViewTests_TakeUp
    {
        #region general setup
         /// <summary>
         /// Runs before each test, so each test starts from a reset environment with the AddDoc
         /// view open.
         /// </summary>
         [SetUp]
         public void SetUp()
         {
             QuickUiTests.SetupTest();

             QuickUiTests.OpenView(DesktopViewsEnum.AddDocView);
         }

        /// <summary>
        /// Runs after each test, including failed ones, to undo the setup.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
             QuickUiTests.TearDownTest();
        }
         #endregion

        #region Tests

        /// <summary>
        /// Takes up ten PDFs by hand, then saves them one at a time, checking after each selection
        /// that the queue has shrunk by one.
        /// </summary>
        [TestCase]
        public static void ManualTakeUpToAddDoc_ManyDocs()
        {
            int numOfDocsToTakeup = 10;

            // Manual mode is set before any file reaches the folder, and take-up is then started
            // explicitly further down.
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_Method = (UserProfile.TakeUp_Method.Manual).ToString();


            for (int i = 0; i < numOfDocsToTakeup; i++)
            {
                // A short GUID name keeps the ten file names distinct within the loop and across
                // runs, because File.Move throws an IOException when the destination already
                // exists.
                var fileWithoutPath = ((string)Guids.ShortGuid.NewGuid()) + ".pdf";
                var docFileSourcePath = QuickTests.CreatePdfFileOnDisk(fileWithoutPath);

                var docFileDestPath = FolderPaths.FolderPathsConsts.PERSONAL_TAKEUP_FOLDER + "\\" + fileWithoutPath;
                // The PDF is created elsewhere and then moved, so it lands in the take-up folder
                // as a complete file.
                File.Move(docFileSourcePath, docFileDestPath);
            }
            QuickUiTests.WaitForCacheToUpdate();

            // Starts take-up by hand, as manual mode needs, after all ten files are in the folder.
            DesktopContextBase.CurrentSession.TakeUpManager.RunTakeupOnNextTimer();

            QuickUiTests.WaitForCacheToUpdate();

            var addDocPres = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            QuickUiTests.WaitForCacheToUpdate();

            for (int i = 0; i < numOfDocsToTakeup; i++)
            {
                // Each pass selects only the first queued document, so the following save stores
                // one document.
                addDocPres.SelectFirstObject();
                QuickUiTests.WaitForCacheToUpdate();

                List<Doc> bindingList = addDocPres.GetDocsInQueue();
                // The queue should lose one document per pass: on the first pass (i = 0) it holds
                // 10, and on the last (i = 9) it holds 1.
                Assert.IsTrue(bindingList.Count == numOfDocsToTakeup-i);
                addDocPres.SaveSelectedDocs();
                QuickUiTests.WaitForUiEvents(0, numOfDocsToTakeup);                
            }
            QuickUiTests.WaitForCacheToUpdate();

            // Once every document has been saved, no file should be left in the personal take-up
            // folder.
            Assert.IsTrue(Directory.GetFiles(FolderPaths.FolderPathsConsts.PERSONAL_TAKEUP_FOLDER).Length == 0);            
            QuickUiTests.WaitForCacheToUpdate();

            // The folder is checked again after another cache wait, to confirm it stays empty and
            // no file comes back.
            Assert.IsTrue(Directory.GetFiles(FolderPaths.FolderPathsConsts.PERSONAL_TAKEUP_FOLDER).Length == 0);
            var bindingList2 = addDocPres.GetDocsInQueue();
            Assert.IsTrue(bindingList2.Count == 0);
        }

        /// <summary>
        /// Takes up a single PDF by hand and saves the whole queue at once through the asynchronous
        /// save.
        /// </summary>
        [TestCase]
        public static void ManualTakeUpToAddDoc()
        {
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_Method = (UserProfile.TakeUp_Method.Manual).ToString();

            var fileWithoutPath = ((string)Guids.ShortGuid.NewGuid()) + ".pdf";
            var docFileSourcePath = QuickTests.CreatePdfFileOnDisk(fileWithoutPath);
           
            var docFileDestPath = FolderPaths.FolderPathsConsts.PERSONAL_TAKEUP_FOLDER + "\\" + fileWithoutPath;
            File.Move(docFileSourcePath, docFileDestPath);
            QuickUiTests.WaitForCacheToUpdate();

            // Take-up is started by hand because manual mode was set at the top of the test.
            DesktopContextBase.CurrentSession.TakeUpManager.RunTakeupOnNextTimer();

            var addDocPres = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            QuickUiTests.WaitForCacheToUpdate();
           
            addDocPres.SelectAllObjects();
            QuickUiTests.WaitForCacheToUpdate();
            List<Doc> bindingList = addDocPres.GetDocsInQueue();
            Assert.IsTrue(bindingList.Count == 1);
            // The save is asynchronous, so the test waits for UI events before it reads the queue
            // again.
            addDocPres.SaveDocs_Async(bindingList);
            QuickTests.WaitForUiEvents();
            bindingList = addDocPres.GetDocsInQueue();
            Assert.IsTrue(bindingList.Count == 0);
            // A successful save should leave the personal take-up folder empty.
            Assert.IsTrue(Directory.GetFiles(FolderPaths.FolderPathsConsts.PERSONAL_TAKEUP_FOLDER).Length == 0);
        }

        /// <summary>
        /// The PDF is placed first and automatic mode is set afterwards. No take-up call is made,
        /// so the document has to reach the queue through the automatic path alone.
        /// </summary>
        [TestCase]
        public static void AutoTakeUpToAddDoc()
        {
            var fileWithoutPath = ((string)Guids.ShortGuid.NewGuid()) + ".pdf";
            var docFileSourcePath = QuickTests.CreatePdfFileOnDisk(fileWithoutPath);
            var docFileDestPath = FolderPaths.FolderPathsConsts.PERSONAL_TAKEUP_FOLDER + "\\" + fileWithoutPath;
            File.Move(docFileSourcePath, docFileDestPath);
            
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_Method = (UserProfile.TakeUp_Method.Automatic).ToString();            
            QuickTests.WaitForUiEvents();

            var addDocPres = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            addDocPres.SelectAllObjects();
            QuickUiTests.WaitForCacheToUpdate();

            List<Doc> bindingList = addDocPres.GetDocsInQueue();
            Assert.IsTrue(bindingList.Count == 1);
        }


        /// <summary>
        /// Runs an automatic FormStorm take-up with a target node and the index-queue flag set. The
        /// document should skip the AddDoc queue and be stored with its property value filled in
        /// from the XML.
        /// </summary>
        [TestCase]        
        public static void FormstormAutoTakeUpToMeltaRexFolder()
        {
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_NodeID = 19;
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_Go_To_IndexQueue = true;
            DesktopContextBase.UserProfile.UserProfileSettings.TakeUp_Method = (UserProfile.TakeUp_Method.Automatic).ToString();
            
            // A user-defined text property is created and mapped to the FormStorm field of the
            // same name; the final assertion reads that property by its system name.
            DocumentPropertyTypeFormStormFieldService formStormFieldService = new DocumentPropertyTypeFormStormFieldService();
            var propType1 = QuickTests.InsertPropType_WithWait("Name", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
            formStormFieldService.Insert(DocumentPropertyTypeFormStormFieldServiceBase.CreateDocumentPropertyTypeFormStormField(propType1.Type_ID, "Name"));
            
            TestFormstormFileCreator fileCreator = QuickTests.CreateFormstormFileOnDisk();
           
            // The XML goes into a subfolder named by the file creator, while the PDF goes into the
            // root of the take-up folder.
            var xmlFileTakeUpTafDestPath = FolderPaths.FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder + "\\" + fileCreator.GetXmlFolderName() +"\\" + Path.GetFileName(fileCreator.GetXmlPath());
            
            // File.Move does not create missing directories, so the XML subfolder is created
            // first.
            if (!Directory.Exists(Path.GetDirectoryName(xmlFileTakeUpTafDestPath))) Directory.CreateDirectory(Path.GetDirectoryName(xmlFileTakeUpTafDestPath));
            File.Move(fileCreator.GetXmlPath(), xmlFileTakeUpTafDestPath);
            
            var pdfTakeupTafDestPath = FolderPaths.FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder + "\\" + Path.GetFileName(fileCreator.GetPath());
            File.Move(fileCreator.GetPath(), pdfTakeupTafDestPath);

            QuickTests.WaitForUiEvents();

            var addDocPres = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            addDocPres.SelectAllObjects();
            List<Doc> bindingList = addDocPres.GetDocsInQueue();
            // An empty AddDoc queue shows that the document took the configured route instead of
            // waiting for manual adding.
            Assert.IsTrue(bindingList.Count == 0);

            // Looks up the document with ID 1, the one the test expects the take-up to have
            // stored.
            Doc doc = QuickTests.GetDocById(1);
            // List.Find returns null when no property has that system name, so a missing mapping
            // shows up as a NullReferenceException, not as a failed assertion.
            Assert.IsTrue(doc.PropValueAndTypeUserDefinedWithoutGroupOwner.Find(val => val.Property_Type_System_Name == "Name").Value_Display_Name == "NORTHGATE HOLDINGS GROUP");
        }

        /// <summary>
        /// Sends the same FormStorm XML and PDF pair to the direct folder with default take-up
        /// settings. The document should wait in the AddDoc queue with its mapped property already
        /// filled.
        /// </summary>
        [TestCase]
        public static void FormstormTakeUpToAddDoc()
        {
            var formStormFieldService = new DocumentPropertyTypeFormStormFieldService();
            var propType1 = QuickTests.InsertPropType_WithWait("Name", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
            formStormFieldService.Insert(DocumentPropertyTypeFormStormFieldServiceBase.CreateDocumentPropertyTypeFormStormField(propType1.Type_ID, "Name"));

            
            TestFormstormFileCreator fileCreator = QuickTests.CreateFormstormFileOnDisk();
           
            var xmlFileSourcePath = fileCreator.GetXmlPath();
            // As with the take-up folder, the XML goes under the creator's subfolder name and the
            // PDF goes into the folder root.
            var xmlFileDestPath = FolderPaths.FolderPathsConsts.Static_Com_Files_In_FormStorm_Direct_Folder + "\\" + fileCreator.GetXmlFolderName() +"\\" + Path.GetFileName(fileCreator.GetXmlPath());

            if (!Directory.Exists(Path.GetDirectoryName(xmlFileDestPath))) Directory.CreateDirectory(Path.GetDirectoryName(xmlFileDestPath));
            File.Move(xmlFileSourcePath, xmlFileDestPath);

            var pdfFileDestPath = FolderPaths.FolderPathsConsts.Static_Com_Files_In_FormStorm_Direct_Folder + "\\" + Path.GetFileName(fileCreator.GetPath());
            File.Move(fileCreator.GetPath(), pdfFileDestPath);

            QuickTests.WaitForUiEvents();

            var addDocPres = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            addDocPres.SelectAllObjects();
            List<Doc> bindingList = addDocPres.GetDocsInQueue();
            Assert.IsTrue(bindingList.Count == 1);

            Doc doc = bindingList[0];
            Assert.IsTrue(doc.PropValueAndTypeUserDefinedWithoutGroupOwner.Find(val => val.Property_Type_System_Name == "Name").Value_Display_Name == "NORTHGATE HOLDINGS GROUP");
        }
        
        /// <summary>
        /// Sends a SmartInvoices XML and PDF pair to the SmartSoft direct folder and checks the
        /// vendor name and the product descriptions mapped from it.
        /// </summary>
        [TestCase] 
        public static void SmartInvoicesTakeUpToAddDoc()
        {
           // Two user-defined text properties are created, each mapped to the field of the same
           // name, so both fields in the XML have a target.
           var formStormFieldService = new DocumentPropertyTypeFormStormFieldService();
           var FT_VENDOR_NAMEPropType1 = QuickTests.InsertPropType_WithWait("FT_VENDOR_NAME", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
           formStormFieldService.Insert(DocumentPropertyTypeFormStormFieldServiceBase.CreateDocumentPropertyTypeFormStormField(FT_VENDOR_NAMEPropType1.Type_ID, "FT_VENDOR_NAME"));
            var FT_PRODUCT_DESCPropType1 = QuickTests.InsertPropType_WithWait("FT_PRODUCT_DESC", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
            formStormFieldService.Insert(DocumentPropertyTypeFormStormFieldServiceBase.CreateDocumentPropertyTypeFormStormField(FT_PRODUCT_DESCPropType1.Type_ID, "FT_PRODUCT_DESC"));

            TestSmartInvoicesFileCreator fileCreator = QuickTests.CreateSmartInvoicesFileOnDisk();
           
            var xmlFileSourcePath = fileCreator.GetXmlPath();
            // Unlike the FormStorm tests, both files go straight into the folder root with no
            // subfolder, so no directory is created.
            var xmlFileDestPath = FolderPaths.FolderPathsConsts.Static_Com_Files_In_SmartSoft_Direct_Folder + "\\" + Path.GetFileName(fileCreator.GetXmlPath());

            File.Move(xmlFileSourcePath, xmlFileDestPath);

            var pdfFileDestPath = FolderPaths.FolderPathsConsts.Static_Com_Files_In_SmartSoft_Direct_Folder + "\\" + Path.GetFileName(fileCreator.GetPath());
            File.Move(fileCreator.GetPath(), pdfFileDestPath);

            
            // The presenter is fetched before the wait; the queue is read only after UI events
            // have been processed.
            var addDocPres = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            QuickTests.WaitForUiEvents();

            addDocPres.SelectAllObjects();
            List<Doc> bindingList = addDocPres.GetDocsInQueue();
            Assert.IsTrue(bindingList.Count == 1);

            Doc doc = bindingList[0];
            Assert.IsTrue(doc.PropValueAndTypeUserDefinedWithoutGroupOwner.Find(val => val.Property_Type_System_Name == "FT_VENDOR_NAME").Value_Display_Name == "Brightwater Supplies");
            // FindAll counts repeated values of one property, so ten matches means each of the ten
            // product descriptions in the generated file became its own value.
            Assert.IsTrue(doc.PropValueAndTypeUserDefinedWithoutGroupOwner.FindAll(val => val.Property_Type_System_Name == "FT_PRODUCT_DESC").Count == 10);
        }
         #endregion
   }
}
