/*
 * Exports a list of cache items to disk and collects the written file paths in TempPaths. Each
 * item is one of three kinds: a single document, a folder (GroupTree) whose viewable documents are
 * all exported, or a property value whose linked documents are all exported. Each document is read
 * to its own output path under a transaction that is started and committed per document. A
 * user-log entry is added when the session asks for export history. Items are handled in order,
 * and an error rolls back the open transaction and stops the run, leaving earlier exports
 * committed and their paths in TempPaths.
 */
using System;
using System.Collections.Generic;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.DocData.UseCases
{
    public class DocDataReader_ToDiskAndTempPathWithCacheObjects
    {
        private readonly List<CacheObject> _listIn;
        private readonly bool _useDateTimeSubFolders;
        private readonly SessionBase _session;
        /// <summary>
        /// This list is filled in export order as each file is written; it is never cleared, so
        /// calling Execute again appends to it.
        /// </summary>
        public List<string> TempPaths = new List<string>();

        /// <summary>
        ///     Constructer for Extraction and back to Clipboard
        /// </summary>
        /// <param name="session">Db session wrapper </param>
        /// <param name="listIn">List of CacheObject: one or more Folder; one or more Docs</param>
        /// <param name="useDateTimeSubFolders">whether recreate or no recreate the structure of GroupTree</param>
        public DocDataReader_ToDiskAndTempPathWithCacheObjects(SessionBase session, List<CacheObject> listIn,
                                                               bool useDateTimeSubFolders
                                                               )
        {
            _session = session;
            _listIn = listIn;
            _useDateTimeSubFolders = useDateTimeSubFolders;
        }

        public void Execute()
        {
            foreach (var cacheObject in _listIn)
            {
                //cacheObject.Id = DocId - not only of Type = EnumObjectType.Doc 
                int bufferSize = ConstsToRefactor.Default_Buffer_Size;
                // A new transaction and manager are made for each cache item; within a folder or
                // property-value item, the same transaction is started and committed again for
                // every document.
                var transaction = new Transaction(_session);
                var tdManager = new BLDocumentManager(transaction);
                try
                {
                    // Cache items of any other type are skipped without output.
                    if (cacheObject.CacheItemType == CacheItemStructEnum.Docs)
                    {
                        // single doc
                        transaction.Start_Transaction();
                        var docInfo = tdManager.Read_Document_Info_ByID(cacheObject.Id);
                        var useDisplayNameForSavingFileOut =
                            Convert.ToBoolean(_session.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);
                        var fiOut = FilesAndFolders.Helper.GetFileNameOutOpenFile(docInfo, useDisplayNameForSavingFileOut,
                                                                                  _useDateTimeSubFolders);
                        UserLogOperationTypeEnumList? addTypeToHistory = null;
                        // TempPaths receives the path the manager returns, not the one planned
                        // above.
                        fiOut = tdManager.Read_Document_Data_ByID_ToDisk(docInfo.Document_ID, fiOut, bufferSize);
                        transaction.Commit_Transaction();
                        // For a single document the history entry is written after commit, outside
                        // the transaction; in the folder and property-value branches it is written
                        // before commit.
                        if (_session.IsAddHistoryForSaveFileOut)
                        {
                            var ul = new UserLogInserter(_session, docInfo.Document_ID, UserLogObjectTypeEnumList.Document,
                                                         UserLogOperationTypeEnumList.ExportDocOut, _session.Current_User_ID);
                            ul.Execute();
                        }
                        TempPaths.Add(fiOut);
                    }
                    else if (cacheObject.CacheItemType == CacheItemStructEnum.GroupTree)
                    {
                        // one Folder
                        var nodeClickedEntry =
                            tdManager.Read_Document_Group_Tree_ByID(ConstsToRefactor.FolderStructureTreeId);
                        // Only documents the user may View are selected, from the folder whose id
                        // is the cache item id.
                        var docsColl = tdManager.Select_Document_Info_List_ByNodeID_WithIndexes(cacheObject.Id
                                                                                                , SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.View
                                                                                                , nodeClickedEntry
                                                                                                , true);


                        // Documents are exported one by one; if one fails, those before it are
                        // already committed and listed in TempPaths.
                        docsColl.ForEach(doc =>
                        {
                            // copy string StorageFileNameByDate  from one to the other
                            transaction.Start_Transaction();
                            var useDisplayNameForSavingFileOut =
                                Convert.ToBoolean(
                                    _session.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);
                            var fiOut = FilesAndFolders.Helper.GetFileNameOutOpenFile(doc, useDisplayNameForSavingFileOut,
                                                                                      _useDateTimeSubFolders);
                            UserLogOperationTypeEnumList? addTypeToHistory = null;
                            if (_session.IsAddHistoryForSaveFileOut)
                                addTypeToHistory = UserLogOperationTypeEnumList.ExportDocOut;
                            fiOut = tdManager.Read_Document_Data_ByID_ToDisk(doc.Document_ID, fiOut, bufferSize);
                            if (_session.IsAddHistoryForSaveFileOut)
                            {
                                var ul = new UserLogInserter(_session, doc.Document_ID, UserLogObjectTypeEnumList.Document,
                                                             UserLogOperationTypeEnumList.ExportDocOut,
                                                             _session.Current_User_ID);
                                ul.Execute();
                            }
                            TempPaths.Add(fiOut);
                            transaction.Commit_Transaction();
                        });
                    }
                    else if (cacheObject.CacheItemType == CacheItemStructEnum.PropValues)
                    {
                        // The id list is read in its own transaction, committed before each document
                        // below starts it again.
                        transaction.Start_Transaction();
                        // These are the document ids linked to the property value whose id is the
                        // cache item id.
                        var propVIDs = tdManager.Select_Document_Info_IDs_List_ByPropertyValueId(cacheObject.Id);
                        transaction.Commit_Transaction();
                        // Each document gets its info read and its data written in its own
                        // start-commit cycle of the shared transaction.
                        propVIDs.ForEach(docId =>
                        {
                            // copy string StorageFileNameByDate  from one to the other
                            transaction.Start_Transaction();
                            var docInfo = tdManager.Read_Document_Info_ByID(docId);
                            var useDisplayNameForSavingFileOut =
                                Convert.ToBoolean(
                                    _session.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);
                            var fiOut = FilesAndFolders.Helper.GetFileNameOutOpenFile(docInfo,
                                                                                      useDisplayNameForSavingFileOut,
                                                                                      _useDateTimeSubFolders);
                            UserLogOperationTypeEnumList? addTypeToHistory = null;
                            if (_session.IsAddHistoryForSaveFileOut)
                                addTypeToHistory = UserLogOperationTypeEnumList.ExportDocOut;
                            fiOut = tdManager.Read_Document_Data_ByID_ToDisk(docInfo.Document_ID, fiOut, bufferSize);
                            if (_session.IsAddHistoryForSaveFileOut)
                            {
                                var ul = new UserLogInserter(_session, docInfo.Document_ID, UserLogObjectTypeEnumList.Document,
                                                             UserLogOperationTypeEnumList.ExportDocOut,
                                                             _session.Current_User_ID);
                                ul.Execute();
                            }
                            TempPaths.Add(fiOut);
                            transaction.Commit_Transaction();
                        });
                    }
                }
                catch
                {
                    // The started transaction is rolled back, and the error is rethrown.
                    transaction.RollBackTransaction_IgnoringFailure();
                    throw;
                }
            }
        }
    }
}
