/*
 * NUnit fixture for user history logging. Each test first turns on a setting in two places: in the
 * stored system information through BLSystemInformationManager, and on the current session object.
 * SaveFileOut and DocContentAccessed then insert a test DOCX, read it back by Document_ID 1 and
 * run an action on it. That action is saving the file out through DocDataOutSaver, or opening it
 * through CommonFunction.Open_Files. Each of the two tests then queries the history logs for
 * Document objects with the matching operation type and expects exactly one entry.
 */
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.NetTiers.Entities;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Desktop.Ui.Tests.Standard.History
{
    [TestFixture]
    public class HistoryTests
    {
        private const int PUBLIC_DOCS_NODE_ID = 16;

        #region SetUp / TearDown

        /// <summary>
        /// Runs before every test, so each test starts from the state QuickTests.SetupTest
        /// establishes.
        /// </summary>
        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        /// <summary>
        /// Runs after every test, even a failed one, so QuickTests.TearDownTest still does its
        /// cleanup.
        /// </summary>
        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }

        #endregion

        /// <summary>
        /// Checks that saving a document's file out, with the option on, writes exactly one
        /// SAVE_FILE_OUT history entry.
        /// </summary>
        [TestCase()]
        public void SaveFileOut()
        {
            // enable
            var manager = new BLSystemInformationManager(Context.DesktopContextBase.CurrentSession);
            // The option is stored as the text of a boolean, made by true.ToString().
            manager.Save_System_Information(EnumSystemInformationKey.AddHistoryForSaveFileOut, true.ToString());
            // The session flag is set as well as the stored setting, so the option is on in the
            // live session as well as in the database.
            Context.DesktopContextBase.CurrentSession.IsAddHistoryForSaveFileOut = true;
            // now insert do and test
            BLDocumentManager manDoc = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            // Inserts the DOCX that is then read back by Document_ID 1.
            DocInserterTests.InsertTestDocx();
            // get doc
            var docInfo = manDoc.Read_Document_Info_ByID(1);
            // exe save file out
            var step = new Domain.DocData.UseCases.DocDataOutSaver(Context.DesktopContextBase.CurrentSession,
                                                                                          docInfo, Path.GetTempFileName(), 
                                                                                          Path.GetTempPath(), 0,
                                                                                          false, false);
            // The history entry is expected to exist once Execute returns, because the log query
            // follows with no wait.
            step.Execute();
            // verify that a history event has been made
            var list = QuickTests.GetHistoryLogs(1, UserLogObjectTypeEnumList.Document, 1,
                                                             UserLogOperationTypeEnumList.SAVE_FILE_OUT, null, null, null);
            // Exactly one entry means the save added a single history row; zero means nothing was
            // logged, and two means a duplicate row.
            Assert.IsTrue(list.Count == 1);
        }

        [TestCase()]
        public void InsertPropValueToDoc()
        {
            // enable
            var manager = new BLSystemInformationManager(Context.DesktopContextBase.CurrentSession);
            manager.Save_System_Information(EnumSystemInformationKey.IsIndexValueLoggingOn, true.ToString());
            Context.DesktopContextBase.CurrentSession.IsIndexValueLoggingOn = true;
        }

        [TestCase()]
        public void DeletePropValueFromDoc()
        {
            // enable
            var manager = new BLSystemInformationManager(Context.DesktopContextBase.CurrentSession);
            manager.Save_System_Information(EnumSystemInformationKey.IsIndexValueLoggingOn, true.ToString());
            Context.DesktopContextBase.CurrentSession.IsIndexValueLoggingOn = true;
        }

        [TestCase()]
        public void ReplacePropValue()
        {
            // enable
            var manager = new BLSystemInformationManager(Context.DesktopContextBase.CurrentSession);
            manager.Save_System_Information(EnumSystemInformationKey.IsIndexValueLoggingOn, true.ToString());
            Context.DesktopContextBase.CurrentSession.IsIndexValueLoggingOn = true;
        }

        [TestCase()]
        public void DeletePropValue()
        {
            // enable
            var manager = new BLSystemInformationManager(Context.DesktopContextBase.CurrentSession);
            manager.Save_System_Information(EnumSystemInformationKey.IsIndexValueLoggingOn, true.ToString());
            Context.DesktopContextBase.CurrentSession.IsIndexValueLoggingOn = true;
        }

        /// <summary>
        /// Checks that opening a document's content, with the option on, writes exactly one
        /// CONTENT_ACCESSED history entry.
        /// </summary>
        [TestCase()]
        public void DocContentAccessed()
        {
            // enable
            var manager = new BLSystemInformationManager(Context.DesktopContextBase.CurrentSession);
            // Enables content-access history in the stored settings, and the next line sets the
            // matching flag on the session.
            manager.Save_System_Information(EnumSystemInformationKey.AddHistoryForDocumentContentAccessed, true.ToString());
            Context.DesktopContextBase.CurrentSession.IsAddHistoryForDocumentContentAccessed = true;
            // now insert do and test
            BLDocumentManager manDoc = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            DocInserterTests.InsertTestDocx();
            // get doc
            var docInfo = manDoc.Read_Document_Info_ByID(1);
            // single doc test
            List<int> vals = new ZendaRexList<int>();
            // The list holds just the one inserted document, so the test opens a single file.
            vals.Add(docInfo.Document_ID);
            MeltaRex.Desktop.Ui.Managers.CommonFunction.Open_Files(vals, false);
            // verify that a history event has been made
            var list = QuickTests.GetHistoryLogs(1, UserLogObjectTypeEnumList.Document, 1,
                                                             UserLogOperationTypeEnumList.CONTENT_ACCESSED, null, null, null);
            // One CONTENT_ACCESSED entry is expected for the single document that was opened.
            Assert.IsTrue(list.Count == 1);
        }
    }
}
