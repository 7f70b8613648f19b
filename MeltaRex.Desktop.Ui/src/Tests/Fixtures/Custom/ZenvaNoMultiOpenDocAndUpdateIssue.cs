/*
 * Desktop checks that files opened from the repository are tracked by the session's
 * OpenFileManager and come back as new document versions when changed. Each test opens documents
 * through CommonFunction.Open_Files and reads the session's OpenedFiles list by position. Some
 * tests then drive an update check directly: either the timer tick with null arguments or
 * UpdateIfChanged. The latest version is then read back through BLDocumentManager. The fixture
 * carries NUnit's Ignore attribute, so its tests are skipped unless run explicitly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Tests.Standard;
using System.IO;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Domain.PropValues.Entities;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom
{
    [TestFixture]
    [Ignore("Ignore a test")]
    class ZenvaNoMultiOpenDocAndUpdateIssue
    {
        [TestCase]
        public static void OpenDocumentAndUpdate() 
        {
            QuickTests.SetupTest();
            Doc doc = DocInserterTests.InsertTestDocx();
            List<int> docIds = new ZendaRexList<int>();
            docIds.Add(doc.Document_ID);
            // Opens the single new document. The list then holds one entry, which index 0 below
            // relies on.
            Managers.CommonFunction.Open_Files(docIds, false);
            // Stamps the opened copy's last-write time with the current time before the check
            // runs.
            File.SetLastWriteTime(DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles[0].FullPath, DateTime.Now);
            // Invokes the timer handler directly with null sender and args, so the update check
            // runs at once instead of waiting for the timer.
            DesktopContextBase.CurrentSession.OpenFileManager.OpenedFileTimerTick(null, null);
            BLDocumentManager dm = new BLDocumentManager(DesktopContextBase.CurrentSession);
            int newDocId = dm.ReadLatestVersionByID(doc.Document_ID).Document_ID;
            // The latest version for the original id must be a different document row, with id 2.
            Assert.IsTrue(newDocId == 2);
            QuickTests.TearDownTest();
        }

        [TestCase]
        public static void CheckFileIsNotClosedWhenOpened()  
        {
            QuickTests.SetupTest();
            // The bound of 1 makes this loop run once, for a single document.
            for (int i = 0; i < 1; i++)
            {
                Doc doc = DocInserterTests.InsertTestDocx();
                List<int> docIds = new ZendaRexList<int>();
                docIds.Add(doc.Document_ID);
                Managers.CommonFunction.Open_Files(docIds, false);
                foreach (MeltaRex.Domain.OpenFile.OpenFile openedFile in DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles)
                {
                    // Each file the session reports as opened must not be reported closed by
                    // FilesUtility.IsFileClosed, called with 0 as its second argument.
                    bool isClosed = ZendaRex.Helper.Files.FilesUtility.IsFileClosed(openedFile.FullPath, 0);
                    Assert.IsTrue(!isClosed);
                }
            }            
            QuickTests.TearDownTest();
        }

        [TestCase]
        public static void OpenMultipleDocumentsAndUpdate()
        {
            // Thirty documents are opened one at a time, and each is stamped as written before the
            // single tick below.
            int noOfDocs = 30;
            QuickTests.SetupTest();
            List<int> docIds = new List<int>();
            for (int i = 0; i < noOfDocs; i++)
            {
                Doc doc = DocInserterTests.InsertTestDocx();
                List<int> newDocIds = new ZendaRexList<int>();
                newDocIds.Add(doc.Document_ID);
                Managers.CommonFunction.Open_Files(newDocIds, true);
                // OpenedFiles[i] assumes each Open_Files call appends exactly one entry in open
                // order. This matches loop index i to the document just opened.
                File.SetLastWriteTime(DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles[i].FullPath, DateTime.Now);
            }
            DesktopContextBase.CurrentSession.OpenFileManager.OpenedFileTimerTick(null, null);
            BLDocumentManager dManager;
            for (int i = 0; i < noOfDocs; i++)
            {
                // Assumes document ids start at 1 and follow insertion order after SetupTest. For
                // example, i = 0 checks id 1 and i = 29 checks id 30.
                int originalDocId = i + 1;
                dManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                int newDocId = dManager.ReadLatestVersionByID(originalDocId).Document_ID;
                Assert.IsTrue(newDocId != originalDocId);
                // Kills any viewer process still running once its document has been checked.
                if (!DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles[i].File_Process.HasExited)
                {
                    DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles[i].File_Process.Kill();
                }
            }            
            QuickTests.TearDownTest();
        }

        [TestCase]
        public static void OpenMultipleDocumentsAndUpdate2()
        {
            int noOfDocs = 30;
            QuickTests.SetupTest();
            List<int> docIds = new List<int>();
            for (int i = 0; i < noOfDocs; i++)
            {
                Doc doc = DocInserterTests.InsertTestDocx();
                List<int> newDocIds = new ZendaRexList<int>();
                newDocIds.Add(doc.Document_ID);
                Managers.CommonFunction.Open_Files(newDocIds, true);                
            }
            
            // Waits two seconds after the last open before the updates start.
            System.Threading.Thread.Sleep(2000);
            for (int i = 0; i < noOfDocs; i++)
            {
                BLDocumentManager dManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                MeltaRex.Domain.OpenFile.OpenFile openedFile = DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles[i];
                DateTime now = DateTime.Now;
                int increaseOperationId = 5000;
                bool isDeleteAll = false;
                bool isConversionNeeded = true;
                // Calls UpdateIfChanged directly for each opened file, passing the current time,
                // operation id 5000, isDeleteAll false and conversion enabled.
                DesktopContextBase.CurrentSession.OpenFileManager.UpdateIfChanged(openedFile, now, increaseOperationId, isDeleteAll, isConversionNeeded);
                int originalDocId = i + 1;
                // NUnit's After(2000) re-evaluates the delegate for up to 2000 ms, passing as soon
                // as the latest version id differs from the original.
                Assert.That(() => dManager.ReadLatestVersionByID(originalDocId).Document_ID, Is.Not.EqualTo(originalDocId).After(2000));
            }
            // All viewer processes are killed before the final tick, so every entry should then be
            // eligible for removal.
            for (int i = 0; i < noOfDocs; i++)
            {
                if (!DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles[i].File_Process.HasExited)
                {
                    DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles[i].File_Process.Kill();
                }
            }
            // After a five-second wait, one tick must leave OpenedFiles empty.
            System.Threading.Thread.Sleep(5000);
            DesktopContextBase.CurrentSession.OpenFileManager.OpenedFileTimerTick(null, null);
            Assert.IsTrue(DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles.Count == 0);            
            QuickTests.TearDownTest();
        }
    }
}
