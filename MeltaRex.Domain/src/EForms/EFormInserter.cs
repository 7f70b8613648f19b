/*
 * Creates a new eForm from an eForm master. Invoke picks the destination node and copies the
 * master document there as a new EFormDoc. It then clears the copy's file metadata and writes the
 * caller's index values. The node is either a forced eForm folder taken from system settings or
 * the master's own node. The created document is left in NewEFormDoc for the caller to read after
 * Invoke.
 */
using System;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.EForms.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Nodes;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain.EForms
{
    public class EFormInserter
    {
        private EFormInserterArgs _eFormInserterArgs;

        /// <summary>
        /// Null until Invoke completes; it is set only after every property save has succeeded.
        /// </summary>
        public EForms.DataStructs.EFormDoc NewEFormDoc;
        private SessionBase _session;

        public EFormInserter(SessionBase session, EFormInserterArgs eFormInserterArgs)
        {
            this._session = session;
            this._eFormInserterArgs = eFormInserterArgs;
        }

        public void Invoke()
        {
                BLDocumentManager dManager = new BLDocumentManager(_session);

            
                int nodeToPlaceInId = this.GetNodeIdToAddTo(dManager);

                // The master's document info is read so that its Document_ID can be passed as the
                // source of the copy.
                var doc = dManager.Read_Document_Info_ByID(_eFormInserterArgs.MasterDocId);

                // Insert new EForm
                EFormDoc newEFormDoc = 
                    this.InsertEFormFromEFormMaster(
                    _eFormInserterArgs.MasterDocId, doc.Document_ID, nodeToPlaceInId
                );

                this.SaveProperties(newEFormDoc);

                this.NewEFormDoc = newEFormDoc;
        }

        private void SaveProperties(EFormDoc doc)
        {

            // File metadata is cleared and saved first; only then are the index values written.
            RemoveFileMetdata(_session, doc);
            SaveEFormProperties(doc);
        }

        private void SaveEFormProperties(EFormDoc doc)
        {

            BLDocumentManager dManager = new BLDocumentManager(_session);

            // The caller's index values replace the document's property values, then each category
            // is saved in turn. The first failed save throws, and categories saved before it are
            // not undone here.
            doc.ReplacePropValues(_eFormInserterArgs.Indexes);

            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.EForm))
                throw new Exception("SavePropValuesToExistingDoc EForm");
            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined))
                throw new Exception("SavePropValuesToExistingDoc UserDefined");
            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo))
                throw new Exception("SavePropValuesToExistingDoc DocumentInfo");
            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.Workflow))
                throw new Exception("SavePropValuesToExistingDoc Workflow");
        }

        private static void RemoveFileMetdata(SessionBase session, EFormDoc doc)
        {

            BLDocumentManager dManager = new BLDocumentManager(session);

            doc.RemoveFileMetaData();

            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.FileMetaData))
                throw new Exception("SavePropValuesToExistingDoc DocumentInfo");
        }

        private int GetNodeIdToAddTo(BLDocumentManager dManager)
        {
            int result;
            // Convert.ToBoolean accepts only "true" or "false" in any letter case, so other stored
            // text throws a FormatException. "false" is the fallback passed to the lookup.
            bool isForceEformFolderIdValue =
            Convert.ToBoolean(_session.DbConnSettings.SqlDataCache
                .GetSystemInformationByKey(
                    SystemInfo.EnumSystemInformationKey
                        .IsForceEFormFolderId,
                    "false"));
    
            if (isForceEformFolderIdValue)
            {
                // Int32.Parse throws if the stored folder ID is not numeric. The public documents
                // node ID is passed as the lookup's fallback.
                result = Int32.Parse(_session.DbConnSettings.SqlDataCache
                    .GetSystemInformationByKey(SystemInfo.EnumSystemInformationKey.EFormFolderId,
                        ConstsToRefactor.PublicDocumentsNodeId.ToString()));
            }
            else
            {
                // Without the forced folder, the eForm is placed in the same node as its master.
                result = dManager.Read_Document_Group_Node_ByDocumentID(
                     _eFormInserterArgs.MasterDocId).Node_ID;
            }

            return result;
        }

        public EForms.DataStructs.EFormDoc InsertEFormFromEFormMaster(
            int masterDocId,
            int documentId,
            int nodeID)
        {

            BLDocumentManager dManager = new BLDocumentManager(_session);

            var groupOwner = dManager.Read_Group_Owner_Name_From_NodeID(nodeID);
            string copiedDocPath = "";
            // The master's single version is copied into the target node under that node's group
            // owner.
            var newDoc = dManager.CopySingleVersion(documentId,
                nodeID,
                true,
                ref copiedDocPath,
                false,
                groupOwner,
                _eFormInserterArgs.DisplayFileNames);

            // ! Insert a EFormDoc, not a Doc !
            var doc = new EFormDoc(_session
                , newDoc
                );

            // Both the master ID and the initial master ID are set to the same master document ID.
            doc.SetEFormMasterDocId(masterDocId);
            doc.SetEFormMasterInitalDocId(masterDocId);
            return doc ;
        }
    }
}
