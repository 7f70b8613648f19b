/*
 * Walks every row of the Document_Data table and repairs each document in place. Execute streams
 * the ids and type values through an open reader and shows progress. For each row it calls
 * CheckStructure, which adds a missing info row, initial version or default security and then
 * refreshes view access. It then calls CheckPropValues, which marks the document active when that
 * property has no value. The user can cancel between documents, and the dialog and connection are
 * closed however the loop ends.
 */
using MeltaRex.Domain.ProgressBar;
using System.Data.SqlClient;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain.DbRepair
{
    public class DbRepairer
    {
        private SessionBase _session;

        public DbRepairer(SessionBase session)
        {
            this._session = session;
        }

        public void Execute()
        {
            IUiProgressBar progressbar = _session.UiController.CreateLoadingDialog();

            SqlDataAdapter da = new SqlDataAdapter("SELECT Document_ID, Document_Type FROM [Document].Document_Data", _session.FormattedConnectionString);
            da.SelectCommand.Connection.Open();
            var dr = da.SelectCommand.ExecuteReader();
            try
            {
                progressbar.ShowLoadingDialog(null, "Repairing..");

                while (dr.Read())
                {

                    // A DBNull id becomes an empty string here, which int.Parse rejects with a
                    // FormatException; the finally block still closes the dialog and connection.
                    int docId = int.Parse(dr[0].ToString());
                    string ext = dr[1].ToString();
                    progressbar.Step(docId.ToString());

                    // Structure is checked before properties, so any record CheckStructure inserts
                    // is in place before CheckPropValues reads the document.
                    CheckStructure(docId, ext);
                    CheckPropValues(docId);
                    // Cancellation is checked only after the current document has gone through
                    // both checks.
                    if (progressbar.Cancelled())
                    {
                        break;
                    }


                }

            }
            finally
            {
                progressbar.Close();
                da.SelectCommand.Connection.Close();
            }

        }

        private void CheckStructure(int docId, string ext)
        {
            BLSecurityManager securityManager = new BLSecurityManager(_session);

            //If one is fixed, update rights
            bool fixedIt = false;
            // Each check is a separate statement, so all three always run even after an earlier
            // one made a repair; fixedIt only records whether any did.
            if (CheckDocInfo(docId, ext)) fixedIt = true;
            if (CheckVersionRecord(docId, ext)) fixedIt = true;
            if (CheckSecurity(docId)) fixedIt = true;

            // View access is recomputed once per document, and only when a record was added.
            if (fixedIt) securityManager.Update_User_View_Access_To_Document_Info_ByDocumentID(docId);
        }

        private bool CheckDocInfo(int docId, string ext)
        {
            DocumentInfoService infoService = new DocumentInfoService();
            DocumentInfo info = infoService.GetByDocumentId(docId);
            if (info == null)
            {
                // Both names are "[unknown]" followed by the Document_Type text, with Public
                // access and the current session user's id and login name.
                Doc doc = Doc.CreateDoc(_session, "[unknown]" + ext, "[unknown]" + ext, "Public", _session.Current_User_ID, null, null, null, null, _session.Current_User_Login_Name);

                BLDocumentManager mgr = new BLDocumentManager(_session);
                mgr.InsertDocInfo(doc);

                return true;
            }
            else return false;
        }

        private void CheckPropValues(int docId)
        {
            BLDocumentManager mgr = new BLDocumentManager(_session);
            bool doSave = false;


            var doc = mgr.Read_Document_Info_ByID(docId);
            doc.RemoveAllNullPropValues();

            // A null display value for Document_Active means the property is unset, so the
            // document is then marked active and saved.
            string version = doc.GetPropValueDisplayValueBySystemNameAndCategory("Document_Active", PropType.EnumPropertyCategory.DocumentInfo);
            if (version == null)
            {
                doc.Document_Active = true;
                doSave = true;
            }

            if (doSave)
            {
                // Only the DocumentInfo category is saved, and only when a value was changed
                // above.
                Docs.UseCases.DocPropsValuesSaver saver = new Docs.UseCases.DocPropsValuesSaver(_session, doc, PropType.EnumPropertyCategory.DocumentInfo);
                saver.Execute();
            }
        }

        private bool CheckVersionRecord(int docId, string ext)
        {
            BLDocumentManager mgr = new BLDocumentManager(_session);
            DocumentVersionRelationshipService verService = new DocumentVersionRelationshipService();
            TList<DocumentVersionRelationship> version = verService.GetByDocumentId(docId);
            // A document with no version relationship rows gets an initial version built from its
            // id and type text.
            if (version.Count == 0)
            {
                mgr.InsertInitalVersion(docId, ext);
                return true;
            }
            else return false;
        }

        private bool CheckSecurity(int docId)
        {
            BLDocumentManager mgr = new BLDocumentManager(_session);
            BLSecurityManager secMgr = new BLSecurityManager(_session);
            var lst = secMgr.Select_Security_Access_List(docId, SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.DOCUMENT);
            // A null list and an empty list are treated alike: the document gets the default
            // Everyone security entry.
            if (lst == null || lst.Count == 0)
            {
                mgr.InsertEveryoneSecurityForDoc(docId, secMgr);
                return true;
            }
            else return false;
        }

    }
}
