/*
 * Hosts a smart-folder tree control that fills this control, and routes the tree's menu, key and
 * click events to a presenter, the form manager and the copy-paste manager. The base class
 * receives a new SmartFoldersPresenter, and GetSmartFolderPresenter casts it back from
 * GetPresenter. Selection works in two steps: SelectDefaultFolder, a folder click or select-all
 * picks a tree node, and then FolderClick asks the presenter to load that node's contents.
 * Set_Current_Group_NodeID reads a node and its parents and children from the domain layer before
 * selecting it, and does this only in folder view. Most other members forward directly to the tree
 * control.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders
{
    public partial class UcSmartFoldersView : MeltaRexUserControl
    {
        /// <summary>
        /// The tree control that fills this control. It is created in the constructor, so every
        /// member below depends on the constructor having run.
        /// </summary>
        internal UcSmartFolderTreeView userControlFolderTree1;

        public UcSmartFoldersView()
            : base(new SmartFoldersPresenter())
        {
            // InitializeComponent runs first so the designer's size and scaling are set before
            // theming is applied and before the tree is added.
            InitializeComponent();
            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForUc(this);

            // The tree is constructed with this control passed in, then docked to fill the client
            // area.
            userControlFolderTree1 = new UcSmartFolderTreeView(this);
            Controls.Add(userControlFolderTree1);
            userControlFolderTree1.Dock = DockStyle.Fill;
            // Each event the tree raises is wired to a handler below, so the tree only reports
            // actions and this control decides what runs.
            userControlFolderTree1.Add_Folder_Clicked += userControl_FolderTree1_Add_Folder_Clicked;
            userControlFolderTree1.Folder_Property_Clicked += userControl_FolderTree1_Folder_Property_Clicked;
            userControlFolderTree1.Add_Files_Clicked += userControl_FolderTree1_Add_Files_Clicked;
            userControlFolderTree1.Folder_Permissions_Clicked += userControl_FolderTree1_Folder_Permissions_Clicked;
            userControlFolderTree1.Folders_Click += userControl_FolderTree1_Folders_Click;
            userControlFolderTree1.Folder_Default_Clicked += userControl_FolderTree1_Folder_Default_Clicked;
            userControlFolderTree1.TreeDocumentFolders_KeyDown += userControl_FolderTree1_TreeDocumentFolders_KeyDown_1;
            userControlFolderTree1.Cut_Click += userControl_FolderTree1_Cut_Click;
            userControlFolderTree1.Copy_Click += userControl_FolderTree1_Copy_Click;
            userControlFolderTree1.Paste_Click += userControl_FolderTree1_Paste_Click;
            userControlFolderTree1.SelectAllFilesInFolderClicked += userControlSelectAllFilesInFolderClick;
        }

        /// <summary>
        /// Makes this control's presenter the active one in the desktop context.
        /// </summary>
        private void UserControlFolderTree1_MouseClick(object sender, MouseEventArgs e)
        {
            DesktopContext.SetActivePresenter(GetSmartFolderPresenter());
        }

        /// <summary>
        /// Casts the base presenter back to the SmartFoldersPresenter type that the constructor
        /// passes to the base class.
        /// </summary>
        public SmartFoldersPresenter GetSmartFolderPresenter()
        {
            return (SmartFoldersPresenter)GetPresenter();
        }

        private void FormToolWindowDocumentFolders_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In folder structure view, this selects the user's saved default folder. In index view,
        /// it selects the tree's first node. It then loads the selection's contents through
        /// FolderClick without selecting all files. If neither view is checked, no node is selected
        /// before the load.
        /// </summary>
        internal void SelectDefaultFolder()
        {
            if (userControlFolderTree1.radFolderStructureView.Checked)
            {
                // Default_Node is converted with ToString and then TryParse. A value outside the
                // int range fails the parse, and no default folder is selected.
                string value = DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Default_Node.ToString();
                int id;
                // A value equal to the invalid-value marker means no default is set. If the node
                // cannot be read, the current selection is left as it is.
                if (int.TryParse(value, out id) && id != InvalidValueConsts.InvalidValueInt32)
                {
                    BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                    DocNode docGroupNode = blDocumentManager.Read_Document_Group_Node_ByID(id);
                    if (docGroupNode != null)
                    {
                        SetSelectedTreeNode(docGroupNode);
                    }
                }
            }

            else if (userControlFolderTree1.radIndexView.Checked)
            {
                // In index view, the saved default folder is ignored and the tree's first node is
                // used.
                SetSelectedTreeNode(userControlFolderTree1.FirstNode);
            }

            FolderClick(false);
        }

        /// <summary>
        /// A null node falls back to the tree's FolderStructureSelected instead of selecting a
        /// node.
        /// </summary>
        internal void SetSelectedTreeNode(DocNode groupNode)
        {
            if (groupNode != null)
                userControlFolderTree1.SetSelectedTreeNode(groupNode);
            else
                userControlFolderTree1.FolderStructureSelected();
        }

        internal UcSmartFolderTreeView SmartFolderTreeView => userControlFolderTree1;

        internal void Refresh_IndexViewList()
        {
            userControlFolderTree1.SetupCmbPropertyCategory();
        }

        internal void SetSelectedGroupNode(DocNode node)
        {
            userControlFolderTree1.SetSelectedTreeNode(node);
        }

        /// <summary>
        /// Wraps the single node in a list because the tree's selection overload takes a list.
        /// </summary>
        internal void SetSelectedTreeNode(TreeNode treeNode)
        {
            List<TreeNode> treeNodeList = new List<TreeNode>();
            treeNodeList.Add(treeNode);
            userControlFolderTree1.SetSelectedTreeNode(treeNodeList);
        }

        /// <summary>
        /// Returns null unless the presenter reports folder view as selected. Otherwise it reads
        /// the node by id and returns null if it is not found. It then loads the node's parent and
        /// its child nodes with view access for the current user, sorts the children by the user's
        /// sort mode, and selects the node in the tree.
        /// </summary>
        internal DocNode Set_Current_Group_NodeID(long nodeID)
        {
            if (GetSmartFolderPresenter().GetSelectedPropertyTypeId() != ConstsToRefactor.IsFolderViewSelectedId)
                return null;
            BLDocumentManager blDocumentManager =
                new BLDocumentManager(DesktopContextBase.CurrentSession);
            DocNode docNode = blDocumentManager.Read_Document_Group_Node_ByID(nodeID);
            if (docNode == null)
                return null;
            DocGroupNodeApiCall docGroupNodeApiCall = new DocGroupNodeApiCall(DesktopContextBase.CurrentSession);
            docGroupNodeApiCall.ReadParentNode(docNode, (int)DesktopContextBase.CurrentSession.Current_User_ID, SecurityAccess.EnumBitAccessMaskNode.View);
            // Node_Sort_Mode_ID is converted to int and then cast to the enum; no range check is
            // made here.
            DocNode.NodeSortModeEnum nodeSortModeEnum = (DocNode.NodeSortModeEnum)Convert.ToInt32(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Node_Sort_Mode_ID);
            docGroupNodeApiCall.Read_Child_Node_List(docNode, (int)DesktopContextBase.CurrentSession.Current_User_ID, SecurityAccess.EnumBitAccessMaskNode.View
                , nodeSortModeEnum, true);
            SetSelectedGroupNode(docNode);

            return docNode;
        }

        internal void Move_Tree_Node_ByParentGroupNode(DocNode docGroupNode, DocNode parentGroupNode)
        {
            userControlFolderTree1.Move_Tree_Node_ByParentGroupNode(docGroupNode.Node_ID, parentGroupNode.Node_ID);
        }

        internal void Delete_Selection()
        {
            userControlFolderTree1.Delete_Selection();
        }

        internal void Refresh_ViewType_ComboBox()
        {
            userControlFolderTree1.SetupCmbPropertyCategory();
        }

        /// <summary>
        /// Does nothing when no node is selected or the node's tag is not a DocNode. Otherwise it
        /// stores the folder's id as the session's default node and shows a confirmation.
        /// </summary>
        private void userControl_FolderTree1_Folder_Default_Clicked(object sender, EventArgs e)
        {
            if (userControlFolderTree1.Selected_Tree_Node == null) return;
            if (!(userControlFolderTree1.Selected_Tree_Node.Tag is DocNode)) return;
            DocNode docGroupNode = (DocNode)userControlFolderTree1.Selected_Tree_Node.Tag;
            DesktopContextBase.CurrentSession.UserProfileSettings.Default_Node = docGroupNode.Node_ID;
            MessageManager.Show_Information(MessageStrings.Message_Default_Folder_Set);
        }

        private void userControl_FolderTree1_Add_Folder_Clicked(object sender, EventArgs e)
        {
            SmartFoldersPresenter presenter = GetSmartFolderPresenter();
            presenter.Open_Add_Folder(this);
        }

        private void userControl_FolderTree1_Add_Files_Clicked(object sender, EventArgs e)
        {
            FormManager.Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum.Document);
        }

        private void userControl_FolderTree1_Folder_Property_Clicked(object sender, EventArgs e)
        {
            SmartFoldersPresenter presenter = GetSmartFolderPresenter();
            presenter.Open_Edit_Folder(this);
        }

        private void userControl_FolderTree1_Folder_Permissions_Clicked(object sender, EventArgs e)
        {
            OpenFolderPermissions();
        }

        /// <summary>
        /// Passes the tags of every selected node to the permissions form, so the list holds
        /// whatever objects the tree keeps in its tags.
        /// </summary>
        private void OpenFolderPermissions()
        {
            List<object> objList = new List<object>();
            List<TreeNode> treeNodeList = userControlFolderTree1.GetSelectedTreeNodesWithThreadSafety();
            foreach (TreeNode treeNode in treeNodeList)
                objList.Add(treeNode.Tag);
            FormManager.OpenPermissionsForm(objList, false);
        }

        private void Form_ToolWindow_DocumentFolders_Enter(object sender, EventArgs e)
        {
        }

        private void userControl_FolderTree1_Folders_Click(object sender, EventArgs e)
        {
            FolderClick(false);
        }

        /// <summary>
        /// When true, all files are selected after the load; the select-all menu item uses this.
        /// Plain folder clicks and SelectDefaultFolder pass false.
        /// </summary>
        private void FolderClick(bool isSelectAllAfterLoad)
        {
            GetSmartFolderPresenter().DocNodeClick(isSelectAllAfterLoad);
        }

        /// <summary>
        /// Returns null when the selection is null or empty; otherwise returns the first node in
        /// the selected list.
        /// </summary>
        internal TreeNode GetFirstSelectedNode()
        {
            TreeNode firstNode = null;
            List<TreeNode> selectedNodeList = userControlFolderTree1.GetSelectedTreeNodesWithThreadSafety();
            if (selectedNodeList != null && selectedNodeList.Count > 0)
                firstNode = selectedNodeList[0];
            return firstNode;
        }

        /// <summary>
        /// When called from another thread, this re-invokes itself on the tree's UI thread. Invoke
        /// blocks until the focus call has finished.
        /// </summary>
        internal void FocusUserControlFolderTree1WithThreadSafety()
        {
            if (userControlFolderTree1.InvokeRequired)
            {
                userControlFolderTree1.Invoke(new Action(FocusUserControlFolderTree1WithThreadSafety));
            }
            else
            {
                // Check if the control is not already focused
                if (!userControlFolderTree1.Focused)
                {
                    userControlFolderTree1.Focus();
                }
            }
        }

        /// <summary>
        /// Refreshes the add-document form when it is the current property view; otherwise hides
        /// the property view.
        /// </summary>
        internal void UpdateAddDocumentWithSelectedProperties()
        {
            if (FormManager.GetPropertyViewPresenter() is AddDocPresenter)
                FormManager.Refresh_Form_DockContent_AddDocument();
            else
                FormManager.HidePropView();
        }

        /// <summary>
        /// Only nodes whose tag is a PropValue load the property detail. Null nodes, untagged nodes
        /// and folder nodes are ignored.
        /// </summary>
        internal void UpdatePropertyDetailWindow(TreeNode treeNode)
        {
            if (treeNode != null)
                if (treeNode.Tag != null)
                    if (treeNode.Tag is PropValue)
                    {
                        PropValue propValue = (PropValue)treeNode.Tag;
                        FormManager.LoadPropertyDetailByPropertyValue(propValue);
                    }
        }

        /// <summary>
        /// Delete is checked first, whatever modifiers are held. Ctrl+V passes true, and
        /// Ctrl+Shift+V passes false because the argument is the negated Shift state.
        /// </summary>
        private void userControl_FolderTree1_TreeDocumentFolders_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)                           //Delete
                Delete_Selection();
            else if (e.Control && e.KeyCode == Keys.C)              //CTRL+c
                CopyPasteManager.Copy_Objects_FromView();
            else if (e.Control && e.KeyCode == Keys.X)              //CTRL+x
                CopyPasteManager.Cut_Objects_FromView();
            else if (e.Control && e.KeyCode == Keys.V)              //CTRL+v
                CopyPasteManager.Paste_Objects_To_Node(!e.Shift);
        }

        private void userControl_FolderTree1_Copy_Click(object sender, EventArgs e)
        {
            CopyPasteManager.Copy_Objects_FromView();
        }

        private void userControl_FolderTree1_Cut_Click(object sender, EventArgs e)
        {
            CopyPasteManager.Cut_Objects_FromView();
        }

        private void userControl_FolderTree1_Paste_Click(object sender, EventArgs e)
        {
            // Uses the same Shift rule as the keyboard path, but reads Shift from the keyboard
            // listener because a click event carries no key state.
            CopyPasteManager.Paste_Objects_To_Node(!KeyboardListenerManager.ShiftPresssed);
        }

        private void userControlSelectAllFilesInFolderClick(object sender, EventArgs e)
        {
            FolderClick(true);
        }

        /// <summary>
        /// The three export methods forward to the tree, which works on its own current selection.
        /// </summary>
        internal void ExportFileAndRecordVeo()
        {
            userControlFolderTree1.ExportFileAndRecordVeo();
        }

        internal void ExportFileVeo()
        {
            userControlFolderTree1.ExportFileVeo();
        }

        internal void ExportRecordVeo()
        {
            userControlFolderTree1.ExportRecordVeo();
        }

        /// <summary>
        /// Passes the tree's selected node, which may be null.
        /// </summary>
        internal void ChangeFolderIcon()
        {
            CommonFunction.ChangeFolderIcon(userControlFolderTree1.Selected_Tree_Node);
        }
    }
}
