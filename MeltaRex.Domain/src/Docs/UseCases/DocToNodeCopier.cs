/*
 * Copies a selected document into a target node, either within the session's database or into it
 * from another database. Execute compares the reference's database guid with the session's and
 * calls the matching method with the constructor's settings. Any error text goes into the
 * inherited _errorMessage. The local path copies all versions, or just one, through a manager on a
 * session transaction. The cross-database path reads the file from the source database into a temp
 * folder and inserts it here as a new document.
 */
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SelectedReference;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Docs.UseCases
{
    public class DocToNodeCopier : DocToNodeCopierBase
    {
        public DocToNodeCopier(SessionBase session,
            SelectedReferenceBase reference, int nodeID, bool replaceSecurity,
            bool isCopyAllVersions, bool isCopyDocData, short userId,
            List<KeyValuePair<short, short>> displayFileNames) :
                base(session, reference, nodeID, replaceSecurity,
                isCopyAllVersions, isCopyDocData, userId, displayFileNames)
        {
        }

        public void Execute()
        {
            if (IsCopyingToDifferentDb())
            {
                CopyToDifferentDb(_userId, _selectedReferenceBase.Id,
                    _nodeId, _replaceSecurity, out _errorMessage,
                    _isCopyDocData, _displayFileNames);
            }
            else
            {
                CopyToLocal(_userId, _selectedReferenceBase.Id,
                    _nodeId, _replaceSecurity, out _errorMessage,
                    _isCopyDocData, _displayFileNames);
            }
        }

        private bool IsCopyingToDifferentDb()
        {
            // Equal guids mean the source and the target are the same database, so the local copy
            // path runs.
            return _selectedReferenceBase.GetDbGuid() != _session.DbConnSettings.DbGuid;
        }

        public Doc CopyToDifferentDb(short userID,
            int documentId, int nodeID,
            bool replaceSecurity,
            out string errorMessage, bool isCopyData, List<KeyValuePair<short, short>> displayFileNames)
        {

            // Nothing in this method assigns this variable, so the caller gets null back.
            Doc deactivatedDocumentInfo = null;

            errorMessage = string.Empty;

            if (_isCopyAllVersions)
            {
            }
            else
            {
                // Reads through the source reference's own session and transaction, which is
                // committed once the file is on disk and before anything is written to the target
                // database.
                Transaction getFileTrans = new Transaction(_selectedReferenceBase.Session);
                BLDocumentManager bManager = new BLDocumentManager(getFileTrans);
                getFileTrans.Start_Transaction();
                Doc docInfo = bManager.Read_Document_Info_ByID(_selectedReferenceBase.Id);
                string temp_path = Helper.GetTempPathInGuidFolder(docInfo);
                bManager.Read_Document_Data_ByID_ToDisk(_selectedReferenceBase.Id, temp_path, 0, null);
                getFileTrans.Commit_Transaction();

                // Inserts the downloaded file and the source's info object into _nodeId in the
                // session's database, as the first version of a new document.
                DocInserter_InitalVersion inserter = new DocInserter_InitalVersion(_session, temp_path, docInfo, _nodeId, 0, docInfo.Original_File_Name, null, true, false, true, _displayFileNames);
                inserter.Execute();

                // Both log rows are written through the source reference's session. One is logged
                // as ExportedTo against the source id, the other as ImportedFrom against
                // docInfo.Document_ID, and each names the session's server and database.
                string log_data_to = "Copied document id: " + _selectedReferenceBase.Id + " to " + _session.DbConnSettings.Server + "\\" + _session.DbConnSettings.Database + " document Id: " + docInfo.Id;
                UserLogInserter userLogInserter = new UserLogInserter (_selectedReferenceBase.Session, _selectedReferenceBase.Id, UserLogObjectTypeEnumList.Document, UserLogOperationTypeEnumList.ExportedTo,
log_data_to, _session.Current_User_ID, _selectedReferenceBase.Id.ToString(), docInfo.Id.ToString());
                userLogInserter.Execute();

                string log_data_from = "Copied document id: " + docInfo.Document_ID + " from " + _session.DbConnSettings.Server + "\\" + _session.DbConnSettings.Database + " document Id: " + _selectedReferenceBase.Id;
                userLogInserter = new UserLogInserter(_selectedReferenceBase.Session, docInfo.Document_ID, UserLogObjectTypeEnumList.Document, UserLogOperationTypeEnumList.ImportedFrom,
                log_data_from, _session.Current_User_ID, null, docInfo.Document_ID.ToString());
                userLogInserter.Execute();

            }
            return deactivatedDocumentInfo;
        }

        public Doc CopyToLocal(short userID, 
            int documentId, int nodeID, 
            bool replaceSecurity, 
            out string errorMessage, 
            bool isCopyData, 
            List<KeyValuePair<short, short>> displayFileNames)
        {
            // The transaction's manager does the copying, but DocPropsAndInfoSaver, the
            // relationship inserter and the security manager below are all given _session instead.
            Transaction tr = new Transaction(_session);
            BLDocumentManager bManager = new BLDocumentManager(tr);
            Doc newDocInfo = null;

            errorMessage = string.Empty;

            // The target node's group owner is passed to both branches, so each copy belongs to
            // the owner of its new node.
            string groupOwnerUser = bManager.Read_Group_Owner_Name_From_NodeID(nodeID);

            if (_isCopyAllVersions)
            {
                //Copy the initial document, and then copy the other 
                //versions on top.
                List<DocVersions.DocVersion> docVersionList = bManager.SelectDocumentVersionRelationshipListByID(documentId);
                // Ascending version order makes the first copy the initial document and lets each
                // later copy point to the one before it.
                docVersionList = docVersionList.OrderBy(item => item.Document_Version).ToList();
                int? initialDocumentID = null;
                int? parentDocumentID = null;
                foreach (DocVersions.DocVersion docVersion in docVersionList)
                {
                    int copiedDocumentId = bManager._IO_Manager.CopyDocumentToNode(docVersion.Document_ID, (long)nodeID, replaceSecurity, isCopyData);
                    newDocInfo = bManager.Read_Document_Info_ByID(copiedDocumentId);
                    newDocInfo.Document_ID = copiedDocumentId;
                    // Resets ownership and history on the copy: the creator becomes the current
                    // user, the archive date becomes now, and the last write and download details
                    // are cleared.
                    newDocInfo.User_ID_Creator = _session.Current_User_ID;
                    newDocInfo.User_Login_Name_Creator = _session.Current_User_Login_Name;
                    newDocInfo.Date_Archived = System.DateTime.Now;
                    newDocInfo.Date_Last_Write_Time = null;
                    newDocInfo.Date_Last_Downloaded = null;
                    newDocInfo.User_ID_Last_Downloaded = null;
                    newDocInfo.Special_Group_Owner = groupOwnerUser;

                    if (initialDocumentID == null) initialDocumentID = copiedDocumentId;
                    // Both flags are false, so the copy's active flag is the only document-info
                    // value saved, and the copy is never moved out of an index queue.
                    DocPropsAndInfoSaver docPropsAndInfoSaver = new DocPropsAndInfoSaver(
                        _session, 
                        newDocInfo, 
                        false, 
                        false,
                        displayFileNames);
                    docPropsAndInfoSaver.Execute();

                    // Example: versions 1, 2 and 3 copied to ids 101, 102 and 103 all get initial
                    // id 101, with parents 101, 101 and 102. The first copy is its own parent, and
                    // each later copy takes the previous one.
                    if (parentDocumentID == null) parentDocumentID = copiedDocumentId;

                    DocVersions.DocVersion newDocInfoVersion = 
                        new DocVersions.DocVersion(_session) {
                            Document_ID = copiedDocumentId,
                            Document_Type = docVersion.Document_Type, 
                            Document_Version = docVersion.Document_Version,
                            Initial_Document_ID = (int)initialDocumentID, 
                            Parent_Document_ID = (int)parentDocumentID };
                    parentDocumentID = copiedDocumentId;

                    DocVersions.DocVersionRelationshipInserter docVersionRelationshipInserter =
                new DocVersions.DocVersionRelationshipInserter(_session, newDocInfoVersion);
                    docVersionRelationshipInserter.Execute();
                    BLSecurityManager blSecurityManager = new BLSecurityManager(_session);
                    blSecurityManager.Update_User_View_Access_To_Document_Info_ByDocumentID(copiedDocumentId);

                    UserLogEntity userLogEntity = new UserLogEntity(_session);
                    userLogEntity.User_ID = userID;
                    userLogEntity.Log_DateTime = System.DateTime.Now;
                    userLogEntity.Entity_ID = newDocInfoVersion.Document_ID;
                    userLogEntity.Entity_Type = UserLogObjectTypeEnumList.Document;
                    userLogEntity.Operation_Type = UserLogOperationTypeEnumList.CopiedOrLinkedTo;
                    userLogEntity.Value_From = docVersion.Document_ID.ToString();
                    userLogEntity.Value_To = copiedDocumentId.ToString();

                }
            }
            else
            {
                // A single-version copy is handed whole to the manager, which can write error text
                // through the ref parameter.
                newDocInfo = bManager.CopySingleVersion(documentId,
                    nodeID,
                    replaceSecurity,
                    ref errorMessage,
                    isCopyData,
                    groupOwnerUser,
                    displayFileNames);
            }
            // The returned info is the last version copied, which is the highest version, or the
            // single copy.
            tr.Commit_Transaction();

            return newDocInfo;
        }
    }
}
