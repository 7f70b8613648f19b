/*
 * Saves a new version of an existing eForm. Invoke finds the node to use and builds a new EFormDoc
 * from the last version's title, summary and file name. It inserts that document's info, then runs
 * PropValuesAndSecurityInserter_WithTrans to add it as the next version of the earlier document.
 * Afterwards file metadata is cleared and the supplied index values are saved per property
 * category. The created document is kept for GetNewDocCreated. The node rule and the property
 * saving follow the same steps as EFormInserter.
 */
using System;
using System.Collections.Generic;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EForms.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;

namespace MeltaRex.Domain.EForms
{
    public class EFormUpdater
    {
        private List<KeyValuePair<Int16, Int16>> _displayNameTypeList;
        private List<PropValueAndType> _indexes;

        /// <summary>
        /// ID of the version being superseded; it supplies the node, title, summary and master ID
        /// of the new version.
        /// </summary>
        private int _lastEFormDocId;
        private Doc _newDocCreated;
        private SessionBase _session;


        public EFormUpdater(SessionBase session, int lastEFormDocId,
            List<PropValueAndType> indexes,
            List<KeyValuePair<Int16, Int16>> display_Name_Type_List)
        {
            this._displayNameTypeList = display_Name_Type_List;

            this._session = session;

            this._lastEFormDocId = lastEFormDocId;
            this._indexes = indexes;
        }

        public void Invoke()
        {
            BLDocumentManager dManager = new BLDocumentManager(_session);

            int eFormNodeId = GetEFormNodeId(_lastEFormDocId);

            var groupOwner = dManager.Read_Group_Owner_Name_From_NodeID(eFormNodeId);

            EFormDoc newEForm =
                CreateNewEFormVersion(_indexes, _lastEFormDocId, groupOwner);

            // The document info insert comes first; the inserter then adds newEForm as the Next
            // version relative to _lastEFormDocId.
            dManager.InsertDocumentInfo_UsingTrans(newEForm);

            // need to do insert propvalues using transaction.
            PropValuesAndSecurityInserter_WithTrans psgmti =
                new PropValuesAndSecurityInserter_WithTrans(
                _session
                , newEForm.Original_File_Name           //original_file_name
                , eFormNodeId                           //destinationNode
                , false                                //usesrSecurityGroups
                , false                                 //isAdmin
                , false                                 //toDirectory
                , BLDocumentManager.EnumVersionToAdd.Next//    Next
                , newEForm                                  // DocEntity
                , _lastEFormDocId                        //original_document_id
                , true                                   // inTran
                , _displayNameTypeList                  // only needed for transaction
                );
            psgmti.Execute();

            // Property saves run after the versioned insert, so the new document already exists
            // when its file metadata and index values are written.
            SaveProperties(newEForm);

            this._newDocCreated = newEForm;
        }

        private void SaveProperties(EFormDoc doc)
        {

            RemoveFileMetdata(doc);
            SaveEFormProperties(doc);
        }

        private void SaveEFormProperties(EFormDoc doc)
        {

            BLDocumentManager dManager = new BLDocumentManager(_session);

            // The stored index values replace the document's property values. Each category save
            // that fails throws at once, leaving earlier saves in place.
            doc.ReplacePropValues(_indexes);

            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.EForm))
                throw new Exception("SavePropValuesToExistingDoc EForm");
            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined))
                throw new Exception("SavePropValuesToExistingDoc UserDefined");
            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo))
                throw new Exception("SavePropValuesToExistingDoc DocumentInfo");
            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.Workflow))
                throw new Exception("SavePropValuesToExistingDoc Workflow");
        }

        private void RemoveFileMetdata(EFormDoc doc)
        {

            BLDocumentManager dManager = new BLDocumentManager(_session);

            doc.RemoveFileMetaData();

            if (!dManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.FileMetaData))
                throw new Exception("SavePropValuesToExistingDoc DocumentInfo");
        }

        public Doc GetNewDocCreated()
        {
            // Returns null until Invoke has finished.
            return _newDocCreated;
        }

        // Used by update procs.
        internal EFormDoc CreateNewEFormVersion(
            List<PropValueAndType> indexes, 
            int lastEFormDocId,
            string groupOwner
        )
        {

            BLDocumentManager bLDocumentManager = new BLDocumentManager(this._session);
            // The last version's info supplies the file name, title and summary; the new document
            // is owned by the current session user.
            var docEntity = bLDocumentManager.Read_Document_Info_ByID(lastEFormDocId);
            
            var eFormDoc = new EFormDoc(_session
                , docEntity.Original_File_Name
                , groupOwner
                , _session.Current_User_ID
                , null
                , docEntity.Document_Title
                , docEntity.Document_Summary
                , _session.Current_User_Login_Name
            );
           
            // The cast throws InvalidCastException if the read returned another Doc type, and
            // .Value throws InvalidOperationException when there is no master ID. Both master
            // fields copy the last version's master ID.
            eFormDoc.SetEFormMasterDocId(((EFormDoc)docEntity).GetEFormMasterDocId().Value);
            eFormDoc.SetEFormMasterInitalDocId(((EFormDoc)docEntity).GetEFormMasterDocId().Value);
            
            return eFormDoc;
        }

        internal int GetEFormNodeId(int docId)
        {
            BLDocumentManager dManager = new BLDocumentManager(_session);

            // The document's own node is read first and used unless the forced eForm folder
            // setting is true; the read happens in both cases.
            var nodeToPlaceInId = dManager.Read_Document_Group_Node_ByDocumentID(docId).Node_ID;
          
            // Same rules as in EFormInserter: only "true" or "false" text converts, and a
            // non-numeric folder ID throws.
            bool isForceEformFolderIdValue =
                Convert.ToBoolean(_session.DbConnSettings.SqlDataCache
                    .GetSystemInformationByKey(
                        SystemInfo.EnumSystemInformationKey
                            .IsForceEFormFolderId,
                        "false"));
                        
            if (isForceEformFolderIdValue)
                nodeToPlaceInId = Int32.Parse(_session.DbConnSettings.SqlDataCache
                    .GetSystemInformationByKey(SystemInfo.EnumSystemInformationKey.EFormFolderId,
                        ConstsToRefactor.PublicDocumentsNodeId.ToString()));

            return nodeToPlaceInId;
        }

  
    }
}
