using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Desktop.Ui.Views.Status;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews
{
using System.Drawing.Drawing2D;
using MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues.Model;
    /// <summary>
    /// This is used to bridge a TreeView/TreeNode to a View/TreeNode, so that
    /// the app can use a different TreeView control without modifiying the TreeView/TreeNode
    /// code base.
    /// </summary>
    public interface ITreeViewBridge
    {
        #region Properties
        /// <summary>
        /// Returns true if visible
        /// </summary>
        bool IsVisible();

        /// <summary>
        /// Returns a selected node the UI thread
        /// </summary>
        TreeNode GetSelectedNodeWithThreadSafety();

        /// <summary>
        /// Selects a node in the UI thread that is already visible in the control
        /// </summary>
        void SelectNode(TreeNode value);

        /// <summary>
        /// gets the context Menustrip for the treeview
        /// </summary>
        ContextMenuStrip GetContextMenuStrip();

        /// <summary>
        /// Sets the Context menustrip for the treeview
        /// </summary>
        void SetContextMenuStrip(ContextMenuStrip contextMenuStripTreeView);

        /// <summary>
        /// Sets the image list to the treeview
        /// </summary>
        void SetImageList(ImageList imageList);

        /// <summary>
        /// Begins updating the underlying TreeView control: Should always precede ResetCacheAndPopulateRange
        /// </summary>
        void BeginUpdateTreeView();

        /// <summary>
        /// Begins suspend the underlying TreeView control
        /// </summary>
        void SuspendLayoutTreeView();

        /// <summary>
        /// Begins resume the underlying TreeView control: Should always precede ResetCacheAndPopulateRange
        /// </summary>
        void ResumeLayoutTreeView();

        /// <summary>
        /// Ends updating the underlying TreeView control: Should always follow ResetCacheAndPopulateRange.
        /// Clears the model.
        /// </summary>
        void EndUpdateTreeView();

        /// <summary>
        /// Clears the nodes of the treeview
        /// </summary>
        void ClearNodes();

        /// <summary>
        /// checks whether the treeview object is disposed
        /// </summary>
        bool IsDisposed();


        /// <summary>
        /// Adds a Top Node to the TreeView
        /// </summary>
        void AddTopNode(TreeNode treeNode, int totalRows);

        /// <summary>
        /// Gets a reference to the model's treenodes
        /// </summary>
        TreeNodeCollection GetNodes();

        /// <summary>
        /// Selects the treeview to give it focus
        /// </summary>
        void Select();

        /// <summary>
        /// Initiates a drag, which copies a pointer to or the actual object you pass and the allowed drag effects to the TreeView control.
        /// </summary>
        void DoDragDrop(object p, DragDropEffects dragDropEffects);

        /// <summary>
        /// Converts the point to Client, relative to the TreeView control
        /// </summary>
        Point PointToClient(Point point);

        /// <summary>
        /// Gets a node based on the screen x and y coordinates.
        /// </summary>
        TreeNode GetNodeAt(int x, int y);

        /// <summary>
        /// Gets a node based on the screen x and y coordinates.
        /// </summary>
        TreeNode GetNodeAt(Point mouseLocation);

        /// <summary>
        /// Returns the underlying TreeView's Handle
        /// </summary>
        IntPtr GetHandle();

        /// <summary>
        /// gets a Bridge to a TreeView control
        /// </summary>
        ITreeViewBridge GetTreeView();

        /// <summary>
        /// Returns the selected nodes in the UI thread
        /// </summary>
        List<TreeNode> GetSelectedNodesWithThreadSafety();

        /// <summary>
        /// Shows a TreeView in the UI thread
        /// </summary>
        void ShowTreeView();

        /// <summary>
        /// Hides the TreeView in the UI thread
        /// </summary>
        void HideTreeView();
        #endregion

        #region Methods
        #region Model Methods
        /// <summary>
        /// gets the node count
        /// </summary>
        int NodesCount();

        /// <summary>
        /// gets a node at a specific index
        /// </summary>
        TreeNode GetNodeAtIndex(int p);

        /// <summary>
        /// Adds a child node to the Models selected tree node.
        /// </summary>
        void AddChildNode(TreeNode parentNode, TreeNode childNode, int totalRows);

        /// <summary>
        /// Adds childNodes range to the models' selected tree node.
        /// </summary>
        /// <param name="childNodes">List of childNodes to add to the model in which the TreeView references in itn's tag</param>
        /// <param name="parentNode">Provides th context of a selected items on the treeview</param>
        void AddChildNodes(List<TreeNode> childNodes, TreeNode parentNode, int totalRows);
        #endregion

        #region Events

        /// <summary>
        /// Custom event to handle underlying TreeView event.  This event allows the code to override the edit ability
        /// of a individual nodes. Some nodes, like SearchResult nodes, are not allowed to change name, and therefore,
        /// are not editable.
        /// </summary>
        event NodeLabelEditEventHandler CustomAfterLabelEdit;

        /// <summary>
        /// Custom event to handle underlying TreeView event
        /// </summary>
        event MouseEventHandler CustomMouseDown;
        /// <summary>
        /// These events re-raise the underlying TreeView events, so handlers attach to the bridge
        /// and the control behind it can be replaced.
        /// </summary>
        event DragEventHandler CustomDragEnter;
        event DragEventHandler CustomDragOver;
        event EventHandler CustomDragLeave;
        event ItemDragEventHandler CustomItemDrag;
        event DragEventHandler CustomDragDrop;
        event TreeViewEventHandler CustomAfterExpand;
        event KeyEventHandler CustomKeyDown;
        event KeyEventHandler CustomKeyUp;
        event TreeViewEventHandler CustomAfterSelect;

        /// <summary>
        /// raised before a node is opened... the handler should call ResetCacheAndPopualteRange before
        /// the expansion occurs.
        /// </summary>
        event EventHandler CustomResetCacheAndPopulateRange;
        #endregion
        #endregion

        /// <summary>
        /// Returns the underlying control itself, for callers that need members the bridge does not
        /// wrap.
        /// </summary>
        Control GetControl();

        /// <summary>
        /// Initializes the underlying TreeView control
        /// </summary>
        void Initalize();

        /// <summary>
        /// Gets a page of property values of a type, filtered by the search criteria and text filter
        /// </summary>
        List<PropValue> GetFilteredValueListBySearchCriteria(bool isShowAllVersions, List<MeltaRex.Domain.SearchCriteria.SearchCriteria> listCriteria, PropType type, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter);

        /// <summary>
        /// Gets a page of property values of a type, filtered only by the text filter
        /// </summary>
        List<PropValue> GetUnFilteredValueList(short typeId, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter);

        /// <summary>
        /// Sets the image of a tree node
        /// </summary>
        void SetTreeNodeImage(TreeNode treeNode, int id);

        /// <summary>
        /// Populates the child property nodes of a parent node
        /// </summary>
        void PopulatePropertyView(TreeNode parentNode, bool useStatus, UserControlStatus userControlStatusCurrentOperation, int maxSearchResults, short currentPropertyTypeIndex, short topLevelTypeId, short nextChildTypeId, List<PropType> typeList, bool isTypeLast, string textFilter);

        /// <summary>
        /// Gets the search criteria of a tree node
        /// </summary>
        List<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetSearchCriteria(TreeNode parentNode);

        /// <summary>
        /// Gets the search criteria of a cache object
        /// </summary>
        List<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetSearchCriteria(CacheObject cacheObject);

        /// <summary>
        /// Filters the folders by text
        /// </summary>
        void FilterFoldersByText(string text, ITreeViewBridge treeViewBridgefiltered, ITreeViewBridge treeViewBridge, ref bool settingTreeNode);

        /// <summary>
        /// Gets the property values and types selected by a cache object
        /// </summary>
        List<PropValueAndType> GetSelectedPropertyList(CacheObject selectedCacheObject);

        /// <summary>
        /// Gets the property values and types selected by a property value and type
        /// </summary>
        List<PropValueAndType> GetSelectedPropertyList(PropValueAndType selectedPropValue);
    }
}
