/*
 * Tests saving an opened document back through the open-file manager, either as a new version or
 * by replacing the current one. Each test inserts a test DOCX and opens it with
 * CommonFunction.Open_Files, then pumps UI events so the open finishes. It then calls the save
 * method on every opened file, pumps events again, and reads the top version back. Both tests read
 * the inserted document as ID 1, and the first expects the new version to get ID 2.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsUi
{
    using System;
    using Base;
    using Context;
    using Domain.Docs;
    using Domain.Managers;
    using Domain.OpenFile;
    using Domain.PropTypes;
    using Domain.PropValues;

    using ZendaRex.Helper.List;

    using MeltaRex.Desktop.Ui.Managers;
    using MeltaRex.Desktop.Ui.Tests.Standard;
    using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
    using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
    using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;


    using NetTiers.Entities;

    using NUnit.Framework;

    using PropValueAndType = Domain.PropValues.Entities.PropValueAndType;

    /// <summary>
    /// Every fixture here uses Apartment(STA) because the Windows Forms views and presenters they
    /// drive must run on a single-threaded apartment thread.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    class OpenFileTimerTests
    {
        [SetUp]
        public void SetUpTest()
        {
            QuickUiTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickUiTests.TearDownTest();
        }

        [TestCase()]
        public void UpdateDocDataToNewVersionAndKeepSameOriginalArchiveDate()
        {
            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            DocInserterTests.InsertTestDocx();
            // The document is read back by the fixed ID 1 instead of using an ID returned by the
            // insert.
            var doc = docManager.Read_Document_Info_ByID(1);
            var ids = new ZendaRexList<int> { doc.Document_ID };
            CommonFunction.Open_Files(ids, false);
            QuickTests.WaitForUiEvents();

            // archive it
            foreach (OpenFile openFile in DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles)
            {
                // Each opened file is saved as a new version stamped with the current time.
                DesktopContextBase.CurrentSession.OpenFileManager.SaveToNewVersion(openFile, DateTime.Now);
            }

            QuickTests.WaitForUiEvents();

            // get document version 2
            var newDoc = docManager.ReadTopVersionDocumentByAnyDocId(1);
            // A top version with ID 2 shows that a new document row was created for the version.
            Assert.IsTrue(newDoc.Document_ID == 2);

            // compare date archived
            newDoc = docManager.Read_Document_Info_ByID(2);
            // The new version keeps the first version's Date_Archived, even though DateTime.Now
            // was passed to the save.
            Assert.IsTrue(newDoc.Date_Archived == doc.Date_Archived);
        }

        [TestCase()]
        public void UpdateDocDataAndReplaceVersion()
        {
            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            DocInserterTests.InsertTestDocx();
            var doc = docManager.Read_Document_Info_ByID(1);
            // The archive date is copied before saving so it can be compared after the replace.
            DateTime docDateArchived = doc.Date_Archived;

            var ids = new ZendaRexList<int> { doc.Document_ID };
            CommonFunction.Open_Files(ids, false);
            QuickTests.WaitForUiEvents();

            foreach (OpenFile openFile in DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles)
            {
                // Replacing keeps the same document, so the top version below is still ID 1 with
                // its archive date unchanged.
                DesktopContextBase.CurrentSession.OpenFileManager.ReplaceVersion(openFile, DateTime.Now);
            }

            QuickTests.WaitForUiEvents();

            var newDoc = docManager.ReadTopVersionDocumentByAnyDocId(1);
            Assert.IsTrue(newDoc.Document_ID == 1);
            Assert.IsTrue(newDoc.Date_Archived == docDateArchived);
        }
    }
}
