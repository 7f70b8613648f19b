/*
 * Hosts the folder and smart-folder trees that _treeViewManager owns, together with a view picker,
 * category and type combos, a name-filter toolbar and a context menu. LoadControl must run once
 * before the trees are used: it creates the trees, wires their events, sets up the filter timer
 * and Send To menu, and loads the saved view. LoadNodesByParentTreeNode loads nodes for every
 * view; CurrentPropertyTypeId decides whether it reads folders or asks the manager for property
 * values. The flags _loading, _loadingSetupControl, _settingTreeNode and _keyIsDown stop handlers
 * from reloading while code changes controls or selection. Most user actions are raised as events
 * for the owner or passed to FormManager, CommonFunction or presenters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.Enums;
using ZendaRex.Helper.List;
using ZendaRex.Helper.UnManagedCode;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.DragDrop;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocGroupTrees;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Nodes;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.Managers.Vers;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders
{
    public partial class UcSmartFolderTreeView : MeltaRexUserControl
    {
        #region Events

        /// <summary>
        /// Raised by the New &gt; Folder menu handler with the menu item's sender and args; the
        /// owner creates the folder.
        /// </summary>
        public event EventHandler Add_Folder_Clicked;
        public event EventHandler Folder_Property_Clicked;
        public event EventHandler Add_Files_Clicked;
        public event EventHandler Folder_Permissions_Clicked;
        public event EventHandler Set_Owner_Clicked;
        /// <summary>
        /// Raised after a mouse selection, on key release, from Refresh and Open smart view, after
        /// a drop's files are added, and after the recycler is emptied.
        /// </summary>
        public event EventHandler Folders_Click;
        public event EventHandler Folder_Selected;
        public event EventHandler Folder_Default_Clicked;
        /// <summary>
        /// Despite its name, this is raised from treeDocumentFolders_KeyUp, after Folders_Click,
        /// with the key-up arguments.
        /// </summary>
        public event KeyEventHandler TreeDocumentFolders_KeyDown;
        public event EventHandler Cut_Click;
        public event EventHandler Copy_Click;
        public event EventHandler Paste_Click;
        public event EventHandler SelectAllFilesInFolderClicked;
        /// <summary>
        /// Raised after switching view or property type; SetupFolderView and
        /// cmbPropertyTypeSelectedIndexChanged raise it with a null sender.
        /// </summary>
        public event EventHandler IndexViewChange;

        #endregion

        #region Local Fields
        
        #region Declarations

        /// <summary>
        /// Debounces the name filter: each keystroke restarts it, and LoadControl sets a 500 ms
        /// interval. Typing three letters within that window gives one filter call, 500 ms after
        /// the last one.
        /// </summary>
        private Timer _folderFilterTimer = new Timer();
        /// <summary>
        /// Copied from LoadControl and passed to every load, so a load registers a "Loading
        /// Folders" status entry that CancelRunningAllFolderOperations can cancel.
        /// </summary>
        private bool _useStatus = true;
        /// <summary>
        /// Owning view; it supplies the presenter that MouseDown activates and that receives
        /// category changes.
        /// </summary>
        private UcSmartFoldersView _ucSmartFoldersView;
        /// <summary>
        /// Node currently painted with the drag highlight; Reset_Hover_View repaints it white on
        /// black text and clears this field.
        /// </summary>
        private TreeNode _hoverNode;
        /// <summary>
        /// True for the whole of LoadControl; radio and type-combo handlers return early while it
        /// is set, so programmatic changes do not start extra loads.
        /// </summary>
        private bool _loadingSetupControl;
        /// <summary>
        /// Owns all tree controls; nearly every read or change of nodes and selection goes through
        /// it instead of the event sender.
        /// </summary>
        internal TreeViewManager _treeViewManager = new TreeViewManager();
        /// <summary>
        /// Filled only by the "Add to custom property view" handler; adding the same type twice
        /// stores it twice.
        /// </summary>
        private List<PropType> _customViewTypeList = new List<PropType>();

        /// <summary>
        /// Get_Selected_Child_Nodes returns this same list instance, not a copy.
        /// </summary>
        private List<DocNode> _selectedChildNodes = new List<DocNode>();
        /// <summary>
        /// Set while code selects or expands nodes so treeDocumentFolders_AfterExpand does not
        /// reload children; also passed by ref to the manager's text filter.
        /// </summary>
        private bool _settingTreeNode = false;
        /// <summary>
        /// Set only while the category combo is bound in LoadData, so type-combo and radio handlers
        /// reached from that binding return early.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// True from KeyDown until KeyUp or MouseDown; AfterSelect ignores selections made while it
        /// is set.
        /// </summary>
        private bool _keyIsDown = false;

        #endregion

        #region Ctor

        /// <summary>
        /// InitializeComponent builds the static controls and the theme is applied afterwards; the
        /// trees themselves are not created until LoadControl.
        /// </summary>
        public UcSmartFolderTreeView(UcSmartFoldersView ucSmartFoldersView)
        {
            InitializeComponent();
            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForUc(this);
            _ucSmartFoldersView = ucSmartFoldersView;
        }

        #endregion

        #endregion

        #region Methods

        #region Public

        public event EventHandler Click;

        /// <summary>
        /// Cancels both running status operations by name; "Loading Folders" is the name
        /// LoadNodesByParentTreeNode registers, so a load in progress sees Cancelled and
        /// AddFolderNodeListToTree stops adding nodes. Called before each new load, drop, expand
        /// and selection.
        /// </summary>
        internal void CancelRunningAllFolderOperations()
        {
            FormManager.CancelUserControlStatusFromFormDockControlStatus("Loading Folders");
            FormManager.CancelUserControlStatusFromFormDockControlStatus("Loading Documents");
        }

        /// <summary>
        /// Carries a tree id in a public field for folder-click notifications.
        /// </summary>
        public class FolderClickEventArgs : EventArgs
        {
            public int treeID;
            public FolderClickEventArgs(int treeID)
            {
                this.treeID = treeID;
            }
        }

        /// <summary>
        /// Returns an array the same length as tree.Nodes with one clone per top-level node, in
        /// order; an empty tree gives an empty array.
        /// </summary>
        public static TreeNode[] CloneNodes(TreeView tree)
        {
            var nodes = new TreeNode[tree.Nodes.Count];

            for (var i = 0; i < tree.Nodes.Count; i++)
                nodes[i] = tree.Nodes[i].Clone() as TreeNode;

            return nodes;
        }
        
        /// <summary>
        /// Passes _settingTreeNode by ref so the manager can set and clear the flag while it
        /// rebuilds the filtered tree.
        /// </summary>
        private void FilterFolders(string filterText)
        {
            _treeViewManager.FilterFoldersByText(filterText, ref _settingTreeNode);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Stop then Start restarts the countdown, so only a pause in typing lets the timer tick.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
        {
            _folderFilterTimer.Stop();
            _folderFilterTimer.Start();
        }
        /// <summary>
        /// Stops first so each pause filters once, then filters with the text box contents as they
        /// are at tick time.
        /// </summary>
        private void _folderFilterTimer_Tick(object sender, EventArgs e)
        {
            Debug.WriteLine("FILTER");
            _folderFilterTimer.Stop();
            FilterFolders(toolStripTxtNameFilter.Text);
        }
        /// <summary>
        /// Has no body; a click on the filter box only gets the default text box behaviour.
        /// </summary>
        private void toolStripTxtNameFilter_Click(object sender, EventArgs e)
        {
        }
        private void selectAllFilesInFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectAllFilesInFolderClicked != null)
                SelectAllFilesInFolderClicked(sender, e);
        }
        /// <summary>
        /// Disables the button for the duration of the refresh so it cannot be clicked again
        /// meanwhile; the finally block re-enables it and restores the cursor even if the refresh
        /// throws.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            try
            {
                ((ToolStripButton)sender).Enabled = false;
                Cursor = Cursors.WaitCursor;
                FormManager.RefreshFolderView(false);
            }
            finally
            {
                ((ToolStripButton)sender).Enabled = true;
                Cursor = Cursors.Default;
            }
        }
        private void exportToVEOsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportFileVeo();
        }

        /// <summary>
        /// Exports the selected node's Tag as a VEO; does nothing without a selection. The three
        /// export methods differ only in the VeoTypeEnum passed.
        /// </summary>
        internal void ExportFileVeo()
        {
            var selectedNode = _treeViewManager.GetSelectedNode();
            if (selectedNode == null)
                return;

            var itemList = new List<object> { selectedNode.Tag };
            SaveFileOut.SaveVeoFileListOut(itemList, false, VersManager.VeoTypeEnum.FileOnly);
        }
        private void exportToFileVEOAndRecordVEOsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportFileAndRecordVeo();
        }
        /// <summary>
        /// Same as ExportFileVeo but requests the file VEO together with its record VEOs.
        /// </summary>
        internal void ExportFileAndRecordVeo()
        {
            var selectedNode = _treeViewManager.GetSelectedNode();
            if (selectedNode == null)
                return;

            var itemList = new List<object> { selectedNode.Tag };
            SaveFileOut.SaveVeoFileListOut(itemList, false, VersManager.VeoTypeEnum.FileAndRecords);
        }

        private void exportRecordVEOsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportRecordVeo();
        }

        /// <summary>
        /// Same as ExportFileVeo but requests record VEOs only.
        /// </summary>
        internal void ExportRecordVeo()
        {
            var selectedNode = _treeViewManager.GetSelectedNode();
            if (selectedNode == null)
                return;

            var itemList = new List<object> { selectedNode.Tag };
            SaveFileOut.SaveVeoFileListOut(itemList, false, VersManager.VeoTypeEnum.RecordsOnly);
        }

        /// <summary>
        /// Builds the document id list for the selection: a folder is queried by node id with the
        /// Edit access mask and fixed arguments, a property value by its value id. The selection
        /// must exist and its Tag must be a DocNode or PropValue, since GetSelectedCacheItem is
        /// read without a null check.
        /// </summary>
        private List<int> GetDocumentIdListOfSelectedTreeNode()
        {
            var bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var cacheObject = GetSelectedCacheItem();
            // Starts empty so any other cache item type returns an empty list.
            var docInfoIdList = new List<int>();
            if (cacheObject.CacheItemType == CacheItemStructEnum.Folder)
                docInfoIdList = bLDocumentManager.Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(
                    DesktopContextBase.CurrentSession.Current_User_ID,
                    cacheObject.Id , SecurityAccess.EnumBitAccessMaskDocument.Edit, 1, true,
                    false, 1, 1, PropType.PropertyDataTypeEnum.TEXT,false);
            else if (cacheObject.CacheItemType == CacheItemStructEnum.PropValue)
                docInfoIdList =
                    bLDocumentManager.Select_Document_Info_IDs_List_ByPropertyValueId(cacheObject.Id);

            return docInfoIdList;
        }

        /// <summary>
        /// Saves the selection's documents out, passing false for both flags of SaveFileListOut.
        /// </summary>
        internal void SaveDocumentOut()
        {
            var docInfoIdList = GetDocumentIdListOfSelectedTreeNode();
            SaveFileOut.SaveFileListOut(docInfoIdList, false, false);
        }

        /// <summary>
        /// Same document list as SaveDocumentOut, but passes true for both flags.
        /// </summary>
        internal void SaveDocumentOutWithXml()
        {
            var docInfoIdList = GetDocumentIdListOfSelectedTreeNode();
            SaveFileOut.SaveFileListOut(docInfoIdList, true, true );
        }

        /// <summary>
        /// Sends the selected folder or value itself, not its document ids, to the mail Send To
        /// entry; the id list is used only to count files for the confirmation question.
        /// </summary>
        internal void EmailDocument()
        {
            var docInfoIdList = GetDocumentIdListOfSelectedTreeNode();
           
            var cacheObject = GetSelectedCacheItem();
            var cacheList = new List<CacheObject> {cacheObject};
            // The mail shortcut path is the SendTo folder plus the "Mail Recipient.MAPIMail"
            // entry; nothing is sent when the folder or that file is missing.
            var sendTo = Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + "\\Mail Recipient.MAPIMail";
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.SendTo)))
                return;


            if (File.Exists(sendTo))
            {
                // Asks only above the configured limit: with a limit of 20, sending 25 files
                // prompts, and answering No aborts.
                if (docInfoIdList.Count > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
                      if (MessageManager.Show_Question_YesNo("You are sending " + docInfoIdList.Count + " files. Do you wish to continue?") == DialogResult.No) 
                          return;

                CommonFunction.SendTo_Process_Objects(sendTo, cacheList);
            }
        }

        /// <summary>
        /// Sends the selection to any Send To target; a null, empty or blank file name returns
        /// without action.
        /// </summary>
        internal void SendDocumentTo(string sendToFilename)
        {
            if (string.IsNullOrWhiteSpace(sendToFilename)) return;
            var cacheObject = GetSelectedCacheItem();
            var cacheList = new List<CacheObject> { cacheObject };
            CommonFunction.SendTo_Process_Objects(sendToFilename, cacheList);
        }

        /// <summary>
        /// Prints every document of the selected folder or value using the "print" verb.
        /// </summary>
        internal void PrintDocument()
        {
            var docInfoIdList = GetDocumentIdListOfSelectedTreeNode();
            PrintManager.PrintFiles(docInfoIdList, "print", false, false);
        }

        /// <summary>
        /// Opens the audit history: a folder uses the Document log type with its node id, a value
        /// uses the PropertyValue type with its value id.
        /// </summary>
        internal void OpenHistory()
        {
            var cacheObj = GetSelectedCacheItem();
            if (cacheObj.CacheItemType == CacheItemStructEnum.Folder)
                FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.Document, cacheObj.Id);
            else if (cacheObj.CacheItemType == CacheItemStructEnum.PropValue)
                FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.PropertyValue, cacheObj.Id);
        }

        /// <summary>
        /// Moves to the next sibling at the same level; it does not step into children or up to the
        /// parent.
        /// </summary>
        internal void NextObject()
        {
            _treeViewManager.GetTreePropValues().SelectNode(Selected_Tree_Node.NextNode);
        }

        /// <summary>
        /// Moves to the previous sibling at the same level.
        /// </summary>
        internal void PreviousObject()
        {
            _treeViewManager.GetTreePropValues().SelectNode(Selected_Tree_Node.PrevNode);
        }

        /// <summary>
        /// Copies the folder's display name or the value's display name; other selection types copy
        /// nothing.
        /// </summary>
        internal void CopyObjectText()
        {
            var item = GetSelectedCacheItem();
            if (item.CacheItemType == CacheItemStructEnum.Folder)
            {
                var node = (DocNode)item.Tag;
                CopyToClipboard(node.Node_Display_Name);
            }
            else if (item.CacheItemType == CacheItemStructEnum.PropValue)
            {
                var value = (PropValue)item.Tag;
                CopyToClipboard(value.Value_Display_Name);
            }
        }

        /// <summary>
        /// Copies the numeric node id or value id as text.
        /// </summary>
        internal void CopyObjectId()
        {
            var item = GetSelectedCacheItem();
            if (item.CacheItemType == CacheItemStructEnum.Folder)
            {
                var node = (DocNode)item.Tag;
                CopyToClipboard(node.Node_ID.ToString());
            }
            else if (item.CacheItemType == CacheItemStructEnum.PropValue)
            {
                var value = (PropValue)item.Tag;
                CopyToClipboard(value.Value_ID.ToString());
            }
        }

        /// <summary>
        /// A null string returns without touching the clipboard.
        /// </summary>
        private void CopyToClipboard(string links)
        {
            if (links == null) return;
            Clipboard.SetText(links);
        }

        /// <summary>
        /// Passes the selected TreeNode itself so the icon change can update that node.
        /// </summary>
        private void changeFolderIocnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonFunction.ChangeFolderIcon(Selected_Tree_Node);
        }

        /// <summary>
        /// Opens the document view first, then raises Folders_Click so the list refresh runs once
        /// that view exists.
        /// </summary>
        private void openDocumentViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.Open_Document_View_Form(false);
            Folders_Click.Invoke(sender, e);
        }

        /// <summary>
        /// Only raises Folders_Click; the tree itself is not reloaded.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Folders_Click.Invoke(sender, e);
        }

        /// <summary>
        /// Only property value nodes open the details window; any other selection returns.
        /// </summary>
        private void openPropertyDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Selected_Tree_Node == null || Selected_Tree_Node.Tag == null ||
               Selected_Tree_Node.Tag is PropValue == false) return;

            FormManager.OpenFormToolWindowPropertyDetails((PropValue)Selected_Tree_Node.Tag);
        }

        /// <summary>
        /// Asks the manager for the property list of the selected node's Tag read as a CacheObject,
        /// which is null when the Tag is another type.
        /// </summary>
        internal List<PropValueAndType> GetIndexListToAddFromIndexView(CacheObject selectedNode)
        {
           return _treeViewManager.GetSelectedPropertyList(Selected_Tree_Node.Tag as CacheObject);
        }

        /// <summary>
        /// Passes a single value and its type to the manager to build the list.
        /// </summary>
        internal List<PropValueAndType> GetIndexListToAddFromIndexView(PropValueAndType selectedPropValue)
        {
            return _treeViewManager.GetSelectedPropertyList(selectedPropValue);
        }

        /// <summary>
        /// Builds the property values a drop or add on this node should assign: null returns an
        /// empty list, a CacheObject Tag goes to the manager, and a PropValue node collects itself
        /// and each PropValue ancestor. For Year 2020 under Client Acme the result is [2020, Acme],
        /// nearest first.
        /// </summary>
        internal List<PropValueAndType> GetIndexListToAddFromIndexView(TreeNode selectedNode)
        {
            var selectedNodeFolderNodeList = new List<PropValueAndType>();

            if (selectedNode == null) return selectedNodeFolderNodeList;

            if (selectedNode.Tag is CacheObject)
                 return GetIndexListToAddFromIndexView(selectedNode.Tag as CacheObject);
            
            if (selectedNode.Tag is PropValue)
            {
                // Non-PropValue ancestors are stepped over, so only value levels contribute.
                var currentTreeNodeParent = selectedNode;
                while (currentTreeNodeParent != null)
                {
                    if (!(currentTreeNodeParent.Tag is PropValue))
                    {
                        currentTreeNodeParent = currentTreeNodeParent.Parent;
                        continue;
                    }
                    var container = (PropValue)currentTreeNodeParent.Tag;
                    // Values with the Value_ID -10000 are skipped, and so is a value whose type
                    // cannot be read.
                    if(container != null)
                        if(container.Value_ID != -10000)
                    {
                        var api = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        var type = api.Read_Document_Property_Type_ByID(container.Property_Type_ID);
                        if (type != null)
                        {
                            // Marks each entry as coming from the index view.
                            var propValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession, container, type) { SpecialAddedFromIndexView = true };
                            selectedNodeFolderNodeList.Add(propValueAndType);
                        }
                    }

                    currentTreeNodeParent = currentTreeNodeParent.Parent;
                }
            }
          
            return selectedNodeFolderNodeList;
        }

        /// <summary>
        /// Has no body; Set_ContextView_Buttons hides this item every time the menu opens.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; Set_ContextView_Buttons hides this item every time the menu opens.
        /// </summary>
        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the selected property type to the custom list; the item is only shown for PropType
        /// nodes, and any other Tag is ignored.
        /// </summary>
        private void addToCustomPropertyViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_customViewTypeList == null)
                _customViewTypeList = new List<PropType>();

            var obj = _treeViewManager.GetSelectedNode().Tag;

            if (obj is PropType)
                _customViewTypeList.Add((PropType)obj);
        }

        #region Public

        /// <summary>
        /// Returns the property-values tree bridge from the manager.
        /// </summary>
        internal SmartFoldesTreeViews.ITreeViewBridge GetTreeDocumentFolders()
        {
            return _treeViewManager.GetTreePropValues();
        }
        /// <summary>
        /// Returns the tree the manager uses for filtered results.
        /// </summary>
        internal SmartFoldesTreeViews.ITreeViewBridge GetTreeDocumentFoldersFiltered()
        {
            return _treeViewManager.GetTreeDocumentFoldersFiltered();
        }

        #endregion

        /// <summary>
        /// Builds search criteria for the node through the manager.
        /// </summary>
        internal List<SearchCriteria> GetSearchCriteria(TreeNode treeNode)
        {
            return _treeViewManager.GetSearchCriteria(treeNode);
        }

        /// <summary>
        /// Radio buttons raise CheckedChanged both when checked and when unchecked; acting only on
        /// Checked makes each view switch run once, and load flags block reactions to code changes.
        /// </summary>
        private void radIndexView_CheckedChanged(object sender, EventArgs e)
        {
            if (_loading || _loadingSetupControl) return;
            if (radIndexView.Checked)
            {
                IndexViewSelected();
                if (IndexViewChange != null)
                    IndexViewChange(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as the index radio: only the newly checked button loads the folder view and
        /// raises IndexViewChange.
        /// </summary>
        private void radFolderStructureView_CheckedChanged(object sender, EventArgs e)
        {
            if (_loading || _loadingSetupControl) return;
            if (radFolderStructureView.Checked)
            {
                FolderStructureSelected();
                if (IndexViewChange != null)
                    IndexViewChange(sender, e);
            }
        }

        #region Properties

        /// <summary>
        /// Chooses the load path in LoadNodesByParentTreeNode: IsFolderViewSelectedId loads
        /// folders, any other id loads values of that property type.
        /// </summary>
        internal short CurrentPropertyTypeId { get; set; }

        /// <summary>
        /// Returns null only when the manager is missing; otherwise the manager's first node.
        /// </summary>
        public TreeNode FirstNode
        {
            get
            {
                if (_treeViewManager == null) return null;
                return _treeViewManager.GetFirstNode();
            }
        }

        public TreeNodeCollection GetNodes()
        {
            return _treeViewManager.GetNodes();
        }


        /// <summary>
        /// The attribute only guides the designer; the real state is whether the trees carry a
        /// context menu, which the getter reports.
        /// </summary>
        [DefaultValue(true)]
        public bool EnableContextMenuStrip
        {
            get
            {
                if (_treeViewManager == null) return false;

                return _treeViewManager.GetContextMenuStrip() != null;
            }
            set
            {
                // Applies to every tree at once: true restores this control's menu, false removes
                // menus from all trees.
                if (_treeViewManager == null) return;

                if (value)
                    _treeViewManager.SetAllContextMenuStrips(contextMenuStripTreeView);
                else
                    _treeViewManager.SetAllContextMenuStrips(null);
            }
        }

        /// <summary>
        /// Reads and writes the selection through the manager, so it refers to whichever tree the
        /// manager treats as current.
        /// </summary>
        public TreeNode Selected_Tree_Node
        {
            get
            {
                return _treeViewManager.GetSelectedNode();
            }
            set
            {
                _treeViewManager.SelectNode(value);
            }
        }

        #endregion



        /// <summary>
        /// Initalizes view components.
        /// </summary>
        private void InitalizeTreeViews()
        {
            // The manager must create its trees before they can be added here and wired.
            _treeViewManager.InitalizeAllTrees();

            foreach(var tree in _treeViewManager.GetAllTrees())
            {
                // Each tree's control is added to this control and brought to the front of the
                // z-order above the panels and toolbar.
                var con = tree.GetControl();
                Controls.Add(con);
                con.BringToFront();

                // Every tree gets the same handlers, so the handlers find nodes through
                // _treeViewManager and not through sender.
                tree.CustomAfterLabelEdit += treeDocumentFolders_AfterLabelEdit;
                tree.CustomAfterExpand += treeDocumentFolders_AfterExpand;
                tree.CustomAfterSelect += treeDocumentFolders_AfterSelect;
                tree.CustomDragDrop += treeDocumentFolders_DragDrop;
                tree.CustomDragEnter += treeDocumentFolders_DragEnter;
                tree.CustomDragLeave += treeDocumentFolders_DragLeave;
                tree.CustomDragOver += treeDocumentFolders_DragOver;
                tree.CustomItemDrag += treeDocumentFolders_ItemDrag;
                tree.CustomKeyDown += treeDocumentFolders_KeyDown;
                tree.CustomKeyUp += treeDocumentFolders_KeyUp;
                tree.CustomMouseDown += treeDocumentFolders_MouseDown;

                // Each tree shows the same context menu; its Opening handler sets which items are
                // visible for the selection.
                tree.SetContextMenuStrip(contextMenuStripTreeView);
            }
        }

        /// <summary>
        /// Skipped in design mode because it reads session and profile data. Sets the filter
        /// tooltip from system information, with the settings default as fallback, and restores the
        /// stored menu panel state.
        /// </summary>
        private void UserControl_FolderTree_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                toolStripMenuItemFilter.ToolTipText = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterTooltip, SettingsManager.DefaultIndexViewFilterTooltip);
                ChangeSuperAdminVisibility();

                // A stored true calls CollapseMenuPanel, which shows the view picker; false calls
                // ExpandMenuPanel, which hides it.
                var isSnapped = Convert.ToBoolean(DesktopContextBase.UserProfile.UserProfileSettings.IsSmartFoldersMenuCollapsed);
                if (isSnapped)
                    CollapseMenuPanel();
                else
                    ExpandMenuPanel();
            }
        }

        /// <summary>
        /// Switches on the picker's visibility: when it is shown, ExpandMenuPanel hides it; when it
        /// is hidden, CollapseMenuPanel shows it.
        /// </summary>
        private void ToggleMenuVisiblilty()
        {
            if (pnlPickView.Visible)
                ExpandMenuPanel();
            else
                CollapseMenuPanel();
        }

        private void pnlToggleMenuVisibility_Click(object sender, EventArgs e)
        {
            ToggleMenuVisiblilty();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            ToggleMenuVisiblilty();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            ToggleMenuVisiblilty();
        }

        /// <summary>
        /// Hides the view picker, shows pictureBox2 in place of pictureBox1, and stores false in
        /// the profile; the two images swap so only one is shown.
        /// </summary>
        private void ExpandMenuPanel()
        {
            pnlPickView.Visible = false;
            pictureBox1.Visible = false;
            pictureBox2.Visible = true;
            DesktopContextBase.UserProfile.UserProfileSettings.IsSmartFoldersMenuCollapsed = false;
        }
        /// <summary>
        /// Shows the view picker and pictureBox1, hides pictureBox2, and stores true, which makes
        /// Load restore the picker as shown next time.
        /// </summary>
        private void CollapseMenuPanel()
        {
            pnlPickView.Visible = true;
            pictureBox1.Visible = true;
            pictureBox2.Visible = false;
            DesktopContextBase.UserProfile.UserProfileSettings.IsSmartFoldersMenuCollapsed = true;
        }

        /// <summary>
        /// Caption text comes from the session for the on or off state; the button image is then
        /// set to match.
        /// </summary>
        private void ChangeIndexViewFilterCaption()
        {
            if (toolStripMenuItemFilter.Checked)
                toolStripLabelFilterCaption.Text = DesktopContextBase.CurrentSession.IndexViewFilterOnCaption;
            else
                toolStripLabelFilterCaption.Text = DesktopContextBase.CurrentSession.IndexViewFilterOffCaption;
            SetImageOnBtnIsOnlyIndexesUsedByDocuments();
        }
        /// <summary>
        /// Entry point after construction: hides the view picker for index-only sessions or
        /// folder-only callers, then sets up trees, timer, images, Send To menu and data.
        /// _loadingSetupControl stays true throughout and the finally block clears it even if setup
        /// throws.
        /// </summary>
        internal void LoadControl(bool useStatus, bool isOnlyFolderView)
        {
            try
            {
                if (DesktopContextBase.CurrentSession.IsOnlyShowIndexView | isOnlyFolderView)
                    pnlPickView.Visible = false;

                _useStatus = useStatus;
                _loadingSetupControl = true;
                if (!DesignMode)
                {
                    InitalizeTreeViews();
                    _folderFilterTimer.Interval = 500;
                    // Removing before adding keeps a single Tick subscription if LoadControl runs
                    // more than once.
                    _folderFilterTimer.Tick -= _folderFilterTimer_Tick;
                    _folderFilterTimer.Tick += _folderFilterTimer_Tick;
                    _treeViewManager.SetImageLists();
                    // Rebuilds the Send To submenu from the user's SendTo folder.
                    Load_Send_To_Menu();
                    LoadData(isOnlyFolderView);
                }
            }
            finally
            {
                _loadingSetupControl = false;

            }
        }

        /// <summary>
        /// Binds categories with _loading set, then opens the saved view and restores the filter
        /// toggle. Without any categories no tree is loaded, but the filter state is still applied.
        /// </summary>
        private void LoadData(bool isOnlyFolderView)
        {
            _loading = true;
            SetupCmbPropertyCategory();
            _loading = false;
            if (cmbPropertyCategory.Items.Count > 0)
            {
                // The stored index doubles as a view marker and a property type id:
                // IsFolderViewSelectedId selects the folder view (unless the session is
                // index-only), a positive id such as 12 reads type 12, and zero or below falls
                // back to the current type combo item, which may be null.
                var selectedIndex = Convert.ToInt32(DesktopContextBase.CurrentSession.UserProfileSettings.UserControl_FolderTree_Display_Tree_Index);
                var api = new BLDocumentManager(DesktopContextBase.CurrentSession);
                PropType selectedPropertyType = null;
                if (selectedIndex > 0)
                    selectedPropertyType = api.Read_Document_Property_Type_ByID(selectedIndex);
                else
                    selectedPropertyType = (PropType)cmbPropertyType.SelectedItem;
                // Folder-only callers always get the folder view, whatever the saved preference.
                if (isOnlyFolderView)
                    SetupFolderView(); 
                else if (!DesktopContextBase.CurrentSession.IsOnlyShowIndexView &&
                             selectedIndex == ConstsToRefactor.IsFolderViewSelectedId)
                    SetupFolderView(); 
                else
                    SetupIndexView(selectedPropertyType); 
            }

            // The setting is converted through its string form; the button's Checked state and
            // caption then follow it.
            var isFilterOn = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Filter_Values_On_Search_Results.ToString());
            toolStripMenuItemFilter.Checked = isFilterOn;
            ChangeIndexViewFilterCaption();
        }

        /// <summary>
        /// Runs during LoadControl, so checking the radio here does not trigger its handler; the
        /// filter toolbar and type panel are shown before the tree is loaded for the type.
        /// </summary>
        private void SetupIndexView(PropType selectedPropType)
        {
            // Tells the manager the property-values tree is active.
            _treeViewManager._isPropValuesSelected = true;
            radIndexView.Checked = true;
            toolStripFolderFilter.Visible = true;
            pnlPickIndexType.Visible = true;
            SelectPropType(selectedPropType);
        }

        /// <summary>
        /// Sets CurrentPropertyTypeId first so the load below reads the right type, then shows the
        /// type in the combos. A null type still reloads the root with the current id.
        /// </summary>
        internal void SelectPropType(PropType selectedPropType)
        {
            if (selectedPropType != null)
            {
                CurrentPropertyTypeId = selectedPropType.Type_ID;
                var propertyTypeCatNew = selectedPropType.Type_Category;
                // The category is set as a byte because the combo's value member is the byte key
                // of each KeyValuePair.
                cmbPropertyCategory.SelectedValue = Convert.ToByte(propertyTypeCatNew);
                cmbPropertyType.Text = selectedPropType.Type_Display_Name;
            }

            // really load the tree view nodes
            LoadNodesByParentTreeNode(null, _useStatus, false);
        }

        /// <summary>
        /// Loads the folder view and tells the owner the view changed.
        /// </summary>
        private void SetupFolderView()
        {
            FolderStructureSelected();
            if (IndexViewChange != null)
                IndexViewChange(null, null);
        }

        #endregion

        /// <summary>
        /// Selects a folder by building its ancestor chain root-first and loading each level so the
        /// next one exists. For Root &gt; A &gt; B the list is [Root, A, B]: loading Root's
        /// children creates A, loading A's creates B, then B's children are loaded and B is
        /// selected. Index-only sessions return at once.
        /// </summary>
        public void SetSelectedTreeNode(DocNode groupNode)
        {
            if (DesktopContextBase.CurrentSession.IsOnlyShowIndexView)
                return;
            // Kept set while nodes are loaded and made visible, so the expansions caused by
            // EnsureVisible do not trigger reloads through AfterExpand.
            _settingTreeNode = true;
            var bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Fetches the direct parent only when the DocNode has a parent id but no parent object
            // loaded yet.
            if (groupNode.Parent_Node_ID.HasValue)
                if (groupNode.Parent_Document_Group_Node == null)
                    groupNode.Parent_Document_Group_Node = bLDocumentManager.Read_Document_Group_Node_ByID(groupNode.Parent_Node_ID.Value);

            var parentNode = groupNode.Parent_Document_Group_Node;
            var nodeCreatedList = new List<DocNode>();
            nodeCreatedList.Insert(0, groupNode);
            // Walks up through parent objects, fetching missing ones with View access, and inserts
            // each at the front so the list ends up root-first.
            while (parentNode != null)
            {
                nodeCreatedList.Insert(0, parentNode);
                if (parentNode.Parent_Document_Group_Node == null)
                {
                    var apiCall = new DocGroupNodeApiCall(DesktopContextBase.CurrentSession);
                    apiCall.ReadParentNode(parentNode, (int)DesktopContextBase.CurrentSession.Current_User_ID, SecurityAccess.EnumBitAccessMaskNode.View);
                }
                parentNode = parentNode.Parent_Document_Group_Node; 
            }

            TreeNode tmpNode = null;
            foreach (var docNode in nodeCreatedList)
            {
                if(docNode == null)
                {
                    LoadNodesByParentTreeNode(null, _useStatus, false);
                }
                else
                {
                    // If an ancestor is not found in the tree, tmpNode is null and the load call
                    // clears and reloads the whole tree from the root.
                    tmpNode = Get_TreeNode_In_Nodes_ByGroupNodeID(_treeViewManager.GetNodes(), docNode.Node_ID);
                    LoadNodesByParentTreeNode(tmpNode, _useStatus, false);
                }
            }
            // EnsureVisible expands the ancestors; the selection is then set through the manager.
            tmpNode?.EnsureVisible();
            _treeViewManager.SelectNode(tmpNode);
            _settingTreeNode = false;
        }

        /// <summary>
        /// Expects values ordered from the selected node upward and reverses the caller's list in
        /// place to walk root-first. Each value is searched in the whole tree and, except for the
        /// last, its children are loaded so the next level appears.
        /// </summary>
        public void SetSelectedTreeNode(List<PropValue> valueList)
        {
            if (valueList == null || valueList.Count == 0) return;
            valueList.Reverse();
            // After reversing, the first entry is the top level, so its property type becomes the
            // current type.
            CurrentPropertyTypeId = valueList[0].Property_Type_ID;
            var api = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var type = api.Read_Document_Property_Type_ByID(valueList[0].Property_Type_ID);
            if (type == null) return;
            // Selects the category by position, so numeric category values must match their
            // positions in the combo.
            cmbPropertyCategory.SelectedIndex = (int)type.Type_Category;
            cmbPropertyType.Text = type.Type_Display_Name;

            TreeNode tmpNode = null;
            foreach (var propVal in valueList)
            {
                // Missing values are skipped; tmpNode keeps only the result for the last value, so
                // a missing last value leaves the selection unchanged.
                tmpNode = Get_TreeNode_In_Nodes_ByValueID(_treeViewManager.GetNodes(), propVal.Value_ID);
                if (tmpNode == null) continue;
                if (valueList.Last() != propVal)
                    LoadNodesByParentTreeNode(tmpNode, _useStatus, false);
            }
            
            if(tmpNode != null)
            {
                _settingTreeNode = true;
                _treeViewManager.SelectNode(tmpNode);
                tmpNode.EnsureVisible();
                _settingTreeNode = false;
            }
        }

        /// <summary>
        /// Restores a selection from a node path with the selected node first: a DocNode path
        /// reselects by that folder alone, otherwise the PropValue tags are collected in order.
        /// Null or empty input, or a first node without Tag, returns without change.
        /// </summary>
        public void SetSelectedTreeNode(List<TreeNode> treeNodeList)
        {
            if (!(treeNodeList != null && treeNodeList.Count != 0 && treeNodeList[0] != null) || treeNodeList[0].Tag == null) return;
            if (treeNodeList[0].Tag is DocNode)
            {
                // Index-only sessions return here before the tree is focused.
                if (DesktopContextBase.CurrentSession.IsOnlyShowIndexView) return;
                var dNode = (DocNode)treeNodeList[0].Tag;
                SetSelectedTreeNode(dNode);
            }
            else
            {
                var list = new List<PropValue>();
                foreach (var node in treeNodeList)
                {
                    if (!(node.Tag is PropValue)) continue;
                    list.Add((PropValue)node.Tag);
                }
                SetSelectedTreeNode(list);
            }
            // Gives the tree focus after the selection is set.
            _treeViewManager.Select();
        }

        /// <summary>
        /// Gets child nodes selected
        /// </summary>
        /// <returns></returns>
        public List<DocNode> Get_Selected_Child_Nodes()
        {
            // Returns the field list itself, so the caller sees later changes to it.
            return _selectedChildNodes;
        }

        /// <summary>
        /// Gets selected folder nodes
        /// </summary>
        /// <returns></returns>
        public DocNode GetSelectedFolderNodeWithThreadSafety()
        {
            // Same result as GetSelectedDocumentGroupNodeWithThreadSafety.
            return GetSelectedDocumentGroupNodeWithThreadSafety();
        }


        /// <summary>
        /// Reads the manager's selection list and returns the first node's DocNode; an empty list,
        /// a null node or a non-folder Tag gives null.
        /// </summary>
        public DocNode GetSelectedDocumentGroupNodeWithThreadSafety()
        {
            var selectedNodeCollection = GetSelectedTreeNodesWithThreadSafety();
            if (selectedNodeCollection == null || selectedNodeCollection.Count == 0) return null;

            var selectedNode = selectedNodeCollection[0];

            if (selectedNode == null)
                return null;

            return selectedNode.Tag is DocNode ? (DocNode)selectedNode.Tag : null;
        }

        /// <summary>
        /// Gets a thread-safe collection of selected tree nodes.
        /// </summary>
        /// <returns>Thread safe selected node group.</returns>
        internal List<TreeNode> GetSelectedTreeNodesWithThreadSafety()
        {
            // Passes through to the manager's selection list.
            return _treeViewManager.GetSelectedTreeNodeWithThreadSafety();
        }

        /// <summary>
        /// Moves a folder node under a new parent in the tree only, appending it as the last child;
        /// both lookups search the whole tree by DocNode id, and nothing happens when the source
        /// node is not found.
        /// </summary>
        internal void Move_Tree_Node_ByParentGroupNode(int fromNodeId, int toNodeId)
        {
            var fromNode = Get_TreeNode_In_Nodes_ByGroupNodeID(_treeViewManager.GetNodes(), fromNodeId);
            var toNode = Get_TreeNode_In_Nodes_ByGroupNodeID(_treeViewManager.GetNodes(), toNodeId);
            if (fromNode != null)
            {
                fromNode.Remove();
                toNode.Nodes.Add(fromNode);
            }
        }
        /// <summary>
        /// Refreshes selected tree node update.
        /// </summary>
        /// <param name="docGroupNode">The doc group node.</param>
        internal void Refresh_TreeNode_ByGroupNode(DocNode docGroupNode)
        {
            // Reloads one folder's children by collapsing and expanding it, which runs AfterExpand
            // and LoadNodesByParentTreeNode. A node without children cannot expand, so the
            // placeholder child makes sure Expand has something to open.
            var refreshNode = Get_TreeNode_In_Nodes_ByGroupNodeID(_treeViewManager.GetNodes(), docGroupNode.Node_ID);
            if (refreshNode == null) return;
            if (!refreshNode.Nodes.ContainsKey(SettingsManager.DummyFolderName))
            {
                var dummy = refreshNode.Nodes.Add(SettingsManager.DummyFolderName);
                dummy.Name = SettingsManager.DummyFolderName;
            }
            refreshNode.Collapse();
            refreshNode.Expand();

        }

        /// <summary>
        /// Binds with Key as value and Value as text, so SelectedItem is a
        /// KeyValuePair&lt;byte,string&gt; and SelectedValue the byte key, matching the cast in the
        /// category handler and Convert.ToByte in SelectPropType. A null list leaves the combo
        /// unbound.
        /// </summary>
        internal void SetupCmbPropertyCategory()
        {
            cmbPropertyCategory.DisplayMember = "Value";
            cmbPropertyCategory.ValueMember = "Key";
            if (DesktopContextBase.CurrentSession.Document_Property_Type_Category_List != null)
            {
                var container =
                    DesktopContextBase.CurrentSession.Document_Property_Type_Category_List;
                cmbPropertyCategory.DataSource = container;
            }
        }

        /// <summary>
        /// Reloads the current view from the root and reselects the previous node. In the index
        /// view a missing type or type id -10000 returns without reloading.
        /// </summary>
        internal void Refresh_Tree_View(bool refreshFolderImages)
        {
            if (radIndexView.Checked && cmbPropertyType.SelectedItem == null) return;
            if (radIndexView.Checked && ((PropType)cmbPropertyType.SelectedItem).Type_ID == -10000) return;

            // Collects the selected node and then each parent, so the list runs selected-first and
            // root-last. These old nodes are removed by the reload, but their Tags still describe
            // the path to reselect.
            var nodeOpenList = new List<TreeNode>();
            if (_treeViewManager.GetSelectedNode() != null)
            {
                var treeNode = _treeViewManager.GetSelectedNode();
                nodeOpenList.Add(treeNode);
                while (treeNode.Parent != null)
                {
                    treeNode = treeNode.Parent;
                    nodeOpenList.Add(treeNode);
                }
            }

            // Stops any running load before the root is cleared and loaded again.
            CancelRunningAllFolderOperations();

            // Keeps the scroll position so the refreshed tree stays where the user was.
            LoadNodesByParentTreeNode(null, _useStatus, true);
            SetSelectedTreeNode(nodeOpenList);
        }

        /// <summary>
        /// Same reload-and-reselect as Refresh_Tree_View, but only while the index view is checked
        /// and a usable type is selected.
        /// </summary>
        internal void RefreshSmartFolders()
        {
            if (!radIndexView.Checked) return;

            if (cmbPropertyType.SelectedItem == null) return;

            if (((PropType)cmbPropertyType.SelectedItem).Type_ID == -10000) return;

            var nodeOpenList = new List<TreeNode>();
            if (_treeViewManager.GetSelectedNode() != null)
            {
                var treeNode = _treeViewManager.GetSelectedNode();
                nodeOpenList.Add(treeNode);
                while (treeNode.Parent != null)
                {
                    treeNode = treeNode.Parent;
                    nodeOpenList.Add(treeNode);
                }
            }

            CancelRunningAllFolderOperations();

            LoadNodesByParentTreeNode(null, _useStatus, true);

            SetSelectedTreeNode(nodeOpenList);

        }

        /// <summary>
        /// Deletes the selected folder after confirmation and refreshes the tree; property value or
        /// empty selections return without asking.
        /// </summary>
        internal void Delete_Selection()
        {
            if (_treeViewManager.GetSelectedNode() == null) return;
            if (_treeViewManager.GetSelectedNode().Tag is DocNode == false) return;
            if (MessageManager.Show_Question_YesNo(MessageStrings.Question_Delete_File_Folders) == DialogResult.Yes)
            {
                // Wraps the folder in a Folder cache object because DeleteObjects takes cache
                // objects.
                var cacheObj = new CacheObject
                {
                    Tag = _treeViewManager.GetSelectedNode().Tag,
                    CacheItemType = CacheItemStructEnum.Folder,
                    Id = ((DocNode)_treeViewManager.GetSelectedNode().Tag).Node_ID
                };
                CommonFunction.DeleteObjects(new List<CacheObject>() { cacheObj });
                Refresh_Tree_View(false);
            }

        }

        /// <summary>
        /// Updates controls and CurrentPropertyTypeId for the folder view without loading nodes;
        /// setting Checked raises CheckedChanged only when the value changes.
        /// </summary>
        internal void SetFolderStructure()
        {
            toolStripFolderFilter.Visible = false;
            radFolderStructureView.Checked = true;
            pnlPickIndexType.Visible = false;
            CurrentPropertyTypeId = ConstsToRefactor.IsFolderViewSelectedId;
        }

        /// <summary>
        /// Order matters: CurrentPropertyTypeId must already hold the folder id when the load runs,
        /// so it picks the folder path; the choice is then stored in the profile for the next
        /// start.
        /// </summary>
        internal void FolderStructureSelected()
        {
            _treeViewManager._isPropValuesSelected = false;
            _treeViewManager.ShowFolderTree();
            SetFolderStructure();
            LoadNodesByParentTreeNode(null, _useStatus, true);
            DesktopContextBase.CurrentSession.UserProfileSettings.UserControl_FolderTree_Display_Tree_Index  =
                        (int) ConstsToRefactor.IsFolderViewSelectedId;

        }

        #endregion

        #region Event Handlers

        #region Event Handlers for Tree View 1

        /// <summary>
        /// Saves the edited label as the folder's new name through NodeUpdater; the node's Tag is
        /// read as a DocNode and the last argument is null.
        /// </summary>
        private void treeDocumentFolders_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            var updater = new NodeUpdater(
                DesktopContextBase.CurrentSession,
                e.Label,
                (DocNode)e.Node.Tag,
                null
            );
            updater.Execute();
        }

        /// <summary>
        /// Clears _keyIsDown so the selection this click causes is handled, and ignores double
        /// clicks. A right click selects the node under the pointer so the context menu works on
        /// it; other buttons cancel running loads before the new selection starts one.
        /// </summary>
        private void treeDocumentFolders_MouseDown(object sender, MouseEventArgs e)
        {
            _keyIsDown = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                if(e.Clicks == 2)
                    return;

                var selectedNode = _treeViewManager.GetNodeAt(e.X, e.Y);
                if (e.Button == MouseButtons.Right)
                {
                    // Select the clicked node
                    _treeViewManager.SelectNode(selectedNode);
                }
                else
                    CancelRunningAllFolderOperations();

                // Marks the smart-folder presenter active; a double click returns before this
                // line.
                DesktopContext.SetActivePresenter(_ucSmartFoldersView.GetSmartFolderPresenter());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Allows Move on entry; DragOver then decides per node whether to allow it.
        /// </summary>
        private void treeDocumentFolders_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Event coordinates are screen-based, so they are converted to tree client coordinates
        /// first. Empty space refuses the drop; otherwise the checks below run and, if none
        /// refuses, the node is highlighted and Move is allowed.
        /// </summary>
        private void treeDocumentFolders_DragOver(object sender, DragEventArgs e)
        {
            var draggedToPoint = _treeViewManager.PointToClient(new Point(e.X, e.Y));
            var selectedNode = _treeViewManager.GetNodeAt(draggedToPoint);

            if (selectedNode == null)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                // Tree drags are refused when the target is the dragged node's parent, the node
                // itself or one of its descendants.
                if (e.Data.GetDataPresent(typeof(TreeNode))) // From a Tree View control.
                {
                    var draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

                    if (Equals(draggedNode.Parent, selectedNode))
                    {
                        Reset_Hover_View();
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    if (Equals(selectedNode, draggedNode))
                    {
                        Reset_Hover_View();
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    // True when the target lies under the dragged node, where moving would place a
                    // folder inside itself.
                    if (Is_Node_Child_Of_ParentNode(selectedNode, draggedNode))
                    {
                        Reset_Hover_View();
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))// From a list view control.
                {
                    // List view drags are checked item by item; items that are not folders, or
                    // drops onto a non-folder target, skip the checks.
                    var items = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

                    var selectedDocNode = selectedNode.Tag as DocNode;
                    foreach (ListViewItem lvItem in items)
                    {
                        if (selectedDocNode == null || !(lvItem.Tag is DocNode)) continue;

                        var node = (DocNode)lvItem.Tag;

                        /*
                         * Node is self, don't allow
                         */
                        if (node.Node_ID == selectedDocNode.Node_ID)
                        {
                            Reset_Hover_View();
                            e.Effect = DragDropEffects.None;
                            return;
                        }

                        /*
                         * if dragged item's parent is the same as this node don't allow as it doesn't do anything
                         */
                        if (selectedDocNode.Node_ID == node.Parent_Node_ID)
                        {
                            Reset_Hover_View();
                            e.Effect = DragDropEffects.None;
                            return;
                        }

                        /*
                         * if dragged item is a child of this node don't allow, as it will be a loop
                         */
                        if (Is_Node_Child_Of_ParentNode(selectedNode, node))
                        {
                            Reset_Hover_View();
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }

                /*
                 * Set Visual drag hover effects
                 */
                if (_hoverNode == null)
                {
                    // First hover: paints the target light blue with white text and remembers it.
                    selectedNode.BackColor = Color.LightBlue;
                    selectedNode.ForeColor = Color.White;
                    _hoverNode = selectedNode;
                }
                else if (!Equals(_hoverNode, selectedNode))
                {
                    // Moving to another node repaints the previous one white with black text, not
                    // in any earlier colours.
                    _hoverNode.BackColor = Color.White;
                    _hoverNode.ForeColor = Color.Black;
                    selectedNode.BackColor = Color.LightBlue;
                    selectedNode.ForeColor = Color.White;
                    _hoverNode = selectedNode;
                }

                /*
                 * Allow below settings
                 */
                e.Effect = DragDropEffects.Move;
            }
        }
        /// <summary>
        /// Leaving the tree clears the highlight.
        /// </summary>
        private void treeDocumentFolders_DragLeave(object sender, EventArgs e)
        {
            Reset_Hover_View();
        }
        /// <summary>
        /// Selects the dragged node and starts the drag with the TreeNode as data, which the
        /// TreeNode branch in DragOver reads.
        /// </summary>
        private void treeDocumentFolders_ItemDrag(object sender, ItemDragEventArgs e)
        {
            _treeViewManager.SelectNode((TreeNode)e.Item);
            _treeViewManager.DoDragDrop(e.Item, DragDropEffects.Move);
        }
        /// <summary>
        /// Handles drops of outside data only: on a folder the data is added to that folder, on a
        /// property value it is added with the values of the node and its value ancestors. Tree and
        /// list view drags get only the highlight reset here.
        /// </summary>
        private void treeDocumentFolders_DragDrop(object sender, DragEventArgs e)
        {
            CancelRunningAllFolderOperations();

            Cursor = Cursors.WaitCursor;
            try
            {
                var dragDropManager = new DragDropManager();

                var draggedToPoint = _treeViewManager.PointToClient(new Point(e.X, e.Y));
                // This is the node under the pointer, that is, the drop target.
                var draggedNode = _treeViewManager.GetNodeAt(draggedToPoint);

                // Targets that are neither folders nor values return before any processing.
                if (!(draggedNode.Tag is DocNode) && !(draggedNode.Tag is PropValue))
                    return;

                if (!e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)) &&
                    !e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    if (draggedNode.Tag is DocNode)
                    {
                        dragDropManager.ProcessDropData(
                                e.Data,
                                (DocNode)draggedNode.Tag,
                                null,
                                folderTree_DragDropAddFilesCompleted,
                                true,
                                null
                                );
                    }
                    else if((draggedNode.Tag is PropValue))
                    {
                        // For Year 2020 under Client Acme the dropped data receives both 2020 and
                        // Acme.
                        var list = GetIndexListToAddFromIndexView(draggedNode);
                        dragDropManager.ProcessDropData(
                                e.Data,
                                list,
                                null,
                                folderTree_DragDropAddFilesCompleted,
                                true
                                );

                    }
                }
                // Clears the highlight once the drop has been handled.
                Reset_Hover_View();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
     

        /// <summary>
        /// Loads the expanded node's children, replacing its placeholder, unless code is setting
        /// the selection; running loads are cancelled first and the scroll position is kept.
        /// </summary>
        private void treeDocumentFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (_settingTreeNode) return;
            // Writes the current method name to debug output through a stack frame.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            CancelRunningAllFolderOperations();

            Cursor = Cursors.WaitCursor;
            try
            {
                LoadNodesByParentTreeNode(e.Node, _useStatus, true);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks key navigation so AfterSelect does not load each node passed on the way, and stops
        /// any running load.
        /// </summary>
        private void treeDocumentFolders_KeyDown(object sender, KeyEventArgs e)
        {
            _keyIsDown = true;
            CancelRunningAllFolderOperations();
        }
        /// <summary>
        /// If selected node has been changed, trigger click events for smart folders.
        /// </summary>
        /// <param name="sender">Object that triggered e</param>
        /// <param name="e">Tree View Event Args</param>
        private void treeDocumentFolders_KeyUp(object sender, KeyEventArgs e)
        {
            // Clears the navigation flag, returns for key values 9, 16, 17 and 18, then raises
            // Folders_Click and TreeDocumentFolders_KeyDown. Holding an arrow key across five
            // nodes gives a single Folders_Click on release.
            _keyIsDown = false;
            if(e.KeyValue == 9 || e.KeyValue == 16 || e.KeyValue == 17 || e.KeyValue == 18)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (Folders_Click != null)
                    Folders_Click(sender, e);   //refresh listview control only
                if (TreeDocumentFolders_KeyDown != null)
                    TreeDocumentFolders_KeyDown(sender, e);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reacts only to selections made by the user: TreeViewAction.Unknown marks a selection set
        /// by code, and key navigation is left to KeyUp. Otherwise it cancels running loads and
        /// raises Folders_Click.
        /// </summary>
        private void treeDocumentFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
               if(e.Action == TreeViewAction.Unknown)
                   return;
            if (_keyIsDown) return;
            CancelRunningAllFolderOperations();
            Cursor = Cursors.WaitCursor;
            try
            {
                if (Folders_Click != null)
                    Folders_Click(sender, e);   //refresh listview control only
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Rebuilds the Send To submenu from the files in the user's SendTo folder: each item shows
        /// the file name without extension and its shell icon, and keeps the full path in Tag for
        /// sendToItem_Click. A missing folder leaves the submenu empty.
        /// </summary>
        private void Load_Send_To_Menu()
        {
            // One structure is reused; each SHGetFileInfo call overwrites its icon handle.
            UnManagedCodeManager.SHFILEINFO fileInfo = new UnManagedCodeManager.SHFILEINFO();

            sendToToolStripMenuItem.DropDownItems.Clear();

            var dirs = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
            
            if (!Directory.Exists(dirs))
                return;

            foreach (var file in Directory.GetFiles(dirs))
            {
                UnManagedCodeManager.Win32.SHGetFileInfo(file, 0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), ((uint)(0x000000100 | 0x000000001)));
                Icon icon = Icon.FromHandle(fileInfo.hIcon);


                // ToBitmap copies the image before DestroyIcon frees the handle below; without
                // that order the menu image would come from a released handle.
                var menuItem = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(file), icon.ToBitmap());
                menuItem.Click += sendToItem_Click;

                // The full path kept here is the target sendToItem_Click passes to
                // SendTo_Process_Objects.
                menuItem.Tag = file;
                UnManagedCodeManager.Win32.DestroyIcon(fileInfo.hIcon);

                sendToToolStripMenuItem.DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Sends the current selection to the target stored in the menu item's Tag.
        /// </summary>
        private void sendToItem_Click(object sender, EventArgs e)
        {
            var menuItem = (ToolStripMenuItem)sender;
            var item = GetSelectedCacheItem();
            var cacheList = new List<CacheObject> { item };

            CommonFunction.SendTo_Process_Objects(menuItem.Tag.ToString(), cacheList);
        }

        /// <summary>
        /// Wraps the selection as a Folder item (node id) or a PropValue item (value id); any other
        /// Tag gives null. A selection must exist, since its Tag is read without a null check.
        /// </summary>
        private CacheObject GetSelectedCacheItem()
        {
            CacheObject cacheObj = null;
            if (_treeViewManager.GetSelectedNode().Tag is DocNode)
                cacheObj = new CacheObject
                {
                    Tag = _treeViewManager.GetSelectedNode().Tag,
                    CacheItemType = CacheItemStructEnum.Folder,
                    Id = ((DocNode) _treeViewManager.GetSelectedNode().Tag).Node_ID
                };
            else if (_treeViewManager.GetSelectedNode().Tag is PropValue)
                cacheObj = new CacheObject
                {
                    Tag = _treeViewManager.GetSelectedNode().Tag,
                    CacheItemType = CacheItemStructEnum.PropValue,
                    Id = ((PropValue) _treeViewManager.GetSelectedNode().Tag).Value_ID
                };
            return cacheObj;
        }

        private void folderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Add_Folder_Clicked != null)
                Add_Folder_Clicked(sender, e);  //Creates new Document Group Node and Adds to TreeView Area only
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Delete_Selection(); //Deletes Document Group Node based on selected Tree View Node
        }
        private void emptyRecyclerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmptyRecycler();
        }

        /// <summary>
        /// Empties the selected folder's recycler after a warning that deletion is permanent, then
        /// raises Folders_Click with the tree node as sender and null args; non-folder or empty
        /// selections return.
        /// </summary>
        internal void EmptyRecycler()
        {
            if (_treeViewManager.GetSelectedNode() == null) return;
            if (_treeViewManager.GetSelectedNode().Tag is DocNode == false) return;
            if (MessageManager.Show_Question_YesNo("Emptying the recycler will permanently delete the files and all their versions. Are you sure you want to continue?") == DialogResult.Yes)
            {
                CommonFunction.EmptyRecyclerBin((DocNode)_treeViewManager.GetSelectedNode().Tag);
                Folders_Click(_treeViewManager.GetSelectedNode(), null);    //Refresh tree view control
            }
        }
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Folder_Property_Clicked != null)
                Folder_Property_Clicked(sender, e);  //Opens Document Group Node properties dialog
        }
        private void addFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Add_Files_Clicked != null)
                Add_Files_Clicked(sender, e); //Opens add document(s) dialog
        }
        /// <summary>
        /// Completion callback given to DragDropManager; it raises Folders_Click with this control
        /// as sender so the list shows the added files.
        /// </summary>
        internal void folderTree_DragDropAddFilesCompleted(AddDocumentBackgroundWorker addDocumentBackgroundWorker)
        {
            if (Folders_Click != null)
                Folders_Click(this, new EventArgs());
        }
        /// <summary>
        /// The four view-mode handlers ask for the SmartDocs presenter and forward to it; when
        /// there is no presenter nothing happens.
        /// </summary>
        private void largeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            presenter?._largeIconToolStripMenuItem_Click();
        }
        private void smallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            presenter?._smallIconToolStripMenuItem_Click();
        }
        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            presenter?._listToolStripMenuItem_Click();
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            presenter?._detailsToolStripMenuItem_Click();
        }

        private void permissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Folder_Permissions_Clicked != null)
                Folder_Permissions_Clicked(sender, e);  //Opens Document Group Node Permissions Dialog
        }
        private void setDefToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Folder_Default_Clicked != null)
                Folder_Default_Clicked(sender, e);
        }

        /// <summary>
        /// Cancels the menu when nothing is selected; otherwise sets item visibility for the
        /// selected node type before the menu appears.
        /// </summary>
        private void contextMenuStripTreeView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_treeViewManager.GetSelectedNode() == null)
                e.Cancel = true;
            else Set_ContextView_Buttons();

        }
        /// <summary>
        /// Same routing as OpenHistory, reading the tree selection directly.
        /// </summary>
        private void folderHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_treeViewManager.GetSelectedNode().Tag is DocNode)
            {
                var node = (DocNode) _treeViewManager.GetSelectedNode().Tag;
                FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.Document, node.Node_ID);
            }
            else if (_treeViewManager.GetSelectedNode().Tag is PropValue)
            {
                var val = (PropValue) _treeViewManager.GetSelectedNode().Tag;
                FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.PropertyValue, val.Value_ID);
            }
           
        }
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Cut_Click != null)
                Cut_Click(sender, e);
        }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Copy_Click != null)
                Copy_Click(sender, e);
        }
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Paste_Click != null)
                Paste_Click(sender, e);
        }

        #endregion

        #region Visual Control Tree View
        /// <summary>
        /// Removes the node with the folder's id from the tree only; an id not in the tree changes
        /// nothing.
        /// </summary>
        internal void Remove_TreeNode(DocNode item)
        {
            var foundNode = Get_TreeNode_In_Nodes_ByGroupNodeID(_treeViewManager.GetNodes(), item.Node_ID);
            if (foundNode != null)
                foundNode.Remove();
        }
       
        #endregion

        /// <summary>
        /// Index -1 occurs while the combo is rebound and is ignored; otherwise the selected
        /// KeyValuePair goes to the presenter.
        /// </summary>
        private void cmbPropertyCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex == -1)
                return;
            var value = (KeyValuePair<byte, string>)((ComboBox)sender).SelectedItem;

            _ucSmartFoldersView.GetSmartFolderPresenter().SelectCategory(value);
        }

        /// <summary>
        /// Loads the property types for the category that the user may view, leaving out static
        /// types and the file and email ignore lists. Binding a list with items raises the type
        /// handler through the combo.
        /// </summary>
        public void FillTypeCombo(PropType.EnumPropertyCategory category)
        {

            var indexTypeIgnoreList = CommonFunction.Get_File_Index_Type_Ignore_List();
            var indexEmailIgnoreList = CommonFunction.Get_Email_Index_Type_Ignore_List();

            var propTypesGetter = new PropTypesGetter(
                DesktopContextBase.CurrentSession,
                SecurityAccess.EnumBitAccessMaskPropertyType.View,
                PropType.Static_Type_Enum.NON_STATIC,
                indexTypeIgnoreList,
                indexEmailIgnoreList,
                category,
                false,
                null,
                DesktopContextBase.CurrentSession.User_Profile
                );
            var dataSource = propTypesGetter.GetPropTypes();

            cmbPropertyType.Text = string.Empty;
            cmbPropertyType.DisplayMember = "Type_Display_Name";
            cmbPropertyType.DataSource = dataSource;
            // With an empty list the handler is called directly, so FillIndexView finds no type
            // and clears the tree.
            if(dataSource.Count == 0)
                cmbPropertyTypeSelectedIndexChanged();
        }

        private void cmbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPropertyTypeSelectedIndexChanged();
           
        }

        /// <summary>
        /// Skipped while loading; otherwise stops running loads, reloads the index view for the new
        /// type and notifies the owner.
        /// </summary>
        private void cmbPropertyTypeSelectedIndexChanged()
        {
            if (_loading || _loadingSetupControl) return;
            CancelRunningAllFolderOperations();
            FillIndexView();

            if (IndexViewChange != null)
                IndexViewChange(null, new EventArgs());
        }


        /// <summary>
        /// The keys match the two names set for imageList1 in InitializeComponent; the image list
        /// is assigned each time before the key is set.
        /// </summary>
        private void SetImageOnBtnIsOnlyIndexesUsedByDocuments()
        {
            toolStripFolderFilter.ImageList = imageList1;
            if (toolStripMenuItemFilter.Checked)
                toolStripMenuItemFilter.ImageKey = "IsOnlyIndexesUsedByDocuments-Checked";

            else
                toolStripMenuItemFilter.ImageKey = "IsOnlyIndexesUsedByDocuments-UnChecked";
        }

        /// <summary>
        /// Flips the filter button, updates caption and image, stores the state in the profile and
        /// reloads the tree; the cursor is restored even if the reload throws.
        /// </summary>
        private void toolStripBtnFilter_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                toolStripMenuItemFilter.Checked = !toolStripMenuItemFilter.Checked;
                ChangeIndexViewFilterCaption();

                DesktopContextBase.CurrentSession.UserProfileSettings.Filter_Values_On_Search_Results = Convert.ToBoolean(toolStripMenuItemFilter.Checked);

                Refresh_Tree_View(false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Depth-first search that checks a node's subtree before the node itself. Every Tag that
        /// is not null is read as a DocNode, so it is meant for the folder tree; placeholder nodes
        /// have no Tag and are skipped.
        /// </summary>
        private TreeNode Get_TreeNode_In_Nodes_ByGroupNodeID(TreeNodeCollection nodes, int nodeID)
        {

            /* check nodes recursively, so we do deep search */
            foreach (TreeNode n in nodes)
            {
                TreeNode tmpNode = null;
                if (n.Nodes != null)
                    tmpNode = Get_TreeNode_In_Nodes_ByGroupNodeID(n.Nodes, nodeID);

                /* if not null, then we have found our node */
                if (tmpNode != null) return tmpNode;

                /* does the tag match our condition */
                if (n.Tag == null) continue;
                if (((DocNode)n.Tag).Node_ID == nodeID) return n;
            } // end foreach

            /* if recursion loop ends, then we found nothing */
            return null;
        }
        /// <summary>
        /// Copies the collection's nodes in order into a ZendaRexList.
        /// </summary>
        public List<TreeNode> ConvertTreeNodeCollectionToTreeNodeList(TreeNodeCollection col)
        {
            List<TreeNode> returnValue = new ZendaRexList<TreeNode>();
            for (int k = 0; k < col.Count; k++)
                returnValue.Add(col[k]);

            return returnValue;
        }

        /// <summary>
        /// Same depth-first order as the folder search, but skips Tags that are not PropValue, so
        /// mixed trees can be searched by value id.
        /// </summary>
        private TreeNode Get_TreeNode_In_Nodes_ByValueID(TreeNodeCollection nodes, int valueId)
        {
            /* check nodes recursively, so we do deep search */
            foreach (TreeNode n in nodes)
            {
                TreeNode tmpNode = null;
                if (n.Nodes != null)
                    tmpNode = Get_TreeNode_In_Nodes_ByValueID(n.Nodes, valueId);

                /* if not null, then we have found our node */
                if (tmpNode != null) return tmpNode;

                /* does the tag match our condition */
                if (n.Tag == null) continue;
                if (!(n.Tag is PropValue)) continue;
                if (((PropValue)n.Tag).Value_ID == valueId) return n;
            } // end foreach

            /* if recursion loop ends, then we found nothing */
            return null;
        }
        /// <summary>
        /// The single-int Point constructor puts the low 16 bits in X; a scroll position of 37
        /// becomes Point(37, 0) and SetTreeViewScrollPos restores X.
        /// </summary>
        private Point GetTreeViewScrollPos()
        {
            return new Point(
                UnManagedCodeManager.GetVerticalScrollPos((int)_treeViewManager.GetHandle())
              );
        }

        /// <summary>
        /// Restores the vertical position from X and redraws.
        /// </summary>
        private void SetTreeViewScrollPos(Point scrollPosition)
        {
            UnManagedCodeManager.SetVerticalScrollPos(_treeViewManager.GetHandle(), scrollPosition.X, true);
        }

        /// <summary>
        /// Loads one level: with parentNode null it rebuilds the top level, otherwise it replaces
        /// that node's children. The folder view reads folders; the property view asks the manager,
        /// passing the current type, the next type in the list, whether it is last and the name
        /// filter. Drawing is suspended and a status entry is shown while loading, and the finally
        /// block undoes both.
        /// </summary>
        private void LoadNodesByParentTreeNode(TreeNode parentNode, bool useStatus, bool isKeepScrollPosition)
        {
            // remember the scroll position
            var scrollPosition = GetTreeViewScrollPos();
            // Stays null when useStatus is false; AddFolderNodeListToTree only checks it when
            // useStatus is true.
            UserControlStatus userControlStatusCurrentOperation = null;
            var maxSearchResults = GetMaxSearchResults();
            try
            {
                if (useStatus)
                    userControlStatusCurrentOperation = FormManager.AddUserControlStatusToFormDockControlStatus("Loading Folders", 0);

                // Layout and drawing are suspended so each added node does not repaint; they are
                // resumed in reverse order in finally.
                SuspendLayout();
                _treeViewManager.BeginUpdate();
                _treeViewManager.SuspendLayout();

                /* clear nodes */
                ClearChildNodes(parentNode);

                /* get sortmode */
                var sortMode = GetSortMode();

                // Set by SetFolderStructure and FillIndexView; decides folders versus property
                // values.
                if (CurrentPropertyTypeId == ConstsToRefactor.IsFolderViewSelectedId)
                {
                    PopulateFolderView(parentNode, useStatus, userControlStatusCurrentOperation, sortMode);
                }
                else
                {
                    var typeList = GetTypeList();
                    var currentPropertyTypeId = InvalidValueConsts.InvalidValueInt16;
                    var nextPropertyTypeId = InvalidValueConsts.InvalidValueInt16;
                    currentPropertyTypeId = CurrentPropertyTypeId;
                    // At the top level the current type is listed; under a node, the level below
                    // uses the type after the parent's type.
                    if (parentNode == null)
                        nextPropertyTypeId = currentPropertyTypeId;
                    else
                        nextPropertyTypeId = GetNextPropertyTypeId(parentNode, typeList);

                    // With types [Client, Year, Status], next type Status gives true.
                    var isTypeLast = IsTypeLastInTypeList(typeList, nextPropertyTypeId);

                    // The filter box text goes along so property value loads respect the name
                    // filter.
                    _treeViewManager.PopulatePropertyView(parentNode, useStatus, userControlStatusCurrentOperation, maxSearchResults, CurrentPropertyTypeId, currentPropertyTypeId, nextPropertyTypeId, typeList, isTypeLast, toolStripTxtNameFilter.Text);
                }

                // restore the scroll position
                if (isKeepScrollPosition)
                    SetTreeViewScrollPos(scrollPosition);
            }
            finally
            {
                // The status entry is removed even if loading throws, so it does not stay in the
                // dock status list.
                if (useStatus)
                    FormManager.RemoveUserControlStatusFromFormDockControlStatus(userControlStatusCurrentOperation);

                _treeViewManager.ResumeLayout();
                _treeViewManager.EndUpdate();
                ResumeLayout();
            }
        }

        /// <summary>
        /// An empty list gives false; only the last entry's id is compared.
        /// </summary>
        private bool IsTypeLastInTypeList(List<PropType> typeList, int typeId)
        {
            if (typeList.Count == 0)
                return false;

            var lastItem = typeList.Last();
            if (lastItem.Type_ID == typeId)
                return true;
            return false;
        }

        /// <summary>
        /// A PropType node uses its own id, any other node is read as a PropValue and uses its
        /// property type id.
        /// </summary>
        private short GetNextPropertyTypeId(TreeNode parentNode, List<PropType> typeList)
        {
            short currentPropertyTypeId;
            if (parentNode.Tag is PropType)
                currentPropertyTypeId = GetNextPropertyTypeIdFromIndexView(typeList, ((PropType)parentNode.Tag).Type_ID);
            else
                currentPropertyTypeId = GetNextPropertyTypeIdFromIndexView(typeList, ((PropValue)parentNode.Tag).Property_Type_ID);
            return currentPropertyTypeId;
        }

        /// <summary>
        /// Returns the type after typeId, skipping the folder-view marker. With [folder marker, 3,
        /// 5, 8], typeId 3 gives 5, while 8 (last) or an id not in the list returns typeId itself.
        /// </summary>
        private short GetNextPropertyTypeIdFromIndexView(List<PropType> typeList, short typeId)
        {
            var foundCurrentId = false;

            foreach (PropType i in typeList)
            {
                if (i.Type_ID == ConstsToRefactor.IsFolderViewSelectedId)
                    continue;

                if (foundCurrentId)
                    return i.Type_ID;

                if (i.Type_ID == typeId)
                    foundCurrentId = true;
            }

            return typeId;
        }

        /// <summary>
        /// Reads non-static property types the user can view from the cache, in cache order; that
        /// order sets the level sequence of the property view.
        /// </summary>
        public static List<PropType> GetTypeList()
        {
            var typeList = new List<PropType>();

            var api = new BLDocumentManager(DesktopContextBase.CurrentSession);
            typeList = api.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.NON_STATIC, null, null);

            return typeList;
        }

        /// <summary>
        /// Reads the folders for this level and adds them under parentNode or at the top.
        /// </summary>
        private void PopulateFolderView(TreeNode parentNode, bool useStatus, UserControlStatus userControlStatusCurrentOperation, DocNode.NodeSortModeEnum sortMode)
        {
            var childNodes = GetFolderViewNodes(parentNode, useStatus, userControlStatusCurrentOperation, sortMode);
            AddFolderNodeListToTree(childNodes, userControlStatusCurrentOperation, parentNode, useStatus);
        }

        /// <summary>
        /// Clearing the parent's children also removes its placeholder node before the real
        /// children are added.
        /// </summary>
        private void ClearChildNodes(TreeNode parentNode)
        {
            if (parentNode != null)
                parentNode.Nodes.Clear();
            else
                _treeViewManager.ClearNodes();
        }

        private static int GetMaxSearchResults()
        {
            // Converted through ToString to an int; passed on to the property view load.
            var maxSearchResults = Convert.ToInt32(DesktopContextBase.CurrentSession.UserProfileSettings.Max_Search_Results.ToString());

            return maxSearchResults;
        }

        private static DocNode.NodeSortModeEnum GetSortMode()
        {
            // The profile's sort mode id is cast to the DocNode sort enum.
            var sortMode = (DocNode.NodeSortModeEnum)Convert.ToInt32(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Node_Sort_Mode_ID);

            return sortMode;
        }

        /// <summary>
        /// Adds each folder as a node named by its id, so it can be looked up by key, with the
        /// DocNode in Tag and an image chosen by id. Folders with children get a placeholder child
        /// so they show an expand arrow and their children load in AfterExpand.
        /// </summary>
        private void AddFolderNodeListToTree(List<DocNode> nodeList,
                                          UserControlStatus userControlStatusCurrentOperation,
                                          TreeNode parentNode,
                                          bool useStatus)
        {
            var nodeCount = 0L;
            foreach (var n in nodeList)
            {
                // With status on, a cancelled or missing status stops the loop, leaving the nodes
                // added so far; with status off the loop always runs to the end.
                if (useStatus &&
                    (userControlStatusCurrentOperation == null ||
                     userControlStatusCurrentOperation.Cancelled))
                    return;

                var newNode = new TreeNode(n.Node_Display_Name)
                {
                    Name = n.Node_ID.ToString(), //this is used to update the node name
                    Tag = n
                };

                _treeViewManager.SetTreeNodeImage(newNode, n.Node_ID);

                /*
                 * Code for child nodes
                 */
                if (parentNode == null)
                {
                    // add top level node
                    _treeViewManager.AddTopLevelNode(newNode, 0);

                    // add the dummy node so we can expand this folder later
                    if (Convert.ToBoolean(n.Has_Children))
                    {
                        var dummy = newNode.Nodes.Add(SettingsManager.DummyFolderName);
                        dummy.Name = SettingsManager.DummyFolderName;
                    }
                }
                else
                {
                    // add child node to the parent
                    parentNode.Nodes.Add(newNode);

                    // add the dummy node so we can expand this folder later
                    if (Convert.ToBoolean(n.Has_Children))
                    {
                        var dummy = newNode.Nodes.Add(SettingsManager.DummyFolderName);
                        dummy.Name = SettingsManager.DummyFolderName;
                    }

                }

                /* update the ui */
                if (nodeCount > 0 && nodeCount % 20 == 0) Refresh();

                // The count is checked before it is incremented, so repaints happen before the
                // 21st, 41st and later nodes.
                nodeCount++;
            } // end foreach
        }

        /// <summary>
        /// At the top level, reads the folder structure tree and its children; below it, reads the
        /// parent folder's children with View access for the current user. In both cases the
        /// children are stored on the parent object and that list is returned. A parent node
        /// without a DocNode returns null.
        /// </summary>
        private List<DocNode> GetFolderViewNodes(TreeNode parentNode, bool useStatus, UserControlStatus userControlStatusCurrentOperation, DocNode.NodeSortModeEnum sortMode)
        {
            var api = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var childNodes = new List<DocNode>();

            if (parentNode == null)
            {
                var rootNode = api.Read_Document_Group_Tree_ByID(ConstsToRefactor.FolderStructureTreeId);
                var treeApi = new DocGroupTreeApi(DesktopContextBase.CurrentSession);
                treeApi.Read_Child_Node_List_FolderView(rootNode, sortMode, true);
                childNodes = rootNode.Child_Document_Group_Node_List;
            }
            else
            {
                var docNode = (DocNode)parentNode.Tag;
                if (docNode == null)
                    return null;

                var apiCall = new DocGroupNodeApiCall(DesktopContextBase.CurrentSession);
                apiCall.Read_Child_Node_List(docNode, (int)DesktopContextBase.CurrentSession.Current_User_ID, SecurityAccess.EnumBitAccessMaskNode.View, sortMode, true);
                childNodes = docNode.Child_Document_Group_Node_List;
            }
            return childNodes;
        }

        /// <summary>
        /// Collects PropValue Tags from parentNode upward, nearest first; other ancestors are
        /// skipped. For 2020 under Acme the result is [2020, Acme].
        /// </summary>
        internal List<PropValue> GetPropertyIdList(TreeNode parentNode)
        {
            var idList = new List<PropValue>();
            var tempParentNode = parentNode;
            while (tempParentNode != null)
            {
                if (!(tempParentNode.Tag is PropValue))
                {
                    tempParentNode = tempParentNode.Parent;
                    continue;
                }
                var p = (PropValue)tempParentNode.Tag;
                idList.Add(p);
                tempParentNode = tempParentNode.Parent;
            }
            return idList;
        }


        private TreeNode SearchTree(TreeNodeCollection nodes, int nodeID)
        {
            TreeNode toReturn = null;
            var nFound = false;
            foreach (TreeNode n in nodes)
            {
                if (n.Tag is DocNode && ((DocNode)n.Tag).Node_ID == nodeID)
                {
                    nFound = true;
                    toReturn = n;
                }

                if (!nFound) toReturn = SearchTree(n.Nodes, nodeID);
            }

            return toReturn;
        }

        #region Special Methods

        //-----Drag and Drop Routines--------------------------------------
        private void Reset_Hover_View()
        {
            // Nothing to reset when no node is highlighted; otherwise paints it white with black
            // text and forgets it.
            if (_hoverNode == null) return;

            _hoverNode.BackColor = Color.White;
            _hoverNode.ForeColor = Color.Black;
            _hoverNode = null;
        }

        /// <summary>
        /// A node at the same or higher level cannot be a descendant. Otherwise it walks up at most
        /// Level steps: a child at level 3 checks its parents at levels 2 and 1 against parentNode.
        /// </summary>
        private bool Is_Node_Child_Of_ParentNode(TreeNode childNode, TreeNode parentNode)
        {
            if (childNode.Level <= parentNode.Level) return false;

            var nLevel = childNode.Level;

            for (var i = 0; i < nLevel; i++)
            {
                if (Equals(childNode.Parent, parentNode)) return true;
                childNode = childNode.Parent;
            }

            return false;
        }

        /// <summary>
        /// Walks from childNode upward while a parent exists, comparing each visited node's DocNode
        /// id with parentNode; the top-level node itself is not compared.
        /// </summary>
        private bool Is_Node_Child_Of_ParentNode(TreeNode childNode, DocNode parentNode)
        {
            while (childNode.Parent != null)
            {
                if (parentNode.Node_ID == ((DocNode)childNode.Tag).Node_ID) return true;
                childNode = childNode.Parent;
            }

            return false;
        }
        //---------------------------------------------------------------

        // Set the visibility of the Contextmenustrip buttons
        private void Reset_ContextView_Buttons()
        {
            // Makes every menu item visible so Set_ContextView_Buttons can start from a known
            // state.
            foreach (ToolStripItem item in contextMenuStripTreeView.Items)
                item.Visible = true;

            toolStripSeparator2.Visible = true;
        }

        /// <summary>
        /// Rebuilt each time the menu opens: all items shown, then the move, custom-view and
        /// recycler items hidden, then items hidden by node type. Visible is overwritten here each
        /// time, but Enabled on Empty recycler keeps the value ChangeSuperAdminVisibility set at
        /// load.
        /// </summary>
        private void Set_ContextView_Buttons()
        {
            Reset_ContextView_Buttons();
            emptyRecyclerToolStripMenuItem.Visible = false;
            moveUpToolStripMenuItem.Visible = false;
            moveDownToolStripMenuItem.Visible = false;
            addToCustomPropertyViewToolStripMenuItem.Visible = false;

            if (_treeViewManager.GetSelectedNode() == null)
            {
                deleteToolStripMenuItem.Visible = false;
                addFilesToolStripMenuItem.Visible = false;
                setDefToolStripMenuItem.Visible = false;
                newToolStripMenuItem.Visible = false;
                permissionsToolStripMenuItem.Visible = false;
                addFilesToolStripMenuItem.Visible = false;
                cutToolStripMenuItem.Visible = false;
                copyToolStripMenuItem.Visible = false;
                deleteToolStripMenuItem.Visible = false;
                pasteToolStripMenuItem.Visible = false;
                sendToToolStripMenuItem.Visible = false;
                toolStripSeparator2.Visible = false;
                openToolStripMenuItem.Visible = false;
                propertiesToolStripMenuItem.Visible = false;
                emptyRecyclerToolStripMenuItem.Visible = false;
                folderHistoryToolStripMenuItem.Visible = false;
                return;
            }

            // Folder nodes are classified by system name; every rule below only hides items,
            // except Empty recycler.
            if (_treeViewManager.GetSelectedNode().Tag is DocNode)
            {
                var notIndexOrCustomFolder = false;
                var isRecycler = false;
                var isUserContentNode = false;
                var isGroupContentNode = false;
                var isPublicContentNode = false;
                var isGuestsNode = false;
                var isUsersNode = false;
                var isAdministratorsNode = false;
                var docNode = (DocNode)_treeViewManager.GetSelectedNode().Tag;
                
                // Every folder except "Index Folder" and "Custom Folder" goes through the extra
                // rules below, which always hide Delete and Cut.
                if (docNode.Node_System_Name != "Index Folder"
                    &&
                    docNode.Node_System_Name != "Custom Folder")
                    notIndexOrCustomFolder = true;
                // The "Index Folder" itself hides add, new, startup-folder and delete.
                if (docNode.Node_System_Name == "Index Folder")
                {
                    addFilesToolStripMenuItem.Visible = false;
                    newToolStripMenuItem.Visible = false;
                    setDefToolStripMenuItem.Visible = false;
                    deleteToolStripMenuItem.Visible = false;
                }

                // A folder counts as a recycler when its own system name, or any folder
                // ancestor's, ends with "Recycler", so subfolders of a recycler get the same menu.
                if (docNode.Node_System_Name.EndsWith("Recycler"))
                {
                    isRecycler = true;
                }
                else
                {
                    var currentNode = _treeViewManager.GetSelectedNode();
                    while (currentNode != null)
                    {
                        if (currentNode.Tag is DocNode)
                            if(((DocNode) currentNode.Tag).Node_System_Name.EndsWith("Recycler"))
                            {
                                isRecycler = true;
                                break;
                            }
                        currentNode = currentNode.Parent;
                    }
                }

                // The root content folders and the administrator, user and guest group folders
                // hide add and new; all but the user root also hide Set startup folder.
                if (docNode.Node_System_Name == "Root User Documents")
                    isUserContentNode = true;
                if (docNode.Node_System_Name == "Root Group Documents")
                    isGroupContentNode = true;
                if (docNode.Node_System_Name == "Root Public Documents")
                    isPublicContentNode = true;
                if (docNode.Node_System_Name == ConstsToRefactor.String_Group_Administrators)
                    isAdministratorsNode = true;
                if (docNode.Node_System_Name == ConstsToRefactor.String_Group_Users)
                    isUsersNode = true;
                if (docNode.Node_System_Name == ConstsToRefactor.string_Group_Guests)
                    isGuestsNode = true;

                // Hidden again by default; only the recycler rule below shows it.
                emptyRecyclerToolStripMenuItem.Visible = false;

                if (notIndexOrCustomFolder)
                {
                    deleteToolStripMenuItem.Visible = false;
                    deleteToolStripMenuItem.Visible = false;
                    cutToolStripMenuItem.Visible = false;
                    if (isUserContentNode)
                    {
                        addFilesToolStripMenuItem.Visible = false;
                        newToolStripMenuItem.Visible = false;
                    }
                    if (isGroupContentNode)
                    {
                        addFilesToolStripMenuItem.Visible = false;
                        newToolStripMenuItem.Visible = false;
                        setDefToolStripMenuItem.Visible = false;
                    }
                    if (isPublicContentNode)
                    {
                        addFilesToolStripMenuItem.Visible = false;
                        newToolStripMenuItem.Visible = false;
                        setDefToolStripMenuItem.Visible = false;
                    }
                    if (isAdministratorsNode)
                    {
                        addFilesToolStripMenuItem.Visible = false;
                        newToolStripMenuItem.Visible = false;
                        setDefToolStripMenuItem.Visible = false;
                    }
                    if (isUsersNode)
                    {
                        addFilesToolStripMenuItem.Visible = false;
                        newToolStripMenuItem.Visible = false;
                        setDefToolStripMenuItem.Visible = false;
                    }
                    if (isGuestsNode)
                    {
                        addFilesToolStripMenuItem.Visible = false;
                        newToolStripMenuItem.Visible = false;
                        setDefToolStripMenuItem.Visible = false;
                    }
                    // Recyclers show Empty recycler and hide delete, add, new and Set startup
                    // folder.
                    if (isRecycler)
                    {
                        emptyRecyclerToolStripMenuItem.Visible = true;
                        deleteToolStripMenuItem.Visible = false;
                        addFilesToolStripMenuItem.Visible = false;
                        setDefToolStripMenuItem.Visible = false;
                        newToolStripMenuItem.Visible = false;
                        setDefToolStripMenuItem.Visible = false;
                    }
                }
            }
            else if (_treeViewManager.GetSelectedNode().Tag is PropValue)
            {
                //Property Value object selected
                deleteToolStripMenuItem.Visible = false;
                // Property values keep Open, View, Refresh, Properties, Permissions, History and
                // the export items, but hide editing, clipboard and Send To items.
                addFilesToolStripMenuItem.Visible = false;
                setDefToolStripMenuItem.Visible = false;
                newToolStripMenuItem.Visible = false;
                addFilesToolStripMenuItem.Visible = false;
                cutToolStripMenuItem.Visible = false;
                copyToolStripMenuItem.Visible = false;
                deleteToolStripMenuItem.Visible = false;
                pasteToolStripMenuItem.Visible = false;
                sendToToolStripMenuItem.Visible = false;
                toolStripSeparator2.Visible = false;
            }
            else if (_treeViewManager.GetSelectedNode().Tag is PropType)
            {
                // Only property type nodes can be added to the custom property view.
                addToCustomPropertyViewToolStripMenuItem.Visible = true;
            }
        }

        #endregion

        #endregion

        /// <summary>
        ///     Calls Index View
        /// </summary>
        private void IndexViewSelected()
        {
            // Switches to the property-values tree, shows the filter toolbar and type panel, loads
            // the selected type, and saves IsSmartFolderSelectedEmptyId, not the type id, as the
            // preference.
            _treeViewManager._isPropValuesSelected = true;

            toolStripFolderFilter.Visible = true;
            _treeViewManager.ShowSmartFoldersTree();
            pnlPickIndexType.Visible = true;
            FillIndexView();

            DesktopContextBase.CurrentSession.UserProfileSettings.UserControl_FolderTree_Display_Tree_Index = ConstsToRefactor.IsSmartFolderSelectedEmptyId;
        }

        /// <summary>
        /// Only super administrators get the Empty recycler item enabled; Set_ContextView_Buttons
        /// still decides its visibility each time the menu opens.
        /// </summary>
        private void ChangeSuperAdminVisibility()
        {
            emptyRecyclerToolStripMenuItem.Visible = DesktopContextBase.CurrentSession.IsLoginUserSuperAdmin;
            emptyRecyclerToolStripMenuItem.Enabled = DesktopContextBase.CurrentSession.IsLoginUserSuperAdmin;
        }

        /// <summary>
        /// In the index view, clears the document view and then either clears the tree (no type, or
        /// the invalid type id) or takes the selected type as current. In both views it then resets
        /// the name filter, hides the filtered tree and loads the property-values tree from the
        /// root.
        /// </summary>
        private void FillIndexView()
        {
            if (radIndexView.Checked)
            {
                FormManager.ClearFormDockContentDocumentView();
                if (cmbPropertyType.SelectedItem == null)
                {
                    _treeViewManager.ClearNodes();
                    return;
                }
                if (((PropType)cmbPropertyType.SelectedItem).Type_ID == InvalidValueConsts.InvalidValueInt16)
                {
                    _treeViewManager.ClearNodes();
                    return;
                }
                CurrentPropertyTypeId = ((PropType)cmbPropertyType.SelectedItem).Type_ID;
            }

            // The handler is removed while the text is cleared so the reset does not start the
            // debounce timer and filter a second time.
            toolStripTxtNameFilter.TextChanged -= toolStripTextBox1_TextChanged;
            toolStripTxtNameFilter.Text = string.Empty;
            // The filtered tree is hidden and emptied so earlier filter results do not remain
            // after the type changes.
            _treeViewManager.GetTreeDocumentFoldersFiltered().HideTreeView();
            _treeViewManager.GetTreeDocumentFoldersFiltered().ClearNodes();
            _treeViewManager.GetTreePropValues().ShowTreeView();
            // Loads from the root using the CurrentPropertyTypeId set above.
            LoadNodesByParentTreeNode(null, _useStatus, false);
            // Added back only after loading, so later typing filters again.
            toolStripTxtNameFilter.TextChanged += toolStripTextBox1_TextChanged;
        }
    }



}
