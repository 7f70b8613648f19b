/*
 * Lists the versions of one document as flat nodes in a tree and shows the chosen version in the
 * document view. A caller sets Selected_Document_Info, then calls RefreshVersionView, which
 * fetches the versions through BLDocumentManager and rebuilds the tree. When a node is selected,
 * the AfterSelect handler opens the document view form and asks the SmartDocs presenter to show
 * the Document_ID of that node's version. The tree, its image list and its event wiring are built
 * in the designer part of this class.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.Managers;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Managers.FormManagement;

namespace MeltaRex.Desktop.Ui.Views
{
    public partial class FileVersionHistoryView : MeltaRexToolWindow
    {


        #region *** Fields ***
        /// <summary>
        /// Document whose versions are listed; while it is null, refreshing leaves the tree
        /// unchanged.
        /// </summary>
        Doc _selectedDocumentInfo;
        #endregion



        #region ** constructor **
        /// <summary>
        /// Docks on the left by default.
        /// </summary>
        public FileVersionHistoryView() : base(DockState.DockLeft, null)
		{
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        #endregion



        #region **** Public Properties ****
        /// <summary>
        /// Gets and Sets the _selectedDocumentInfo
        /// </summary>
        public Doc Selected_Document_Info
        {
            get { return _selectedDocumentInfo; }
            set { _selectedDocumentInfo = value; }
        }
        #endregion



        #region *** Public Methods ***

        public void RefreshVersionView()
        {
            Load_TreeNodes();
        }
        #endregion



        #region *** Private events ****

        private void treeFileVersionHistory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The document view form is opened before the presenter is asked to refresh, and focus
            // then goes back to the tree.
            FormManager.Open_Document_View_Form(false);
            Load_Document_View();

            if (!treeFileVersionHistory.Focused)
                treeFileVersionHistory.Focus();
        }

        private void Form_ToolWindow_FileVersionHistory_Enter(object sender, EventArgs e)
        {

        }

        private void Form_ToolWindow_FileVersionHistory_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion



        #region **** Private methods ****

        /// <summary>
        /// Rebuilds the tree in three steps: clear the old nodes, fetch the versions of the
        /// selected document, then add one node per version.
        /// </summary>
        void Load_TreeNodes()
        {
            if (_selectedDocumentInfo == null)
                return;

            //clear the nodes
            // Mono selects the next node while clearing and raises AfterSelect, which would show that
            // version instead of the one selected; Windows raises none.
            treeFileVersionHistory.AfterSelect -= treeFileVersionHistory_AfterSelect;
            treeFileVersionHistory.Nodes.Clear();
            // The handler is attached again at once, so user selections keep opening versions.
            treeFileVersionHistory.AfterSelect += treeFileVersionHistory_AfterSelect;

            //*** Select the document version relationship

            List<DocVersion> lstDocVersionRelationship = new List<DocVersion>();

            BLDocumentManager docMgr = new BLDocumentManager(Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            lstDocVersionRelationship = docMgr.SelectDocumentVersionRelationshipListByID(_selectedDocumentInfo.Document_ID);

            //If there is not any document return
            if (!(lstDocVersionRelationship.Count > 0))
                return;

            // If no entry is its own parent, the tree is left empty. The entry found is used only
            // as this check.
            DocVersion LstFirstItem = Get_First_Version_In_List(lstDocVersionRelationship);
            if (LstFirstItem == null)
                return;

            // add a node for each version
            foreach (var item in lstDocVersionRelationship)
            {
                // Null entries in the list get no node.
                if (item == null)
                    continue;

                TreeNode node = new TreeNode(item.Document_Version.ToString());
                node.ImageKey = "default";
                // Load_Document_View reads the DocVersion back from the node's Tag.
                node.Tag = item;

                treeFileVersionHistory.Nodes.Add(node);
            }
        }



        /// <summary>
        /// Returns the first entry whose Document_ID equals its Parent_Document_ID, or null if
        /// there is none. For example, with entries (7, parent 5) and (5, parent 5), it returns the
        /// second.
        /// </summary>
        DocVersion Get_First_Version_In_List(List<DocVersion> lstDocVersionRelationship)
        {
            foreach (var item in lstDocVersionRelationship)
                if (item.Document_ID == item.Parent_Document_ID)
                    return item;

            return null;
        }

        





        void Load_Document_View()
        {
            if (treeFileVersionHistory.SelectedNode == null)
                return;

            // Nodes whose Tag is not a DocVersion do nothing.
            if (!(treeFileVersionHistory.SelectedNode.Tag is DocVersion))
                return;

            var selectedVersion = (DocVersion)treeFileVersionHistory.SelectedNode.Tag;

            var _presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            // If GetPresenter returns null, the document view is not refreshed.
            _presenter?.Refresh_View_ByDocumentID(selectedVersion.Document_ID);
        }

        #endregion
        


    }
}
