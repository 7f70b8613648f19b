/*
 * Checks against a newly created MSSQL database that the data manager stores and reads back
 * document contents, previews, index values, folder filings, folder icons, permissions and
 * first-start settings. The one-time setup creates the database and a single IDAManager on its
 * connection string, and every test shares that manager. The one-time teardown drops the database.
 * No test deletes what it inserts, so tests insert their own documents through InsertDocument and
 * assert on those, or on rows that a new database already holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.DataInterface.Tests;
using NUnit.Framework;
using ZendaRex.Helper.Sql;

namespace MeltaRex.Data.MsSql.Tests
{
    /// <summary>
    /// Document contents and folders through the data layer as the program loads them, against a new database
    /// made by the program's create scripts on the SQL Server stand-in that
    /// stubs/SqlServer/SqlServer.conf describes; ignored when the stand-in does not answer.
    /// </summary>
    [TestFixture]
    public class DAManagerDocumentDataTests
    {
        private StandInDatabase _database;
        private DAFactory _factory;
        private IDAManager _manager;

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            _database = new StandInDatabase("DAManagerTests");
            _factory = new DAFactory(null, EnumDatabaseType.MSSQL);
            _manager = _factory.Create_Instance<IDAManager>(_database.ConnectionString(_database.Name));
        }

        [OneTimeTearDown]
        public void DropDatabase()
        {
            // _database is still null when the StandInDatabase constructor threw in
            // CreateDatabase; otherwise dropping the database removes every row the tests
            // inserted.
            if (_database != null)
                _database.Drop();
        }

        /// <summary>
        /// Inserts an active, empty .txt document owned by user 1 and returns the Document_ID that
        /// info holds after the insert; the assert stops the calling test when the insert reports
        /// failure.
        /// </summary>
        private int InsertDocument()
        {
            IDADocumentInfo info = _factory.Create_Instance<IDADocumentInfo>();
            info.Original_File_Name = info.Output_File_Name = "notes.txt";
            info.File_Extension = ".txt";
            info.Document_Size_Bytes = 0;
            info.Date_Archived = DateTime.Now;
            info.User_ID_Owner = 1;
            info.Document_Active = true;
            Assert.IsTrue(_manager.Insert_Document_Info(info));
            return info.Document_ID;
        }

        [Test]
        public void DocumentData_WrittenInChunks_ReadsBackWhole_AndAnUpdateReplacesIt()
        {
            string input = Path.Combine(_database.Folder, "in.txt"), output = Path.Combine(_database.Folder, "out.txt");
            // File.WriteAllText writes UTF-8 with no byte-order mark, so the file is 10003 bytes:
            // 10000 'a' plus the three of "end". That is more than two chunks of 4096, so the data
            // spans three chunks.
            File.WriteAllText(input, new string('a', 10000) + "end");

            // Start_Transaction and Commit_Transaction are paired on the shared manager; a failing
            // assert between them skips the commit.
            _manager.Start_Transaction();
            int documentId = InsertDocument();
            Assert.AreEqual(10003, _manager.Insert_Document_Data_FromDisk(documentId, input, 4096));
            _manager.Commit_Transaction();

            // The read uses a chunk size of 1000, unlike the write's 4096, so matching text shows
            // that the chunks are joined in order whatever their size.
            Assert.AreEqual(output, _manager.Read_Document_Data_ByID_ToDisk(documentId, output, 1000));
            Assert.AreEqual(File.ReadAllText(input), File.ReadAllText(output));

            File.WriteAllText(input, "shorter");
            // Seven bytes replace 10003. Reading back exactly "shorter" shows that the update
            // overwrote the whole value; it did not write over the start and leave the old tail.
            Assert.AreEqual(7, _manager.Update_Document_Data_FromDisk(documentId, input, 4096));
            _manager.Read_Document_Data_ByID_ToDisk(documentId, output, 1000);
            Assert.AreEqual("shorter", File.ReadAllText(output));
        }

        [Test]
        public void Preview_HandedOnJustWritten_IsStoredFromItsStart()
        {
            int documentId = InsertDocument();
            MemoryStream preview = new MemoryStream();
            // After Write the stream's Position is 5, at its end. The insert still reports 5 bytes
            // and the read returns all five, so the stream must be stored from its start rather
            // than from Position.
            preview.Write(new byte[] { 1, 2, 3, 4, 5 }, 0, 5);

            Assert.AreEqual(5, _manager.Insert_Document_Preview_FromStream(documentId, preview, 2));

            CollectionAssert.AreEqual(new byte[] { 1, 2, 3, 4, 5 }, _manager.Read_Preview_Data_ByID_ToStream(documentId, 2).ToArray());
        }

        [Test]
        public void SearchByDocumentId_GivesTheTotal_TheDocumentListReads()
        {
            // As IrlLinkManager opens a document: its Document ID property, typed as the database holds it, by value.
            IDADocumentPropertyType idType = _manager.Read_Document_Property_Type_BySystemName("Document_ID", 2, 1);
            // Two documents are inserted so that the equality search has one to leave out; the
            // expected total is therefore 1, not 2.
            int[] ids = { InsertDocument(), InsertDocument() };
            foreach (int id in ids)
            {
                // As a new document's Document ID is stored (Doc: BIGINT), and its owner's rights and view access.
                IDADocumentPropertyValue value = _factory.Create_Instance<IDADocumentPropertyValue>();
                value.Property_Type_ID = idType.Type_ID;
                value.Value_Display_Name = id.ToString();
                value.Value_BigInt = id;
                // The value is inserted first, and its result is passed on to link it to the
                // document.
                Assert.IsTrue(_manager.Insert_Document_Property_Record(id, _manager.Insert_Document_Property_Value(value, false, 1)));
                IDASecurityAccess access = _factory.Create_Instance<IDASecurityAccess>();
                access.Object_ID = id;
                access.Object_Type = 1;
                access.Entity_ID = 1;
                access.Entity_Type = 1;
                access.Bit_Access_Mask = access.Bit_Is_Set_Access_Mask = 191;
                Assert.IsTrue(_manager.Save_Security_Access(access));
                _manager.Update_User_View_Access_To_Document_Info_ByDocumentID(id);
            }
            IDASearchCriteria criteria = _factory.Create_Instance<IDASearchCriteria>();
            // JoinOperation 1 is And in the JoinOperation enum, and Type_Category_ID 1 is
            // DocumentInfo in EnumSearchPropertyCategory.
            criteria.JoinOperation = 1;
            criteria.Property_Type_ID = idType.Type_ID;
            criteria.Property_Data_Type = idType.Type_Data_Type;
            criteria.Type_Category_ID = 1;
            criteria.Operator = "=";
            // Matching ids[1] by value with "=" should leave only the second document.
            criteria.Value = ids[1].ToString();
            criteria.ValueSearchBy = "ByValue";
            criteria.TextDateSearchEndOperator = criteria.TextDateSearchEndValue = string.Empty;
            criteria.Enabled = true;

            IDAPagedDocumentGroup found = _manager.SelectPagedDocumentGroupBySearchCriteria(new List<IDASearchCriteria> { criteria }, 1, 1, false,
                idType, 1, false, true, SqlEnums.EnumSqlInstalled.NONE, new List<int> { idType.Type_ID }, 0, 200, true);

            // With one match the total is 1, and the first document of the page is that match.
            Assert.AreEqual(1, found.TotalNoOfDocuments);
            Assert.AreEqual(ids[1], found.X_Documents[0].Document_ID);
        }

        [Test]
        public void GradeAndFile_OfAValueInsertedInATransaction_AreStoredInIt()
        {
            // As a document's index value is saved while its filing holds the transaction: a value with a grade and a file.
            IDADocumentPropertyType idType = _manager.Read_Document_Property_Type_BySystemName("Document_ID", 2, 1);
            // The property type is read before the transaction starts. The document, its value,
            // and the value's grade and file are all written inside the transaction and read back
            // after the commit.
            _manager.Start_Transaction();
            int documentId = InsertDocument();
            IDADocumentPropertyValue value = _factory.Create_Instance<IDADocumentPropertyValue>();
            value.Property_Type_ID = idType.Type_ID;
            value.Value_Display_Name = documentId.ToString();
            value.Value_BigInt = documentId;
            value.ValueGrade = 3;
            value.Value_File = new MemoryStream(new byte[] { 1, 2, 3 });
            value.Value_File_Filename = "scan.pdf";
            Assert.IsTrue(_manager.Insert_Document_Property_Record(documentId, _manager.Insert_Document_Property_Value(value, false, 1)));
            _manager.Commit_Transaction();

            // Index 0 is taken because this document was given exactly one property value.
            IDADocumentPropertyValue read = _manager.Select_Document_Property_Value_And_Type_List_ByDocumentID(documentId, 2)[0];
            Assert.AreEqual((short)3, read.ValueGrade);
            Assert.AreEqual("scan.pdf", read.Value_File_Filename);
            // Value_File is cast to MemoryStream, so the read must return the file in memory;
            // ToArray returns the whole content whatever the stream's position.
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3 }, ((MemoryStream)read.Value_File).ToArray());
        }

        [Test]
        public void TopFolders_AreFound_AsTheFolderTreeAsksForThem()
        {
            // BLDocumentManager.Select_Root_Folder_List: office (user 1), tree 1, the invalid id as parent, the View bit.
            var folders = _manager.Select_Folder_List(1, 1, -10000, 1, false).ConvertAll(n => n.Node_Display_Name);
            CollectionAssert.AreEqual(new[] { "Public Documents", "User Documents", "Group Documents" }, folders);
        }

        [Test]
        public void Document_MovedToAnotherFolder_IsFiledThereAlone()
        {
            // As DocMover moves a document cut from office's Documents (folder 4) and pasted in Public Documents (19).
            int documentId = InsertDocument();
            // The document is first filed in folder 4, so the move has an existing filing to
            // replace.
            Assert.IsTrue(_manager.Insert_Document_Group_Node_Document_Record(4, documentId, null));

            Assert.IsTrue(_manager.Update_Document_Group_Node_Document_Record_ByDocumentID(documentId, 19));

            // A single 19 shows that the move replaced the filing in folder 4 rather than adding a
            // second one.
            CollectionAssert.AreEqual(new[] { 19 }, _manager.Select_Document_Group_Node_List_ByDocumentID(documentId).ConvertAll(n => n.Node_ID));
        }

        [Test]
        public void EveryonePermission_SavedWithEntityIdMinusOne_GrantsEachUser()
        {
            // As QuickWorkflowInserter gives Everyone (entity -1) the workflow bits of a new workflow (object type 5).
            IDASecurityAccess access = _factory.Create_Instance<IDASecurityAccess>();
            access.Object_ID = 77;
            access.Object_Type = 5;
            access.Entity_ID = -1;
            access.Entity_Type = 3;
            access.Bit_Access_Mask = access.Bit_Is_Set_Access_Mask = 151;
            Assert.IsTrue(_manager.Save_Security_Access(access));

            // The first argument is the bit asked about, as the comment on OfficeDocumentsFolder
            // shows, and user 1 is covered by Everyone. 151 = 128 + 16 + 4 + 2 + 1, so bit 4 is
            // set and bit 8 is clear, and only the first check is expected to pass.
            Assert.IsTrue(_manager.Read_Effective_Permission_By_UserID(4, 77, 5, 1));
            Assert.IsFalse(_manager.Read_Effective_Permission_By_UserID(8, 77, 5, 1));
        }

        [Test]
        public void NodeIcon_SavedInChunks_ReadsBackWithItsName_AndASecondSaveReplacesIt()
        {
            // Folder 19 of the first-start data, as BLUserManager saves the icons of a new user's folders.
            MemoryStream icon = new MemoryStream(new byte[] { 1, 2, 3, 4, 5 });
            Assert.AreEqual(5, _manager.Save_Document_Group_Node_Icon_FromStream(19, icon, "Folder-Recycler", 2));
            // The second save returns 2, and the read gives only those two bytes and the new name,
            // so a save replaces the earlier icon and name rather than appending to them.
            Assert.AreEqual(2, _manager.Save_Document_Group_Node_Icon_FromStream(19, new MemoryStream(new byte[] { 9, 8 }), "Folder-IndexQueue", 2));

            IDADocumentGroupNodeIcon read = _manager.Read_Document_Group_Node_Icon_By_NodeId(19, 2);
            Assert.AreEqual("Folder-IndexQueue", read.Default_Node_System_Name);
            MemoryStream data = new MemoryStream();
            // CopyTo starts from the stream's current position, so this relies on Node_Icon_Data
            // being returned positioned at its start.
            read.Node_Icon_Data.CopyTo(data);
            CollectionAssert.AreEqual(new byte[] { 9, 8 }, data.ToArray());
        }

        [Test]
        public void FolderIdSettings_OfANewDatabase_AreNumbers()
        {
            // SessionBase and the e-form filers read them with Convert.ToInt32 and int.Parse; folder 19 is Public Documents.
            foreach (string key in new[] { "ForceAllDocumentsToBeFiledInSelectedFolderId", "EFormFolderId", "EFormMastersFolderId" })
                Assert.AreEqual("19", _manager.Select_System_Information_ByKey_FromDb(key).Information_Value, key);
        }

        [Test]
        public void OfficeDocumentsFolder_OfANewDatabase_IsInPublicDocuments_AndTakesEachUsersFiles()
        {
            // As SessionBase reads it for Save To → Office Documents (not office's own "office Documents"); user 4 may add items (32).
            IDADocumentGroupNode node = _manager.Read_Document_Group_Node_BySystemName("Office Documents");
            Assert.AreEqual(19, node.Parent_Node_ID);
            Assert.IsTrue(_manager.Read_Effective_Permission_By_UserID(32, node.Node_ID, 0, 4));
            // The two system names differ only in the case of their first letter, and the asserts
            // expect different rights for them. The lookup by system name must therefore tell them
            // apart.
            Assert.IsFalse(_manager.Read_Effective_Permission_By_UserID(32, _manager.Read_Document_Group_Node_BySystemName("office Documents").Node_ID, 0, 4));
        }

        [Test]
        public void EmailPropertyTypes_ThatFilingAMailsAttachmentsReads_AreInANewDatabase()
        {
            // As AddFileManagerV001 reads them: static types (1) of category Email Metadata (3).
            Assert.IsNotNull(_manager.Read_Document_Property_Type_BySystemName("Attachment_No", 1, 3));
            Assert.IsNotNull(_manager.Read_Document_Property_Type_BySystemName("Attached_To_Legacy_ID", 1, 3));
        }
    }
}
