/*
 * Restores documents from a recycler node, using one transaction per document id. For each id it
 * loads the document's group nodes and finds the node whose system name ends with " Recycler". It
 * unlinks every version from that node and, if the node the document sat in before is inactive,
 * relinks the version to the user's documents node instead. Each version is then reactivated,
 * saved through DocPropsAndInfoSaver and given refreshed view access. An optional progress dialog
 * steps once per document and can cancel between documents, and messages report the outcome
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.ProgressBar;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.Docs.UseCases
{
    public class DocRecoverer
    {
        private readonly List<int> _docIds;
        private SessionBase _session;

        public DocRecoverer(SessionBase session, List<int> docIds)
        {
            _session = session;
            _docIds = docIds;
        }

        public void Execute()
        {
            bool movedFilesToDefaultLocation = false;

            // The null-conditional allows a missing UI controller, and pb is then used only
            // through null-conditionals.
            IUiProgressBar pb = _session.UiController?.CreateLoadingDialog();
            pb?.ShowLoadingDialog(_docIds.Count, "Recovering files..");

            try
            {
                foreach (int docId in _docIds)
                {
                    // The document manager lookups take long ids, so each int id is widened here.
                    long docIdLong = docId;

                    // The transaction and managers are created per document, so a failure rolls
                    // back only the current document, while documents committed earlier stay
                    // restored.
                    var transaction = new Transaction(_session);
                    var blSecurityManager = new BLSecurityManager(transaction);
                    var blDocManager = new BLDocumentManager(transaction);
                    transaction.Start_Transaction();
                    try
                    {

                    pb?.Step(string.Empty);
                    List<DocNode> nodeList = blDocManager.Select_Document_Group_Node_List_ByDocumentID(docIdLong);

                    // Documents with no recycler node are not in the recycle bin and are skipped.
                    DocNode recyclerNode = nodeList.Find(val => val.Node_System_Name.EndsWith(" Recycler"));
                    if (recyclerNode == null)
                    {
                        // The started transaction is committed before moving on.
                        transaction.Commit_Transaction();
                        continue;
                    }

                    // The first node that is not a recycler is taken as the previous location. If
                    // every node is a recycler, the last node in the list is used; the list cannot
                    // be empty here because a recycler node was found.
                    DocNode nodeBeforeRecycler = nodeList.Find(val => val.Node_System_Name.EndsWith(" Recycler") == false);
                    if (nodeBeforeRecycler == null)
                        nodeBeforeRecycler = nodeList.Last();

                    List<DocVersion> versions = blDocManager.SelectDocumentVersionRelationshipListByID(docIdLong);
                    foreach (DocVersion docVersion in versions)
                    {
                        blDocManager.Delete_Document_Group_Node_Document_Record(docVersion.Document_ID, recyclerNode.Node_ID, false);
                        // When the previous location is inactive, the version is unlinked from it
                        // too and filed under the session user's documents node. The flag is set
                        // so that a notice about the move is shown after the loop.
                        if (nodeBeforeRecycler == null || nodeBeforeRecycler.Node_Active == false)
                        {
                            movedFilesToDefaultLocation = true;
                            blDocManager.Delete_Document_Group_Node_Document_Record(docVersion.Document_ID, nodeBeforeRecycler.Node_ID, false);
                            int userDocumentsNodeId = _session.User_Documents_Node.Node_ID;
                            blDocManager.Insert_Document_Group_Node_Document_Record(userDocumentsNodeId, docVersion.Document_ID, "");
                        }

                        Doc doc = blDocManager.Read_Document_Info_ByID(docVersion.Document_ID);
                        doc.Document_Active = true;
                        // Document_Active was set to true just before this, so saving through
                        // DocPropsAndInfoSaver with the session's file description prop types
                        // persists the reactivated state.
                        var docPropsAndInfoSaver = new DocPropsAndInfoSaver(_session, doc, true, false, _session.File_Description_PropTypes);
                        docPropsAndInfoSaver.Execute();
                        blSecurityManager.Update_User_View_Access_To_Document_Info_ByDocumentID(doc.Document_ID);
                    }
                    }
                    catch
                    {
                        // Rolls back only this document's changes and rethrows, so the finally
                        // block still closes the dialog and neither message is shown.
                        transaction.RollBackTransaction();
                        throw;
                    }

                    transaction.Commit_Transaction();
                    // Cancel is checked only after the commit, so the document in progress is
                    // always completed before the loop stops.
                    if (pb?.Cancelled() == true)
                    {
                        break;
                    }
                }
            }
            finally
            {
                pb?.Close();
            }

            // Both messages are shown whenever the loop ends without an exception, which includes
            // a cancelled run.
            if (movedFilesToDefaultLocation)
                _session.UiController?.ShowMessage(MessageStrings.Message_Files_Shifted_To_Default_Folder);

            _session.UiController?.ShowMessage(MessageStrings.Message_Files_Restored_Succesfully);
        }
    }
}
