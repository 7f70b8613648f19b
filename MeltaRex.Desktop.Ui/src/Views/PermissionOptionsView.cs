/*
 * Dialog that saves pending permission edits for one folder node in one of three ways, each picked
 * by a button. The caller fills Node_ID and the edit lists before showing it. Each click handler
 * opens a progress dialog, runs domain use cases with the current session and user, reports
 * success, sets DialogResult to Yes and closes. The subdirectory check box makes every handler use
 * the use case variants whose names end in AlsoApplyToSubNodes. The progress dialog is closed in a
 * finally block whether the work finishes, is cancelled or throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Context;

using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SecurityAccess.UseCases;

namespace MeltaRex.Desktop.Ui.Views
{
    public partial class PermissionOptionsView : MeltaRexDialogBox
    {
        /// <summary>
        /// Pending edits supplied by the caller. The documents handler reads Add_List, Delete_List
        /// and Change_List, and a null list there counts as having no items.
        /// </summary>
        internal List<SecurityAccess> Add_List { set; get; }
        internal List<SecurityAccess> Delete_List { set; get; }
        internal List<SecurityAccess> Save_List { set; get; }
        internal List<Changed_Item> Change_List { set; get; }
        /// <summary>
        /// Folder node that every use case acts on; the bit-saver use cases receive it cast to
        /// short.
        /// </summary>
        internal int Node_ID { set; get; }

        /// <summary>
        /// The theme is applied after InitializeComponent so that the designer-created controls
        /// already exist when it runs.
        /// </summary>
        public PermissionOptionsView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        #region Form Event Handlers
        /// <summary>
        /// Replays the pending edits one item at a time against the folder's documents: deletions
        /// first, then additions, then single-bit changes, each as its own use case call. For
        /// example, two deletions and one change run three use cases, and the success message
        /// appears only after the last one.
        /// </summary>
        private void btnSaveChangesToNodeAndDocuments_Click(object sender, EventArgs e)
        {
            UiProgressBar uiProgressBar = new UiProgressBar();

            uiProgressBar.ShowLoadingDialog(null, "Saving child object(s) permissions...");

            try
            {
                // Sum of the three list sizes, with null lists counted as zero; for example, 2
                // adds, 0 changes and a null delete list give 2.
                int total = (Add_List == null ? 0 : Add_List.Count) + (Change_List == null ? 0 : Change_List.Count) + (Delete_List == null ? 0 : Delete_List.Count);
                // Passed unchanged to every use case created in this handler.
                long requester_Access_Mask = 7;
                short current_User_ID = DesktopContextBase.CurrentSession.Current_User_ID;
                long _ItemsChanged = 0;

                if (Delete_List != null)
                {
                    foreach (var item in Delete_List)
                    {
                        // With the box unchecked, only the item on this node's documents is
                        // handled; with it checked, the AlsoApplyToSubNodes variant is used for
                        // the item.
                        if (!chkApplyToSubDirectories.Checked)
                        {
                            var useCaseDelete = new SecurityDocAccessDeleter(DesktopContextBase.CurrentSession, item, Node_ID, current_User_ID, requester_Access_Mask);
                            useCaseDelete.Execute();
                            _ItemsChanged = useCaseDelete.ItemsChanged;
                        }
                        else
                        {
                            var useCaseDelete = new SecurityDocAndNodeAccessDeleter_AlsoApplyToSubNodes(DesktopContextBase.CurrentSession, item, Node_ID, current_User_ID, requester_Access_Mask);
                            useCaseDelete.Execute();
                            _ItemsChanged = useCaseDelete.ItemsChanged;
                        }

                        // Cancellation is polled between items, so the item in progress always
                        // completes. Returning here skips the success message and leaves
                        // DialogResult unset, and the finally block still closes the progress
                        // dialog.
                        if (uiProgressBar.Cancelled)
                            return;
                    }
                }


                if (Add_List != null)
                {
                    foreach (var item in Add_List)
                    {
                        if (!chkApplyToSubDirectories.Checked)
                        {
                            var useCaseAdd = new SecurityDocAccessInserter(DesktopContextBase.CurrentSession, item, Node_ID, current_User_ID, requester_Access_Mask);
                            useCaseAdd.Execute();
                            _ItemsChanged = useCaseAdd.ItemsChanged;
                        }
                        else
                        {
                            var useCaseAdd = new SecurityDocAndNodeAccessInserter_AlsoApplyToSubNodes(DesktopContextBase.CurrentSession, item, Node_ID, current_User_ID, requester_Access_Mask);
                            useCaseAdd.Execute();
                            _ItemsChanged = useCaseAdd.ItemsChanged;
                        }

                        if (uiProgressBar.Cancelled)
                        {
                            uiProgressBar.Close();
                            return;
                        }
                    }
                }


                if (Change_List != null)
                {
                    foreach (var item in Change_List)
                    {
                        if (!chkApplyToSubDirectories.Checked)
                        {
                            // Each change names one access bit, the entity and entity type it
                            // belongs to, and the new value, rather than a whole SecurityAccess
                            // record.
                            var usecaseChange = new SecurityDocAccessBitSaver(DesktopContextBase.CurrentSession, (int)item.Bit, item.Entity_ID, item.Entity_Type, item.Value, (short)Node_ID, current_User_ID, requester_Access_Mask);
                            usecaseChange.Execute();
                            _ItemsChanged = usecaseChange.ItemsChanged;
                        }
                        else
                        {
                            var usecaseChange = new SecurityDocAndNodeAccessBitSaver_AlsoApplyToSubNodes(DesktopContextBase.CurrentSession, (int)item.Bit, item.Entity_ID, item.Entity_Type, item.Value, (short)Node_ID, current_User_ID, requester_Access_Mask);
                            usecaseChange.Execute();
                            _ItemsChanged = usecaseChange.ItemsChanged;
                        }

                        if (uiProgressBar != null)
                        {
                            if (uiProgressBar.Cancelled)
                            {
                                uiProgressBar.Close();
                                return;
                            }
                        }
                    }
                }


                // Reached only when no loop returned early on cancellation.
                MessageManager.Show_Information(MessageStrings.Message_Security_Updated);
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            finally
            {
                if (uiProgressBar != null)
                    uiProgressBar.Close();
            }
        }

        /// <summary>
        /// Replaces permissions through the copier use case instead of replaying edits. The copier
        /// takes only Node_ID, so the edit lists are not read here.
        /// </summary>
        private void btnSaveChangesToNodeAndOverrideDocuments_Click(object sender, EventArgs e)
        {
            UiProgressBar uiProgressBar = new UiProgressBar();

            uiProgressBar.ShowLoadingDialog(null, "Saving child object(s) permissions...");

            try
            {
                int total = (Add_List == null ? 0 : Add_List.Count) + (Change_List == null ? 0 : Change_List.Count) + (Delete_List == null ? 0 : Delete_List.Count);
                long requester_Access_Mask = 7;
                short current_User_ID = DesktopContextBase.CurrentSession.Current_User_ID;
                long _ItemsChanged = 0;


                if (!chkApplyToSubDirectories.Checked)
                {
                    var useCaseCopy = new SecurityDocAndNodeAccessCopier(DesktopContextBase.CurrentSession, Node_ID, current_User_ID, requester_Access_Mask);
                    useCaseCopy.Execute();
                    _ItemsChanged = useCaseCopy.ItemsChanged;
                }
                else
                {
                    var useCaseCopy = new SecurityDocAndNodeAccessCopier_AlsoApplyToSubNodes(DesktopContextBase.CurrentSession, Node_ID, current_User_ID, requester_Access_Mask);
                    useCaseCopy.Execute();
                    _ItemsChanged = useCaseCopy.ItemsChanged;
                }

                MessageManager.Show_Information(MessageStrings.Message_Security_Updated);
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            finally
            {
                uiProgressBar.Close();
            }
        }

        /// <summary>
        /// Saves no individual edits. With the box unchecked it only reports success and closes.
        /// With it checked it first runs the node copier variant that also applies to sub-nodes.
        /// </summary>
        private void btnSaveChangesToNode_Click(object sender, EventArgs e)
        {
            UiProgressBar uiProgressBar = new UiProgressBar();

            uiProgressBar.ShowLoadingDialog(null, "Saving child object(s) permissions...");

            try
            {
                long requester_Access_Mask = 7;
                short current_User_ID = DesktopContextBase.CurrentSession.Current_User_ID;
                long _ItemsChanged = 0;


                if (chkApplyToSubDirectories.Checked)
                {
                    var useCaseCopy = new SecurityNodeAccessCopier_AlsoApplyToSubNodes(DesktopContextBase.CurrentSession, Node_ID, current_User_ID, requester_Access_Mask);
                    useCaseCopy.Execute();
                    _ItemsChanged = useCaseCopy.ItemsChanged;
                }

                MessageManager.Show_Information(MessageStrings.Message_Security_Updated);
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            finally
            {
                uiProgressBar.Close();
            }

        }
        #endregion

        #region Overrides
        #endregion
    }
}
