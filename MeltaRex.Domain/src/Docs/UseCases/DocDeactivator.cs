/*
 * Sends every version linked to one document to the current user's recycle bin node, one version
 * at a time, through a single document manager on the session. Each version's info is read before
 * it is deleted. A master-template version first needs the user's yes, and a no ends the whole
 * run. A delete that fails shows its error text, and the loop goes on to the next version.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.Managers;
using System.Collections.Generic;

namespace MeltaRex.Domain.Docs.UseCases
{ 
    public class DocDeactivator
    {
        private readonly long _documentId;
        private SessionBase _session;

        public DocDeactivator(SessionBase session, long documentId)
        {
            _session = session;
            _documentId = documentId;
        }

        public void Execute()
        {
            BLDocumentManager documentManager = new BLDocumentManager(_session);

            List<DocVersion> docVersionList = documentManager.SelectDocumentVersionRelationshipListByID
                (_documentId);
            var recycleBin = _session.User_Recycle_Bin_Node;

            foreach (DocVersion docVersion in docVersionList)
            {
                Doc docInfo = documentManager.Read_Document_Info_ByID(docVersion.Document_ID);

                if (docInfo is EFormMasterDoc)
                    if (_session.UiController.AskYesNoQuestion(
                        "Are you sure you want to update a master template? This will change the format of all existing forms which use the master template."))
                    {
                        docInfo.IsMasterTemplateApprovedForOverwrite = true;
                    }
                    else
                    {
                        // Returning here leaves the versions already handled earlier in the loop
                        // in the recycle bin, and no later version is touched.
                        return;
                    }

                string errorMsg = string.Empty;
                if (!documentManager.Delete_Document(docInfo, recycleBin.Node_ID, out errorMsg, _session.File_Description_PropTypes)) _session.UiController?.ShowMessage(errorMsg);
            }
        }
    }
}
