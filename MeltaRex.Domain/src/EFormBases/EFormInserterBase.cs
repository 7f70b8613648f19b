using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EForms;
using MeltaRex.Domain.EForms.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Domain.EFormBases
{
	/// <summary>
	/// Base class for inserting an EForm.
	/// </summary>
	public class EFormInserterBase
	{
		#region Fields...
		/// <summary>
		/// this object is a simple way of packaging up all of
		/// the needed parameters to pass to this class.
		/// </summary>
		private EFormInserterArgs _eFormInserterArgs;
		/// <summary>
		/// Every call builds its own BLDocumentManager from this session.
		/// </summary>
		private SessionBase _session;
		/// <summary>
		/// Holds the newly created EForm doc
		/// </summary>
		public EFormDoc NewEFormDoc;
		#endregion

		#region Constructor...
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="session">An <see cref="SessionBase"/> object.</param>
		/// <param name="eFormInserterArgs">An <see cref="EFormInserterArgs"/> object.</param>
		public EFormInserterBase(SessionBase session, EFormInserterArgs eFormInserterArgs)
		{
			_session = session;
			_eFormInserterArgs = eFormInserterArgs;
		}
		#endregion

		#region Methods...
		/// <summary>
		/// Invokes the inserting of the EForm
		/// </summary>
		public void Invoke()
		{
			var manager = new BLDocumentManager(_session);
			int nodeId;
			//check if the force eform folder id setting is on then we select the eform folder id setting else we select the master doc folder id,
			bool isForceEFormFolderId = Convert.ToBoolean(_session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsForceEFormFolderId, "false")); // if value is not found then pass false as default
			// The setting is stored as text; Convert.ToBoolean throws on anything but "true" or
			// "false" in any case, and int.Parse below throws on a non-numeric folder id.
			if (isForceEFormFolderId)
				nodeId = int.Parse(_session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.EFormFolderId, ConstsToRefactor.PublicDocumentsNodeId.ToString()));
			else
				nodeId = manager.Read_Document_Group_Node_ByDocumentID(_eFormInserterArgs.MasterDocId).Node_ID;
			// create a single EForm from the master eform
			Doc baseDoc = manager.Read_Document_Info_ByID(_eFormInserterArgs.MasterDocId);
			// The master doc id goes in twice: as the master id to stamp on the new form and as
			// the document whose single version is copied, so the copy starts from the master's
			// own content.
			var eForm = InsertEFormFromEFormMaster(_eFormInserterArgs.MasterDocId, baseDoc.Document_ID, nodeId, _eFormInserterArgs.DisplayFileNames);

			// Caller-supplied indexes are appended after whatever the copy already carried;
			// nothing here removes duplicates.
			eForm.PropValueAndTypes.AddRange(_eFormInserterArgs.Indexes);
			// Each category is saved separately and the first one that reports failure throws, so
			// later categories are not attempted and NewEFormDoc stays unset.
			if (!manager.SavePropValuesToDoc(eForm, PropType.EnumPropertyCategory.EForm)) throw new Exception("SavePropValuesToExistingDoc EForm");
			if (!manager.SavePropValuesToDoc(eForm, PropType.EnumPropertyCategory.UserDefined)) throw new Exception("SavePropValuesToExistingDoc UserDefined");
			if (!manager.SavePropValuesToDoc(eForm, PropType.EnumPropertyCategory.DocumentInfo)) throw new Exception("SavePropValuesToExistingDoc DocumentInfo");
			if (!manager.SavePropValuesToDoc(eForm, PropType.EnumPropertyCategory.Workflow)) throw new Exception("SavePropValuesToExistingDoc Workflow");

			// Set only after every save succeeds, so a non-null value means the whole insert went
			// through.
			NewEFormDoc = eForm;
		}
		/// <summary>
		/// Creates a new eform from the master eform passed in.
		/// </summary>
		/// <param name="masterDocId">The id of the master eform.</param>
		/// <param name="documentId">The document id used to copy the metadata to the new eform.</param>
		/// <param name="nodeID">The id of the node/folder to insert into.</param>
		/// <param name="displayFileNames"> A list of <see cref="KeyValuePair{TKey,TValue}"/> represnting the display names for file names.</param>
		public EFormDoc InsertEFormFromEFormMaster(int masterDocId, int documentId, int nodeID, List<KeyValuePair<short, short>> displayFileNames)
		{
			var manager = new BLDocumentManager(_session);
			var groupOwner = manager.Read_Group_Owner_Name_From_NodeID(nodeID);
			var realFileName = string.Empty;
			// realFileName is passed by ref but not read afterwards in this method.
			var baseDoc = manager.CopySingleVersion(documentId, nodeID, true, ref realFileName, false, groupOwner, displayFileNames); // don't set the version
			var eFormDoc = new EFormDoc(_session, baseDoc);
			// set the master eForm ids
			eFormDoc.SetEFormMasterDocId(masterDocId);
			// On a fresh insert the master id and the initial master id are the same value.
			eFormDoc.SetEFormMasterInitalDocId(masterDocId);

			return eFormDoc;
		}
		#endregion
	}
}
