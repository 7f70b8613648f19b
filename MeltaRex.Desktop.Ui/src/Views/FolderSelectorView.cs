using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Asks for a folder of the folder tree; each folder's children are read when it is opened.
    /// </summary>
    public partial class FolderSelectorView : MeltaRexDialogBox
    {
        private readonly DocNode _selectedOnOpen;
        private DocNode _chosen;

        public FolderSelectorView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "FolderSelectorView";
            var folderSelectorArgs = args as FolderSelectorArgs;
            _selectedOnOpen = folderSelectorArgs == null ? null : folderSelectorArgs.SelectedTreeObject as DocNode;
            treeFolders.BeforeExpand += treeFolders_BeforeExpand;
            AddChildNodes(treeFolders.Nodes, null);
        }

        /// <summary>
        /// The folder chosen with OK, once the dialog has closed (Mono clears the tree's selection
        /// then); before that, the tree's selected folder.
        /// </summary>
        public DocNode GetSelectedFolder()
        {
            if (_chosen != null) return _chosen;
            return treeFolders.SelectedNode == null ? null : (DocNode) treeFolders.SelectedNode.Tag;
        }

        /// <summary>
        /// Adds the folders under parent (the top folders when null), each with a placeholder
        /// child so that it can be opened.
        /// </summary>
        private void AddChildNodes(TreeNodeCollection nodes, DocNode parent)
        {
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var folders = manager.Select_Folder_List_Check(ConstsToRefactor.FolderStructureTreeId,
                parent == null ? InvalidValueConsts.InvalidValueInt32 : parent.Node_ID, SecurityAccess.EnumBitAccessMaskNode.View, false);
            if (folders == null) return;
            foreach (var folder in folders)
            {
                var node = nodes.Add(folder.Node_Display_Name);
                node.Tag = folder;
                node.Nodes.Add(string.Empty);
                if (_selectedOnOpen != null && folder.Node_ID == _selectedOnOpen.Node_ID)
                    treeFolders.SelectedNode = node;
            }
        }

        private void treeFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null) return;
            e.Node.Nodes.Clear();
            AddChildNodes(e.Node.Nodes, (DocNode) e.Node.Tag);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _chosen = GetSelectedFolder();
            if (_chosen == null) return;
            DialogResult = DialogResult.OK;
        }
    }
}
