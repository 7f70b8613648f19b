/*
 * Files a newly created document as a chain of separate steps, several of which open and commit
 * their own transaction. Execute links the document to its parent node, records its version,
 * builds and saves its descriptive fields, inserts its property values, adds relationships, grants
 * security, and finally logs the insertion. All steps share and change the one Doc object, and
 * later steps save what earlier ones set, so their order matters. A transactional step that hits a
 * deadlock or timeout reruns itself from the start with a fresh manager and transaction.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using ZendaRex.Helper.Text;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Nodes;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.Security;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropValues.UseCase
{
    public class PropValuesAndSecurityInserter_WithTrans
    {
        /// <summary>
        /// Selects an initial version or a next version of _oldDocId. The switch handles only these
        /// two values, and any other value records no version.
        /// </summary>
        private readonly BLDocumentManager.EnumVersionToAdd _enumVersionToAdd;
        private readonly bool _giveEveryoneAccess;
        private readonly bool _isIo7Import;
        private readonly bool _isPrefixDocumentWithLegacyId;
        private readonly bool _isUseTransaction;
        private readonly Doc _newDocInfo;
        /// <summary>
        /// Must have a value on the Next path, which reads .Value.
        /// </summary>
        private readonly long? _oldDocId;
        private readonly string _originalFileName;
        private readonly int _parentNodeId;
        private readonly SessionBase _session;
        /// <summary>
        /// Handed to Doc.GenerateFileDescription when the description is built.
        /// </summary>
        private List<KeyValuePair<short, short>> _display_Name_Type_List;

        internal PropValuesAndSecurityInserter_WithTrans(SessionBase session,
            string originalFileName, 
            int parentNodeId,
            bool isIo7Import,
            bool isPrefixDocumentWithLegacyId, 
            bool giveEveryoneAccess,
            BLDocumentManager.EnumVersionToAdd enumVersionToAdd, 
            Doc newDocInfo, 
            long? oldDocId,
            bool isUseTransaction, 
            List<KeyValuePair<short, short>> display_Name_Type_List)
        {
            _session = session;
            _originalFileName = originalFileName;
            _parentNodeId = parentNodeId;
            _isIo7Import = isIo7Import;
            _isPrefixDocumentWithLegacyId = isPrefixDocumentWithLegacyId;
            _giveEveryoneAccess = giveEveryoneAccess;
            _enumVersionToAdd = enumVersionToAdd;
            _newDocInfo = newDocInfo;
            _oldDocId = oldDocId;
            _isUseTransaction = isUseTransaction;
            _display_Name_Type_List = display_Name_Type_List;
        }

        /// <summary>
        /// The version step sets Special_Document_Version, Original_File_Name and Legacy_ID on the
        /// Doc, and UpdateDocInfoValues_WithTrans saves them, so the version step must run first.
        /// The insert log is written only after every earlier step has returned without throwing.
        /// </summary>
        internal void Execute()
        {
 
            InsertDocGroupNode_WithTrans();
            InsertVersion_WithTrans();

            UpdateDocInfoValues_WithTrans();

            PropValuesInserter_WithTrans();

            InsertRelationships();
            InsertSecurity_WithTrans();

            InsertDocInsertedLog();
        }

        /// <summary>
        /// User-defined relationships are added before workflow ones, and neither opens a
        /// transaction here.
        /// </summary>
        private void InsertRelationships()
        {
                InsertUserDefinedRelational();
                InsertWorkflowRelational();
        }

        /// <summary>
        /// Returns at once when the document has no workflow property values. Otherwise it runs a
        /// RelationshipAdder over them with the save-properties event source.
        /// </summary>
        private void InsertWorkflowRelational()
        {
            var workflowPropValues = _newDocInfo.PropValueAndTypeWorkflow;

            if (!workflowPropValues.Any()) return;

            var relationshipArgs =
                new RelationalInputArgs(_session, null, workflowPropValues,
                    RelationalEventSourceEnum.SAVE_PROPERTIES);

            var relationshipRunner = new RelationshipAdder(_session, relationshipArgs);

            relationshipRunner.Execute();
        }

        private void InsertUserDefinedRelational()
        {
            var userDefinedPropValues = _newDocInfo.PropValueAndTypeUserDefined;

            if (!userDefinedPropValues.Any()) return;

            var relationshipArgs =
                new RelationalInputArgs(_session, null, userDefinedPropValues,
                    RelationalEventSourceEnum.SAVE_PROPERTIES);

            var relationshipRunner = new RelationshipAdder(_session, relationshipArgs);

            relationshipRunner.Execute();
        }

        /// <summary>
        /// Hands property value insertion for the new document to
        /// PropValuesInserterForNewDoc_WithTrans, passing the import flag.
        /// </summary>
        private void PropValuesInserter_WithTrans()
        {
            var pvai =
                    new PropValuesInserterForNewDoc_WithTrans(_session,
                        this._newDocInfo, this._isIo7Import);
                pvai.Execute();
        }

        private void UpdateDocInfoValues_WithTrans()
        {
            var dManager = new BLDocumentManager(_session);
            var transaction = new Transaction(_session);
            dManager.RegisterTransaction(transaction);
            try
            {
                transaction.Start_Transaction();

                // The group owner is read from the parent node first. The prefix and the generated
                // file description are then applied to the Doc before the single update saves
                // everything.
                _newDocInfo.Special_Group_Owner = dManager.Read_Group_Owner_Name_From_NodeID(_parentNodeId);
                InsertPrefix();
                _newDocInfo.GenerateFileDescription(_display_Name_Type_List);
                _newDocInfo.User_Login_Name_Creator = _session.Current_User_Login_Name;
                UpdateDocInfo(dManager);
                transaction.Commit_Transaction();
            }
            catch (Exception ex)
            {
                // Only a deadlock or timeout reruns the whole step, and any other exception
                // propagates unchanged.
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                {
                    UpdateDocInfoValues_WithTrans();
                    return;
                }
                throw;
            }
        }

        private void InsertVersion_WithTrans()
        {
            var dManager = new BLDocumentManager(_session);
            var transaction = new Transaction(_session);
            dManager.RegisterTransaction(transaction);
            try
            {
                transaction.Start_Transaction();


                switch (_enumVersionToAdd)
                {
                    // A first version starts its version text at Version_Start and points
                    // Legacy_ID at the document's own ID.
                    case BLDocumentManager.EnumVersionToAdd.Inital:
                        dManager.InsertInitalVersion(_newDocInfo.Document_ID, _newDocInfo.File_Extension);
                        _newDocInfo.Special_Document_Version = ConstsToRefactor.Version_Start.ToString();
                        _newDocInfo.Original_File_Name = _originalFileName;
                        _newDocInfo.Legacy_ID = _newDocInfo.Document_ID; //make legacy id equal to new ID
                        break;
                    case BLDocumentManager.EnumVersionToAdd.Next:
                        // The latest version of the old document supplies the chain's initial
                        // document ID, which the next-version relationship for the new document
                        // needs.
                        var latestVersion = dManager.ReadLatestVersionByID(this._oldDocId.Value);
                        if (
                    !dManager._IO_Manager.Insert_Document_Version_Relationship_NextVersion(
                        _newDocInfo.Document_ID, _newDocInfo.File_Extension,
                        _session.Version_Increment_Amount, latestVersion.Initial_Document_ID)
                    )
                            throw new Exception("Insert_Document_Version_Relationship_NextVersion");

                        // Read again after the relationship insert, and its Document_Version forms
                        // the left side of the log text. With 1 here and 2 in the new
                        // relationship, the text reads "1 -> 2".
                        var oldDocInfo = dManager.ReadLatestVersionByID(this._oldDocId.Value);
                        // The version number and initial ID come from the relationship row just
                        // written for the new document, so Legacy_ID points at the first document
                        // in the version chain.
                        var relationshipInfo = dManager.ReadDocumentVersionRelationshipByID(_newDocInfo.Document_ID);
                        _newDocInfo.Special_Document_Version = relationshipInfo.Document_Version.ToString();
                        _newDocInfo.Legacy_ID = relationshipInfo.Initial_Document_ID; //make legacy id equal to inital version ID

                        // The version increment is logged against the old document's ID, with both
                        // the old and the new IDs passed as strings.
                        new UserLogInserter(_session,
                            oldDocInfo.Document_ID,
                            UserLogObjectTypeEnumList.DocInfo,
                            UserLogOperationTypeEnumList.IncDocumentVersion,
                            oldDocInfo.Document_Version + " -> " + relationshipInfo.Document_Version,
                            _session.Current_User_ID, this._oldDocId.Value.ToString(), _newDocInfo.Document_ID.ToString()).Execute();

                        break;
                }

                transaction.Commit_Transaction();
            }
            catch (Exception ex)
            {
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                {
                    InsertVersion_WithTrans();
                    return;
                }
                throw;
            }
        }

        private void InsertDocGroupNode_WithTrans()
        {
            var dManager = new BLDocumentManager(_session);
            var transaction = new Transaction(_session);
            dManager.RegisterTransaction(transaction);
            try
            {
                transaction.Start_Transaction();

                // Links the document to its parent node with an empty string as the third
                // argument. A false result is raised as a LogError, so the commit is skipped.
                var isSuccessful = dManager.Insert_Document_Group_Node_Document_Record(_parentNodeId,
                    _newDocInfo.Document_ID, string.Empty);

                if (!isSuccessful)
                    throw new LogError("Insert_Document_Group_Node_Document_Record");

                transaction.Commit_Transaction();
            }
            catch (Exception ex)
            {
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                {
                    InsertDocGroupNode_WithTrans();
                    return;
                }
                throw;
            }
        }

        private void InsertDocInsertedLog()
        {
            // Uses the document's archive date and creator ID rather than the current session
            // user.
            new UserLogInserter(_session, _newDocInfo.Date_Archived, _newDocInfo.Document_ID,
                UserLogObjectTypeEnumList.DocInfo, UserLogOperationTypeEnumList.DocumentInserted, null, null,
                _newDocInfo.User_ID_Creator, null, _newDocInfo.Document_ID.ToString())
                .Execute();
        }

        private void InsertPrefix()
        {
            BLDocumentManager.DoPrefixOnDocumentIdIfNeeded(_isPrefixDocumentWithLegacyId, _newDocInfo);
        }

        private void InsertSecurity_WithTrans()
        {
            var transaction = new Transaction(_session);
            // Unlike the other steps, both managers are built directly on the transaction instead
            // of on the session with RegisterTransaction.
            var bLSecurityManager = new BLSecurityManager(transaction);
            var dManager = new BLDocumentManager(transaction);

            try
            {
                transaction.Start_Transaction();
                dManager.InsertSecurityForDoc(_parentNodeId, _giveEveryoneAccess, _newDocInfo, bLSecurityManager);
                // View access is refreshed only after the document's security has been inserted,
                // inside the same transaction.
                bLSecurityManager.Update_User_View_Access_To_Document_Info_ByDocumentID(_newDocInfo.Document_ID);

                transaction.Commit_Transaction();
            }
            catch (Exception ex)
            {
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                {
                    InsertSecurity_WithTrans();
                    return;
                }
                throw;
            }
        }

        private void UpdateDocInfo(BLDocumentManager dManager)
        {
            // A false result throws, so the caller's Commit_Transaction is never reached.
            if (!dManager.Update_Document_Info(_newDocInfo, false))
                throw new Exception("Update_Document_Info failed.");
        }

       
        private void GetNewVersionInfo(BLDocumentManager dManager)
        {
        }
    }
}
