/*
 * Tags documents with the names of the folders they are filed in. Browse stores a chosen folder.
 * Copy collects that folder and its sub folders from one tree and, for each folder that has
 * documents, finds or creates a value of the chosen type named after the folder. It then adds that
 * value to each of those documents that lacks it and counts the records added. Documents are read
 * with the Edit mask, while sub folders are listed with the View mask.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Gives every document under a folder, and under its sub folders, the name of the folder it
    /// is filed in as a value of the chosen property type.
    /// </summary>
    public partial class UserControlCopyFolderNamesToIndex : UserControl
    {
        /// <summary>
        /// Null until Browse succeeds, and Copy does nothing while it is null. It is kept between
        /// copies, so Copy can run again on the same folder.
        /// </summary>
        private DocNode _folder;

        public UserControlCopyFolderNamesToIndex()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private void UserControlCopyFolderNamesToIndex_Load(object sender, EventArgs e)
        {
            // This keeps the form designer from reaching the current session.
            if (DesignMode) return;
            cmbType.DisplayMember = "Type_Display_Name";
            cmbType.DataSource = new BLDocumentManager(DesktopContextBase.CurrentSession).SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var selector = new FolderSelectorView(null);
            // If the dialog is cancelled or no folder is chosen, the previous folder and its text
            // stay as they were.
            if (FormManager.OpenFormDialogInCenterOfMainForm(selector) != DialogResult.OK || selector.GetSelectedFolder() == null) return;
            _folder = selector.GetSelectedFolder();
            txtFolder.Text = _folder.Node_Display_Name;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            var type = (PropType)cmbType.SelectedItem;
            if (_folder == null || type == null) return;
            if (MessageManager.Show_Question_YesNo("Add the folder names under " + _folder.Node_Display_Name + " to " + type.Type_Display_Name + "?") == DialogResult.No) return;

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The tree is read once and passed to every query below.
            var tree = manager.Read_Document_Group_Tree_ByID(ConstsToRefactor.FolderStructureTreeId);
            var folders = new List<DocNode> { _folder };
            var subFolders = manager.Select_Document_Group_Node_List_ByNodeID_Recursively(_folder.Node_ID, SecurityAccess.EnumBitAccessMaskDocument.View, tree, true);
            // Dropping the root's own ID keeps it from being processed twice if the recursive
            // result includes it. A null result leaves just the root.
            if (subFolders != null) folders.AddRange(subFolders.FindAll(val => val.Node_ID != _folder.Node_ID));

            var added = 0;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (var folder in folders)
                {
                    var docs = manager.Select_Document_Info_List_ByNodeID_WithIndexes(folder.Node_ID, SecurityAccess.EnumBitAccessMaskDocument.Edit, tree, true);
                    // Folders with no documents are skipped before the lookup, so no value is
                    // created for an empty folder.
                    if (docs == null || docs.Count == 0) continue;
                    // An existing value with the same display name is reused. Two folders both
                    // named "Invoices" therefore share one value, and only the first creates it.
                    var value = manager.Read_Document_Property_Value_ByDisplayName(type.Type_ID, folder.Node_Display_Name, true)
                                ?? manager.InsertPropValue(type, folder.Node_Display_Name);
                    foreach (var doc in docs)
                    {
                        // Documents that already carry the value are skipped. Running the copy
                        // again adds nothing, and the count reports 0.
                        if (doc.PropValueAndTypes.Exists(val => val.Value_ID == value.Value_ID)) continue;
                        manager.Insert_Document_Property_Record(doc.Document_ID, value.Value_ID, value.Value_Display_Name, type.Type_System_Name);
                        added++;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // The count is of property records inserted. If an exception stops the loop, no
            // message is shown, and inserts already made are not undone here.
            MessageManager.Show_Information("Folder names added to " + added + " documents.");
        }
    }
}
