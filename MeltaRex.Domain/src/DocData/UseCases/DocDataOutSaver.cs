/*
 * Exports one document's data to a file in a chosen folder. It first resolves the item to a
 * document and checks Open access and any sequence code. The write to disk, the optional user-log
 * entry, the optional property XML file and the saving of the document's properties and info all
 * follow under one transaction, which is committed at the end. A deadlock or timeout rolls back
 * and runs the whole export again; other errors roll back and are rethrown.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using System.IO;
using log4net;
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.Folder;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocData.Utilities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.IoXml;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Sequence;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.DocData.UseCases
{
    public class DocDataOutSaver
    {
        private readonly string _folderPath;
        private readonly bool _isOnlyExportUserDefinfed;
        private readonly bool _isWithIoXmlFile;
        /// <summary>
        /// This may be an int document id, a Doc, or a CacheObject; any other type leaves no
        /// document and the export does nothing.
        /// </summary>
        private readonly object _item;

        private readonly SessionBase _session;
        private string _fileNameOut;

        public DocDataOutSaver(SessionBase session, object item, string fileNameOut, string folderPath, int bufferSize, bool isWithIoXmlFile, bool isOnlyExportUserDefinfed)
        {
            _session = session;
            _item = item;
            _fileNameOut = fileNameOut;
            _folderPath = folderPath;
            _isWithIoXmlFile = isWithIoXmlFile;
            _isOnlyExportUserDefinfed = isOnlyExportUserDefinfed;
        }

        public void Execute()
        {
            Transaction tran = null;
            try
           {
                Doc doc = null;
                var bl = new BLDocumentManager(_session);
                var sec = new BLSecurityManager(_session);
                MeltaRex.NetTiers.Entities.Sequence seq;
                   

                if (_item is int)
                    doc = bl.Read_Document_Info_ByID((int)_item);
                else if (_item is Doc)
                    doc = (Doc)_item;
                else if (_item is CacheObject)
                {
                    CacheObject iv = ((CacheObject)_item);
                    if (iv.CacheItemType == CacheItemStructEnum.Docs)
                        doc = (Doc)iv.Tag;
                    else
                        return;
                }
                // Returns without error when no document was found or its id equals the
                // invalid-value marker.
                if (doc == null || doc.Document_ID == MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt64)
                    return;
                // Users without the Open bit get a denial message when a UI controller exists, and
                // the export stops either way.
                if (!sec.User_Has_Access_To_Document(_session.Current_User_ID , doc.Document_ID, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.Open))
                {
                    _session.UiController?.ShowMessage(string.Format(MessageStrings.Message_Access_Denied_Cannot_Open_Document , doc.Document_ID ));
                        return;
                    }
                // A sequence code on the document gives the UI controller a veto; returning false
                // cancels the export, as does having no UI controller to ask.
                seq = SequenceUtility.GetDocumentSequenceCode(doc.Document_ID);
                if (seq != null)
                    if (_session.UiController == null || !(_session.UiController).CheckSequenceOnDocument(seq))
                        return;


                // A blank or whitespace name is derived from the item. After one pass the field
                // holds the resolved path, so a retry reuses it instead of deriving it again.
                if (string.IsNullOrWhiteSpace(_fileNameOut))
                {
                    _fileNameOut = DocDataUtility.GetAvailablePath(_session,_item); 

                }

                // Only the file-name part is kept, and FolderUtility picks an available path for
                // it in the target folder, taking the IoXml flag into account.
                _fileNameOut = FolderUtility.GetAvailablePath(Path.GetFileName(_fileNameOut), _folderPath, _isWithIoXmlFile);

                tran = new Transaction(_session);
                var transBl = new BLDocumentManager(tran);
                tran.Start_Transaction();

                var exportedPath = transBl.Read_Document_Data_ByID_ToDisk(doc.Document_ID, _fileNameOut, ConstsToRefactor.Default_Buffer_Size);
                // The path actually written is stored as the document's Output_File_Name before
                // its info is saved below.
                doc.Output_File_Name = exportedPath;

                if (_session.IsAddHistoryForSaveFileOut)
                {
                    var ul = new UserLogInserter(_session, doc.Document_ID, UserLogObjectTypeEnumList.Document, UserLogOperationTypeEnumList.ExportDocOut, _session.Current_User_ID);
                    ul.Execute();
                }

                if (_isWithIoXmlFile)
                    IoxmlManager.CreatePropertyXmlFile(doc, exportedPath, _isOnlyExportUserDefinfed);

                // The user-log inserter and this saver are built on the session, not on tran.
                var saver = new DocPropsAndInfoSaver(_session, doc, false, false, _session.File_Description_PropTypes);
                saver.Execute();

                tran.Commit_Transaction();

            }
            catch (Exception ex)
            {
                // A started transaction is rolled back first, so ex is what is judged.
                tran?.RollBackTransaction_IgnoringFailure();
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                    Execute();
                else
                    throw;
            }
        }
    }
}
