/*
 * Moves every active document that is not already in the node with id PublicNodeId into that node,
 * as a super-administrator task. It gathers all active ids and subtracts those found in the node.
 * It then runs one DocMover per remaining id, each in its own transaction, and steps the optional
 * progress bar after each move. A cancel stops before the next document, and an exception from any
 * move ends the loop. Either way, earlier moves stay committed and the progress bar is closed.
 */
using ZendaRex.Helper.Sql;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.ProgressBar;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeltaRex.Domain.Docs.UseCases.DocMove
{
    public class DocMoverForSuperAdmin_ActiveDocsToPublicNode : IUseCase
    {
        private const int PublicNodeId = 19;
        private string _dateTimeFormat;
        private IUiProgressBar _progressBar;
        private SessionBase _session;


        public DocMoverForSuperAdmin_ActiveDocsToPublicNode(
            DocMoverForSuperAdmin_ActiveDocsToPublicNodeRequest docMoverForSuperAdminActiveDocsToPublicNodeRequest)
        {
            _session = docMoverForSuperAdminActiveDocsToPublicNodeRequest.Session;
            _progressBar = docMoverForSuperAdminActiveDocsToPublicNodeRequest.ProgressBar;
            _dateTimeFormat = docMoverForSuperAdminActiveDocsToPublicNodeRequest.DateTimeFormat;
        }

        public void Execute(IRequest request)
        {
            MoveDocsToPublicNode();
        }

        private void MoveDocsToPublicNode()
        {

            try
            {
                List<int> docIds = GetActiveDocIdsNotInPublicNode();

                ShowLoadingDialog(docIds);
                foreach (var docId in docIds)
                {
                    // Checked before each move, so a cancel leaves the current document untouched
                    // and keeps every earlier move.
                    if (IsProgressBarCancelled())
                    {
                        break;
                    }

                    MoveDocument(PublicNodeId, docId);
                    StepProgressBar(docId);
                }
            }
            finally
            {
                // Runs even when a move throws, so the dialog is not left open.
                CloseProgressBar();
            }
        }

        private void CloseProgressBar()
        {
            if (_progressBar != null) _progressBar.Close();
        }

        private void StepProgressBar(int docId)
        {
            if (_progressBar != null) _progressBar.Step(docId.ToString());
        }

        private bool IsProgressBarCancelled()
        {
            if (_progressBar != null) return _progressBar.Cancelled();
            return false;
        }

        private void ShowLoadingDialog(List<int> docsIds)
        {
            if (_progressBar != null) _progressBar.ShowLoadingDialog(docsIds.Count, "Moving docs to Public");
        }

        private void MoveDocument(int publicNodeId, int docId)
        {
            // Passes replaceSecurity as true, isSecurityEnabled as false and user id 1, so these
            // moves skip the permission check.
            DocMover docMover = new DocMover(_session, publicNodeId, true, docId, false, 1);
            docMover.Execute();
        }

        private List<int> GetActiveDocIdsNotInPublicNode()
        {
            List<int> docIdsInPublic = GetActiveDocIdsInPublicNode();
            List<int> docIdsAll = GetAllActiveDocsIds();
            // This is a set difference done by list lookup. With all = [3, 5, 8] and in-node =
            // [5], the result is [3, 8], kept in the order of the full list. Each Contains call
            // scans the whole in-node list.
            return docIdsAll.Select(val => val).Where(val2 => !docIdsInPublic.Contains(val2)).ToList();
        }

        private List<int> GetAllActiveDocsIds()
        {
            BLDocumentManager docManager = new BLDocumentManager(_session);
            return docManager.Select_Document_Info_Ids_BySearchAnywhere("", null, true, 1, 1,
                                  PropType.PropertyDataTypeEnum.INT, false, SqlEnums.EnumSqlInstalled.SqlServer,
                                  false, false, _dateTimeFormat);
        }

        private List<int> GetActiveDocIdsInPublicNode()
        {
            BLUserManager userManager = new BLUserManager(_session);
            // The in-node ids are read as the user whose login is office, with View access, not as
            // the session's user.
            UserInfo.UserInfo user = userManager.Read_User_Info_ByLogin_FromDb("office");
            BLDocumentManager docManager = new BLDocumentManager(_session);
            return docManager.Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(user.User_ID,
                        PublicNodeId, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.View,
                        1, true, true, 1, 1, PropType.PropertyDataTypeEnum.INT, false);
        }


        public class ProgressEventArgs : EventArgs
        {
            public string Message { get; set; }
        }

   }

}
