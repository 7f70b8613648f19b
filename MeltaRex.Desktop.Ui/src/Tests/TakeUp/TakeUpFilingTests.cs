using System.IO;
using System.Reflection;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Context.DesktopTimers.TakeUp;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.TakeUp
{
    /// <summary>
    /// The take-up of a file from the user's take-up folder, as the take-up timer and the add-file
    /// manager that UiGateway creates join it; needs no database.
    /// </summary>
    [TestFixture]
    public class TakeUpFilingTests
    {
        [Test]
        public void AFiledTakeUpFile_IsDeletedByTheTimerAndLeavesItsQueue()
        {
            string file = Path.GetTempFileName();
            var takeUp = new TakeUpTimerV002();
            var entry = new ComDocumentIn
            {
                Path = file,
                EnumDocumentSender = ComDocumentIn.Enum_Document_Sender.FileOpen,
                SendingTypeEnum = ComDocumentIn.Sending_Type_Enum.TakeUp,
                StatusEnum = ComDocumentIn.Status_Enum.Inserted
            };
            takeUp.ComDocumentsIn.Add(entry);

            string error;
            string connString = BLSystemInformationManager.Format_ConnectionString(EnumDatabaseType.MSSQL, "127.0.0.1", "MeltaRex", false, "sa", "pwd", out error);
            var session = new DbConnOnlyAdminSessionWithNoCache(new DbConn(SessionBase.GetFactory(TestContext.CurrentContext.TestDirectory), connString, 0, 1, 1, "office"));
            var doc = new Doc(session, file, file, "office", 1, new string[0], null, null, "office") { ComDocumentInfo = entry };

            // The callback that the manager hands its insert worker for the take-up's files, called
            // as the worker calls it once the document is in the database.
            object manager = DesktopContext.UiGateway.CreateAddFileManager();
            MethodInfo documentAdded = manager.GetType().GetMethod("AddDocumentsUpdateUIChangedDelegate", BindingFlags.Instance | BindingFlags.NonPublic);
            var callback = (UcAddDocView.AddDocumentsUpdateUIDelegate)documentAdded.CreateDelegate(typeof(UcAddDocView.AddDocumentsUpdateUIDelegate), manager);
            callback(new AddDocumentBackgroundWorker(null) { DocumentAdded = doc });

            takeUp.DeleteFiles();

            Assert.IsFalse(File.Exists(file));
            Assert.IsEmpty(takeUp.ComDocumentsIn);
        }
    }
}
