/*
 * Inserts documents into the store and checks what reads back. DocInserterTests inserts a PDF, a
 * DOCX, or a PDF carrying a user-defined property with a bit sub-property, then reads the document
 * through BLDocumentManager. CommonDocTests holds the shared assertions on standard index values,
 * stored file bytes and file metadata. The assertions expect the first inserted document to get ID
 * 1 and the default creator to be user 1, "office", after QuickTests setup. OpenDocTests reuses
 * the PDF insert helper to insert two documents in a row.
 */
using System.IO;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.UserInfo;
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Doc
{
    using Doc = MeltaRex.Domain.Docs.Entities.Doc;

    [TestFixture]
    public class DocInserterTests
    {
        /// <summary>
        /// Node ID that the insert helpers here pass to QuickTests.InsertTestPdf and
        /// InsertDocsToNode.
        /// </summary>
        internal const int PUBLIC_DOCS_NODE_ID = 16;

        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }

        [TestCase()]
        public void InsertDocAsDifferentUser()
        {
            // Setting the session's login user before the insert makes the new user the recorded
            // creator. The assertions below expect this user to get ID 2 and login "Test", while
            // the default checks in CommonDocTests expect creator 1, "office".
            UserInfo userInfo = QuickTests.InsertUser("Test", "first", "last");
            DesktopContextBase.CurrentSession.Current_Login_User = userInfo;
            Doc insertDoc = InsertTestPdf();
            BLDocumentManager blDocumentManager =
                new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Reads back by ID 1, so the test relies on the inserted PDF being the first document
            // in the store.
            Doc readDoc = blDocumentManager.Read_Document_Info_ByID(1, null);
            Assert.NotNull(readDoc);
            CommonDocTests.TestDocDataExists();
            CommonDocTests.TestFileMetadataExists(readDoc);
            // Each creator field is checked twice: once as display text on the property value
            // found by system name and category, and once on the Doc entity returned by the insert
            // helper.
            Assert.IsTrue((((PropValue) readDoc.GetPropValueBySystemNameAndCategory("User_ID_Creator",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "2"));
            Assert.IsTrue(insertDoc.User_ID_Creator == 2);
            Assert.IsTrue((((PropValue)readDoc.GetPropValueBySystemNameAndCategory(
                "User_Login_Name_Creator", PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "Test"));
            Assert.IsTrue(insertDoc.User_Login_Name_Creator == "Test");
        }

        [TestCase()]
        public void InsertDocToDatabase()
        {
            Doc insertDoc = InsertTestPdf();
            BLDocumentManager blDocumentManager =
                new BLDocumentManager(DesktopContextBase.CurrentSession);
            Doc readDoc = blDocumentManager.Read_Document_Info_ByID(1, null);
            Assert.NotNull(readDoc);
            // Runs the standard PDF checks: ID 1, file names, ".pdf" extension, 89142-byte size,
            // creator and archive date.
            CommonDocTests.TestStandardDocInfoIndexesExist(readDoc, insertDoc);
            CommonDocTests.TestDocDataExists();
            CommonDocTests.TestFileMetadataExists(readDoc);
        }

        [TestCase()]
        public void InsertDocToDatabase2()
        {
            Doc insertDoc = InsertTestDocWithSubIndexes();
            BLDocumentManager blDocumentManager =
                new BLDocumentManager(DesktopContextBase.CurrentSession);
            Doc readDoc = blDocumentManager.Read_Document_Info_ByID(1, null);
            Assert.NotNull(readDoc);
            CommonDocTests.TestStandardDocInfoIndexesExist(readDoc, insertDoc);
            // The bit sub-property created in InsertTestDocWithSubIndexes must be found by its
            // system name "test bit" in the user-defined category of the read-back document.
            var newPropValueAndType = readDoc.GetPropValueBySystemNameAndCategory("test bit", PropType.EnumPropertyCategory.UserDefined);
            Assert.IsTrue(newPropValueAndType != null);
            CommonDocTests.TestDocDataExists();
            CommonDocTests.TestFileMetadataExists(readDoc);
        }

        [TestCase()]
        public void InsertDocxToDatabase()
        {
            Doc insertDoc = InsertTestDocx();
            BLDocumentManager blDocumentManager =
            new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Only checks that the DOCX can be read back. TestStandardDocInfoIndexesExist would
            // not fit here, because it asserts a ".pdf" extension and the PDF fixture's byte size.
            Doc readDoc = blDocumentManager.Read_Document_Info_ByID(1, null);
            Assert.NotNull(readDoc);
        }

        public static Doc InsertTestPdf()
        {
            var nodeId = DocInserterTests.PUBLIC_DOCS_NODE_ID;
            return QuickTests.InsertTestPdf(nodeId);
        }

        public static Doc InsertTestPdf_WithAsync()
        {
            var nodeId = DocInserterTests.PUBLIC_DOCS_NODE_ID;
            return InsertTestPdf_WithAsync(nodeId);
        }

        public static Doc InsertTestPdf_WithAsync(int nodeId)
        {
            // Starts an asynchronous insert and returns a worker whose IsFinished flag is polled
            // below.
            AddDocumentBackgroundWorker backgroundWorker =
                QuickTests.InsertDocAsyncWithIsFinshedCheck();
            // Application.DoEvents handles pending Windows Forms messages on each pass, so the
            // thread keeps pumping the message loop while it waits. The loop has no timeout and
            // spins until IsFinished becomes true.
            while (!backgroundWorker.IsFinished)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            // WaitForUiEvents runs after the worker finishes and before the document is read back.
            QuickTests.WaitForUiEvents();
            BLDocumentManager bLDocumentManager =
                new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The ID comes from the worker's DocumentAdded entity rather than a fixed 1, so this
            // read does not depend on the document being the first in the store.
            Doc readDoc =
                bLDocumentManager.Read_Document_Info_ByID(
                    backgroundWorker.DocumentAdded.Document_ID, null);
            return readDoc;
        }

        public static Doc InsertTestDocx()
        {
            var doc = new TestDocxDocInfoCreator().GetDocx();
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // The document goes in as a one-item list. The read-back below uses doc.Document_ID
            // from that same entity, so the insert is expected to set the new ID on the object
            // passed in.
            addFileManager.InsertDocsToNode(
                new ZendaRexList<Doc>() {doc}, DocInserterTests.PUBLIC_DOCS_NODE_ID, false, string.Empty,
                null, null, null, new ZendaRexList<int>(), false, true);
            BLDocumentManager blDocumentManager =
                new BLDocumentManager(DesktopContextBase.CurrentSession);
            return blDocumentManager.Read_Document_Info_ByID(doc.Document_ID, null);
        }

        public static Doc InsertTestDocWithSubIndexes()
        {
            // Order matters: the parent text property type must exist before its value is created.
            // The bit sub-property type is then created under the parent's Type_ID, and its
            // sub-value is attached to the parent's Value_ID.
            var doc = new TestPdfDocInfoCreator().GetDoc();
            var propTypeUserDefined = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var insertedPropValue = QuickTests.InsertPropValue(propTypeUserDefined, "test value");
            var subpropType = QuickTests.InsertSubPropertyUserDefinedBitPropType("test bit",
                                                                                 "test bit",
                                                                                 propTypeUserDefined
                                                                                     .Type_ID);
            var subProp = QuickTests.InsertSubPropValue(insertedPropValue.Value_ID, subpropType, true.ToString());
            // Only the parent value is added to the document. The sub-value is linked through
            // Value_ID, and InsertDocToDatabase2 looks it up by "test bit".
            doc.PropValueAndTypes.Add(insertedPropValue);
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            addFileManager.InsertDocsToNode(
                new ZendaRexList<Doc>() {doc}, PUBLIC_DOCS_NODE_ID, false, string.Empty, null, null, null,
                new ZendaRexList<int>(), false, true);
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            return blDocumentManager.Read_Document_Info_ByID(doc.Document_ID, null);
        }

        /// <summary>
        /// Builds the same parent text property, bit sub-property type and sub-value as
        /// InsertTestDocWithSubIndexes. Unlike that helper, it adds the sub-value itself, not the
        /// parent value, to the document's PropValueAndTypes.
        /// </summary>
        private static void AddCustomPropValuesAndSubPropValues(Doc insertDoc)
        {
            //custom textbox
            var propTypeUserDefined = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var insertedPropValue = QuickTests.InsertPropValue(propTypeUserDefined, "test value");
            //subproperty checkbox
            var subpropType = QuickTests.InsertSubPropertyUserDefinedBitPropType("test bit",
                                                                                 "test bit",
                                                                                 propTypeUserDefined
                                                                                     .Type_ID);
            //subproperty value in the subproperty checkbox
            var subProp = QuickTests.InsertSubPropValue(insertedPropValue.Value_ID,
                                                        subpropType,
                                                        true.ToString()); 
            insertDoc.PropValueAndTypes.Add(subProp);
        }
    }

    internal class CommonDocTests
    {
        /// <summary>
        /// Only the count is checked: at least one file metadata property value must be stored,
        /// whatever its content.
        /// </summary>
        internal static void TestFileMetadataExists(Doc readDoc)
        {
            Assert.IsTrue((readDoc.PropValueAndTypesFileMetadata.Count > 0));
        }

        /// <summary>
        /// Culture given to DateTime.ParseExact when parsing the Date_Archived display text.
        /// </summary>
        static System.Globalization.CultureInfo _provider = CultureInfo.CurrentCulture;

        /// <summary>
        /// insertedDoc is the document read back from the store, and preInsertDoc supplies the
        /// expected file name. The fixed values (ID 1, ".pdf", 89142 bytes, creator 1 "office") tie
        /// these checks to one PDF inserted by the default user.
        /// </summary>
        internal static void TestStandardDocInfoIndexesExist(Doc insertedDoc, Doc preInsertDoc)
        {
            Assert.IsTrue((((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("Document_ID",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "1"));
            Assert.IsTrue(insertedDoc.Document_ID == 1);
            Assert.IsTrue((((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("Original_File_Name",
                                                                                       PropType
                                                                                           .EnumPropertyCategory.DocumentInfo
                                                           )).Value_Display_Name ==
                           preInsertDoc.Original_File_Name));
            Assert.IsTrue(insertedDoc.Original_File_Name == preInsertDoc.Original_File_Name);
            Assert.IsTrue(
                (((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("File_Extension",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == ".pdf"));
            Assert.IsTrue(insertedDoc.File_Extension == ".pdf");
            Assert.IsTrue(insertedDoc.File_Extension_Without_Dot == "pdf");
            // A new document must carry no Highlight_Colour property value, so the lookup itself
            // has to return null.
            Assert.IsNull((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory(
                "Highlight_Colour",
                PropType.EnumPropertyCategory.DocumentInfo));
            Assert.IsTrue(
                (((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory(
                "Document_Active",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "True"));
            Assert.IsTrue(insertedDoc.Document_Active);
            string dateArchived =
                ((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("Date_Archived",
                                                                            PropType.
                                                                                EnumPropertyCategory.DocumentInfo))
                    .Value_Display_Name;
            // The text is parsed with the ISO 8601 date-time format, and both sides are reduced to
            // the date-only format. So the time of day is ignored: a value stored earlier today
            // and DateTime.Now compare equal.
            Assert.IsTrue(DateTime.ParseExact(dateArchived,
                                              DateTimeHelper.
                                                  Universal_DateTime_Format_ISO8601,
                                              _provider).ToString(
                                                  DateTimeHelper.
                                                      Universal_DateTime_Format_Date_Only_ISO8601)
                          == DateTime.Now.ToString(
                              DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
            Assert.IsTrue(insertedDoc.Date_Archived.ToString(
                DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601)
                          == DateTime.Now.ToString(
                              DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
            Assert.IsTrue((((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory(
                "User_Login_Name_Creator",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "office"));
            Assert.IsTrue(insertedDoc.User_Login_Name_Creator == "office");
            Assert.IsTrue((((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("Legacy_ID",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "1"));
            Assert.IsTrue(insertedDoc.Legacy_ID == 1);
            // The output file name is expected to equal the original file name of the pre-insert
            // document.
            Assert.IsTrue((((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("Output_File_Name",
                                                                                       PropType
                                                                                           .EnumPropertyCategory.DocumentInfo
                                                           )).Value_Display_Name ==
                           preInsertDoc.Original_File_Name));
            Assert.IsTrue(insertedDoc.Output_File_Name == preInsertDoc.Original_File_Name);

            // 89142 is the byte length expected for the PDF fixture; TestDocDataExists checks the
            // same figure on the stored file data.
            Assert.IsTrue(
                (((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("Document_Size_Bytes",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "89142"));
            Assert.IsTrue(insertedDoc.Document_Size_Bytes == 89142);
            Assert.IsTrue((((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory("User_ID_Creator",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "1"));
            Assert.IsTrue(insertedDoc.User_ID_Creator == 1);
            Assert.IsTrue((((PropValue)insertedDoc.GetPropValueBySystemNameAndCategory(
                "User_Login_Name_Creator",
                PropType.EnumPropertyCategory.DocumentInfo)).Value_Display_Name == "office"));
            Assert.IsTrue(insertedDoc.User_Login_Name_Creator == "office");
        }

        internal static void TestDocDataExists()
        {
            // GetTempFileName creates an empty temp file, and its path is passed to the read call
            // as the target.
            string tmpFile = Path.GetTempFileName();
            var blDocumentManager =
                new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The size check and the delete use the returned path, not tmpFile. Document ID 1 is
            // read, so this matches only the first inserted document.
            var savedFilePath = blDocumentManager.Read_Document_Data_ByID_ToDisk(1, tmpFile, 0, null);
            var savedDocTest = new FileInfo(savedFilePath);
            // Matching the fixture's length shows the full stored content was written back to
            // disk.
            Assert.IsTrue(savedDocTest.Length == 89142);
            File.Delete(savedFilePath);
        }
    }

    [TestFixture]
    internal class OpenDocTests
    {
        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }

        [TestCase]
        public static void OpenMultipleDocuments()
        {
            List<int> docIds=new List<int>();
            // Inserts the PDF twice and collects both IDs. The test has no assertions, so it
            // passes as long as neither insert throws.
            for (int i = 0; i < 2; i++)
            {
                Doc insertDoc = DocInserterTests.InsertTestPdf();
                docIds.Add(insertDoc.Document_ID);
            }
        }
    }
}
