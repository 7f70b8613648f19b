using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EForms.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;

namespace MeltaRex.Domain.EFormBases
{
    /// <summary>
    /// This class is used to update an EForm.
    /// </summary>
    public class EFormUpdaterBase
    {
        #region Fields...
        private List<KeyValuePair<short, short>> _display_Name_Type_List;
        private List<PropValueAndType> _indexes;
        private int _lastEFormDocId;
        private SessionBase _session;
        private short _userId;
        private Doc _newDocCreated;
        #endregion

        #region Constructor...
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="session">An <see cref="SessionBase"/> object.</param>
        /// <param name="lastEFormDocId">The id of the last eform version.</param>
        /// <param name="indexes">An index collection represented by a <see cref="List{T}"/> of <see cref="PropValueAndType"/></param>
        /// <param name="userId">The user that is performing the operation.</param>
        /// <param name="display_Name_Type_List">A collection represented by a <see cref="List{T}"/> of <see cref="KeyValuePair{TKey,TValue}"/>
        /// This collection is used to set the file name display types.</param>
        public EFormUpdaterBase(SessionBase session, int lastEFormDocId, List<PropValueAndType> indexes, short userId, List<KeyValuePair<short, short>> display_Name_Type_List)
        {
            _session = session;
            _userId = userId;
            _lastEFormDocId = lastEFormDocId;
            _indexes = indexes;
            _display_Name_Type_List = display_Name_Type_List;
        }
        #endregion

        #region Methods...
        /// <summary>
        /// The meat of the matter.
        /// </summary>
        public void Invoke()
        {
            var manager = new BLDocumentManager(_session);
            // The folder is resolved from the previous version, so the new version lands beside it
            // unless the forced folder setting overrides that.
            var nodeId = GetEFormNodeId(_lastEFormDocId);

            var groupOwner = manager.Read_Group_Owner_Name_From_NodeID(nodeId);
            // create the new eform version
            EFormDoc newEFormDoc = CreateNewEFormVersion(_indexes, _lastEFormDocId, groupOwner, _userId);
            // insert the doc
            manager.InsertDocumentInfo_UsingTrans(newEFormDoc);
            // save it
            var propValueAndSecurityInserter = new PropValuesAndSecurityInserter_WithTrans(_session, newEFormDoc.Original_File_Name, nodeId, false, false, false, BLDocumentManager.EnumVersionToAdd.Next, newEFormDoc, _lastEFormDocId, true,
                _display_Name_Type_List);
            propValueAndSecurityInserter.Execute();
            // Stays null until Execute returns, so GetNewDocCreated returns null if Invoke failed
            // or was never called.
            _newDocCreated = newEFormDoc;


        }
        /// <summary>
        /// Returns the newly created doc object.
        /// </summary>
        /// <returns>An <see cref="Doc"/> object.</returns>
        public Doc GetNewDocCreated()
        {
            return _newDocCreated;
        }
        /// <summary>
        /// Creates a new eform version.
        /// </summary>
        /// <param name="indexes">
        /// The <see cref="List{T}"/> of new indexes represented T as a <see cref="PropValueAndType"/>
        /// </param>
        /// <param name="lastEFormDocId">The last eform document's id.</param>
        /// <param name="groupOwner">The group owner name where this document will reside.</param>
        /// <param name="userId">The user doing the operation.</param>
        /// <returns></returns>
        internal EFormDoc CreateNewEFormVersion(List<PropValueAndType> indexes, int lastEFormDocId, string groupOwner, short userId)
        {
            var manager = new BLDocumentManager(_session);
            // Throws InvalidCastException below if this id does not belong to an EForm, and
            // InvalidOperationException if its master id has no value.
            var baseDoc = manager.Read_Document_Info_ByID(lastEFormDocId); // base the new doc on the last eform doc

            // Title, summary and original file name come from the previous version; the session
            // login name is recorded as the creator.
            var eFormDoc = new EFormDoc(_session, baseDoc.Original_File_Name, groupOwner, userId, null, baseDoc.Document_Title, baseDoc.Document_Summary, _session.Current_User_Login_Name);
            eFormDoc.SetEFormMasterDocId(((EFormDoc)baseDoc).GetEFormMasterDocId().Value);
            // Both ids take the previous version's master id, so the initial master id is not
            // carried over from the last version.
            eFormDoc.SetEFormMasterInitalDocId(((EFormDoc)baseDoc).GetEFormMasterDocId().Value);
            eFormDoc.PropValueAndTypes.AddRange(indexes); // set the new indexes
            return eFormDoc;
        }
        /// <summary>
        /// The forced folder setting wins over the document's own folder; the lookup still runs
        /// first, so an unknown docId fails even when the setting is on.
        /// </summary>
        internal int GetEFormNodeId(int docId)
        {
            var manager = new BLDocumentManager(_session);
            var nodeId = manager.Read_Document_Group_Node_ByDocumentID(docId).Node_ID;

            // The setting is stored as text; a missing key falls back to "false".
            bool isForceEFormFolderId = Convert.ToBoolean(_session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(SystemInfo.EnumSystemInformationKey.IsForceEFormFolderId, "false")); // if value is not found then pass false as default
            if (isForceEFormFolderId)
                nodeId = int.Parse(_session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(SystemInfo.EnumSystemInformationKey.EFormFolderId, ConstsToRefactor.PublicDocumentsNodeId.ToString()));
            return nodeId;
        }
        #endregion


    }
}
