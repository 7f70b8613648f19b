/*
 * Builds and serves a WinForms tree of document property folders. A top node for a property type
 * holds one child per value, plus "Defined" and "Not Defined" entries. PopulatePropertyView works
 * out which property type to load from the parent node, then fetches that type's values from
 * BLDocumentManager. It fetches either all values of the type or only those matching search
 * criteria, depending on the settings and the saved-search XML in the current session. The
 * criteria come from the PropValue-tagged ancestors of the node being expanded. It then adds the
 * values as child nodes with icons and expand placeholders. Text filtering swaps this tree for a
 * second tree view through ITreeViewBridge and copies in only the matching first-level children.
 * Control events are relayed to the Custom* events so that owners can react without subclassing.
 */
namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.DocNodes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MeltaRex.Desktop.Ui.Context;
    using MeltaRex.Domain;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.DocNodes;
    using MeltaRex.Domain.InvalidValue;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.PropTypes;
    using MeltaRex.Domain.PropValues.Entities;
    using MeltaRex.Domain.Search;
    using MeltaRex.Domain.SearchCriteria;
    using ZendaRex.Helper.DateAndTime;
    using ZendaRex.Helper.List;
    using System.Linq;
    using Base;
    using Domain.Sql;
    using Managers.Settings;
    using Desktop.Ui.Theme;
    using Desktop.Resources;
    using MeltaRex.Desktop.Ui;
    using Desktop.Ui.Managers;
    using ZendaRex.Helper.Desktop.Controls;

    public class UcSmartFoldersDocNodesView : TreeView, ITreeViewBridge
    {
        /// <summary>
        /// Runs the designer setup first and then replaces its OwnerDrawAll draw mode with Normal,
        /// so in this mode the tree draws its nodes itself. Also fills the parent and keeps the
        /// selection highlighted when focus leaves.
        /// </summary>
        public UcSmartFoldersDocNodesView()
        {
            this.InitializeComponent();
            this.DrawMode = TreeViewDrawMode.Normal;
            this.Dock = DockStyle.Fill;
            this.HideSelection = false;
        }

        public bool IsVisible()
        {
            return this.Visible;
        }

        /// <summary>
        /// When called off the UI thread, it marshals itself onto the control's thread with Invoke.
        /// There InvokeRequired is false, so the recursive call returns SelectedNode directly,
        /// which may be null when nothing is selected.
        /// </summary>
        public TreeNode GetSelectedNodeWithThreadSafety()
        {
            if (this.InvokeRequired)
            {
                return (TreeNode)this.Invoke(new Func<TreeNode>(this.GetSelectedNodeWithThreadSafety));
            }
            else
            {
                return SelectedNode;
            }
        }
        
        public void SelectNode(TreeNode value)
        {
            SelectedNode = value;
        }

        public ContextMenuStrip GetContextMenuStrip()
        {
            return ContextMenuStrip;
        }

        public void SetContextMenuStrip(ContextMenuStrip contextMenuStripTreeView)
        {
            ContextMenuStrip = contextMenuStripTreeView;
        }

        public void SetImageList(ImageList imageList)
        {
            ImageList = imageList;
        }

        public void BeginUpdateTreeView()
        {
            BeginUpdate();
        }

        public void SuspendLayoutTreeView()
        {
            SuspendLayout();
        }

        public void ResumeLayoutTreeView()
        {
            ResumeLayout();
        }

        public void EndUpdateTreeView()
        {
            base.EndUpdate();
        }

        public void ClearNodes()
        {
            Nodes.Clear();
        }

        public bool IsDisposed()
        {
            return base.IsDisposed;
        }

        /// <summary>
        /// Adds the node as a new root at the end of the root collection.
        /// </summary>
        public void AddTopNode(TreeNode treeNode, int totalRows)
        {
            Nodes.Add(treeNode);
        }

        public TreeNodeCollection GetNodes()
        {
            return Nodes;
        }

        public void Select()
        {
            base.Select();
        }

        public void DoDragDrop(object p, DragDropEffects dragDropEffects)
        {
            base.DoDragDrop(p, dragDropEffects);
        }

        public Point PointToClient(Point point)
        {
            return base.PointToClient(point);
        }

        public TreeNode GetNodeAt(Point mouseLocation)
        {
            return base.GetNodeAt(mouseLocation);
        }

        public TreeNode GetNodeAt(int x, int y)
        {
            return base.GetNodeAt(x, y);
        }

        public IntPtr GetHandle()
        {
            return Handle;
        }

        public ITreeViewBridge GetTreeView()
        {
            return this;
        }

        /// <summary>
        /// Marshals to the UI thread the same way as the single-node getter. The result always
        /// holds exactly one entry, SelectedNode, even when that entry is null.
        /// </summary>
        public List<TreeNode> GetSelectedNodesWithThreadSafety()
        {
            if (this.InvokeRequired)
            {
                return (List<TreeNode>)this.Invoke(new Func<List<TreeNode>>(this.GetSelectedNodeList));
            }
            else
            {
                return this.GetSelectedNodeList();
            }
        }

        public void ShowTreeView()
        {
            Show();
        }

        public void HideTreeView()
        {
            Hide();
            
        }

        public int NodesCount()
        {
            return Nodes.Count;
        }

        /// <summary>
        /// Indexes the root collection directly, so an index outside 0..NodesCount()-1 throws.
        /// </summary>
        public TreeNode GetNodeAtIndex(int p)
        {
            return Nodes[p];
        }

        public void AddChildNode(TreeNode parentNode, TreeNode childNode, int totalRows)
        {
            parentNode.Nodes.Add(childNode);
        }

        /// <summary>
        /// Relayed copies of the TreeView events. Each is raised by the matching private handler in
        /// the Control events region, only when it has subscribers.
        /// </summary>
        public event NodeLabelEditEventHandler CustomAfterLabelEdit;
        public event MouseEventHandler CustomMouseDown;
        public event DragEventHandler CustomDragEnter;
        public event DragEventHandler CustomDragOver;
        public event EventHandler CustomDragLeave;
        public event ItemDragEventHandler CustomItemDrag;
        public event DragEventHandler CustomDragDrop;
        public event TreeViewEventHandler CustomAfterExpand;
        public event KeyEventHandler CustomKeyDown;
        public event KeyEventHandler CustomKeyUp;
        public event TreeViewEventHandler CustomAfterSelect;
        public event EventHandler CustomResetCacheAndPopulateRange;

        /// <summary>
        /// Starts as false and is what IsControlLoaded reports.
        /// </summary>
        private bool _isLoaded = false;
        /// <summary>
        /// Designer container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Control GetControl()
        {
            return this;
        }

        public void Initalize()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Runs a search over document property values of the given type with the criteria list.
        /// totalRows is set to the count of the returned list.
        /// </summary>
        public List<PropValue> GetFilteredValueListBySearchCriteria(bool isShowAllVersions, List<SearchCriteria> listCriteria, PropType type, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            List<PropValue> valueList = manager.Select_Document_Property_Value_List_BySearchCriteraAndPropertyTypeID(listCriteria, isShowAllVersions, type.Type_ID, true, true, true, true);
            totalRows = valueList.Count;
            return valueList;
        }
        
        /// <summary>
        /// Loads every stored value for the type; the short id is widened to int for the manager
        /// call. totalRows is the count of the whole returned list.
        /// </summary>
        public List<PropValue> GetUnFilteredValueList(short typeId, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            List<PropValue> valueList = manager.Select_Document_Property_Value_List_ByTypeID((int)typeId);
            totalRows = valueList.Count;
            return valueList;
        }

        /// <summary>
        /// Picks the small-image index for a node from the type of its Tag; tags of any other type
        /// leave the node's images as they are. The id is used to build cache keys. For example, a
        /// DocNode with id 42 is looked up as "NodeID:42", and a value with id 42 as "ValueID:42".
        /// </summary>
        public void SetTreeNodeImage(TreeNode treeNode, int id)
        {
            if (treeNode.Tag is DocNode)
            {
                DocNode docNode = (DocNode) treeNode.Tag;

                // With no custom icon data, the folder image is chosen by a suffix of the system
                // name. Names ending in " Recycler" or " Index Queue" get their special theme
                // images, and everything else gets the default folder image.
                if (docNode.NodeIcon.Node_Icon_Data == null)
                {
                    if (docNode.Node_System_Name.EndsWith(" Recycler"))
                    {
                        treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultRecyclerFolderImageName);
                        treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultRecyclerFolderImageName);
                    }
                    else if (docNode.Node_System_Name.EndsWith(" Index Queue"))
                    {
                        treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultIndexQueueFolderImageName);
                        treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultIndexQueueFolderImageName);
                    }
                    else
                    {
                        treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultFolderImageName);
                        treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultFolderImageName);
                    }
                }
                else
                {
                    // Refreshes the image lists for this node before the lookup, so that a custom
                    // icon registered under "NodeID:<id>" can be found by name.
                    ImageListManager.Update_Image_Lists_ByGroupNodeId(docNode, false);
                    
                    // A custom icon index of 0 or more wins. Otherwise a mapped system icon is
                    // used. If neither exists, ImageIndex and SelectedImageIndex keep their
                    // earlier values.
                    if (ImageListManager.GetSmallImageIndexByName("NodeID:" + id) >= 0)
                    {
                        treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName("NodeID:" + id);
                        treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName("NodeID:" + id);
                    }
                    else if (ImageListManager.Node_To_System_Icon_Dictionary.ContainsKey(id))
                    {
                        treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName(ImageListManager.Node_To_System_Icon_Dictionary[id]);
                        treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName(ImageListManager.Node_To_System_Icon_Dictionary[id]);
                    }
                }                
            }
            else if (treeNode.Tag is PropValue)
            {
                PropValue objectPropertyValue = (PropValue) treeNode.Tag;

                // A value with no icon data falls back to the theme's default property-folder
                // image, whatever IconSystemName holds.
                if (objectPropertyValue.IconData ==null || (string.IsNullOrEmpty(objectPropertyValue.IconSystemName) && objectPropertyValue.IconData == null))
                {
                    treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyFolderImageName);
                    treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyFolderImageName);
                }
                else
                {
                    // Same order as for DocNodes: register the value's icon, prefer
                    // "ValueID:<id>", and then fall back to the system-icon mapping.
                    ImageListManager.Update_Image_Lists_ByPropertyValueId((PropValue)treeNode.Tag, false);
                    
                    if (ImageListManager.GetSmallImageIndexByName("ValueID:" + id) >= 0)
                    {
                        treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName("ValueID:" + id);
                        treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName("ValueID:" + id);
                    }
                    else if (ImageListManager.PropertyValue_To_System_Icon_Dictionary.ContainsKey(id))
                    {
                        treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName(ImageListManager.PropertyValue_To_System_Icon_Dictionary[id]);
                        treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName(ImageListManager.PropertyValue_To_System_Icon_Dictionary[id]);
                    }
                }
            }
            else if (treeNode.Tag is PropType)
            {
                treeNode.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyTypeFolderImageName);
                treeNode.SelectedImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyTypeFolderImageName);
            }
        }
        
        /// <summary>
        /// Loads only the first page, from row 0 to the standard virtual list page size. It then
        /// builds the nodes under parentNode, or as a new root when parentNode is null.
        /// topLevelTypeId is the starting type, and nextChildTypeId names the type whose folder is
        /// created when one is needed.
        /// </summary>
        public void PopulatePropertyView(TreeNode parentNode, bool useStatus, Status.UserControlStatus userControlStatusCurrentOperation, int maxSearchResults, short currentPropertyTypeIndex, short topLevelTypeId, short nextChildTypeId, List<PropType> typeList, bool isTypeLast, string textFilter)
        {
            int totalRows = 0;
            int rowNumberStart = 0;
            int rowNumberEnd = ZendaRexVirtualListView.StandardPageSize;

            List<PropValue> valueList = GetValueNodesList(parentNode, useStatus, userControlStatusCurrentOperation, topLevelTypeId, typeList, rowNumberStart, rowNumberEnd, out totalRows);
            AddValueNodeListToTree(valueList, maxSearchResults, userControlStatusCurrentOperation, useStatus, parentNode, topLevelTypeId,
                nextChildTypeId, isTypeLast, totalRows);
        }
        
        /// <summary>
        /// Walks from parentNode up to the root and turns each PropValue-tagged node into an
        /// equality criterion for that value's property type. Nodes with other tags are stepped
        /// over. The list is ordered from nearest ancestor outward.
        /// </summary>
        public List<SearchCriteria> GetSearchCriteria(TreeNode parentNode)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            List<SearchCriteria> criteria = new List<SearchCriteria>();
            TreeNode nonNodeFilterNode = parentNode;
            while (nonNodeFilterNode != null)
            {
                if (nonNodeFilterNode.Tag is PropValue == false)
                {
                    nonNodeFilterNode = nonNodeFilterNode.Parent;
                }
                else
                {
                    PropValue value = (PropValue)nonNodeFilterNode.Tag;

                    // If a value's type cannot be read, the walk stops and the criteria collected
                    // so far are returned, dropping any higher ancestors.
                    PropType type = manager.Read_Document_Property_Type_ByID((int)value.Property_Type_ID);
                    if (type == null)
                    {
                        return criteria;
                    }

                    SearchCriteria critNew = new SearchCriteria(DesktopContextBase.CurrentSession, type, "=");
                    critNew.Enabled = true;
                    string value1 = string.Empty;
                    // Date values are compared as ISO 8601 text so the search gets a
                    // culture-independent string. A null date becomes an empty value.
                    if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                    {
                        if (value.Value_DateTime != null)
                        {
                            value1 = value.Value_DateTime.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                        }
                        else
                        {
                            value1 = string.Empty;
                        }
                    }
                    else
                    {
                        value1 = value.Value_Display_Name;
                    }

                    critNew.Value = value1;
                    // For values with id -10000, the node text decides the search mode. The
                    // Defined text searches for any value and the Not Defined text for a missing
                    // value. Any other text keeps the criterion's default mode with the value set
                    // above.
                    if (value.Value_ID == -10000)
                    {
                        if (nonNodeFilterNode.Text == ConstsToRefactor.String_Defined)
                        {
                            critNew.ValueSearchByType = ValueSearchByTypeEnum.Defined;
                        }
                        else if (nonNodeFilterNode.Text == ConstsToRefactor.String_Not_Defined)
                        {
                            critNew.ValueSearchByType = ValueSearchByTypeEnum.NotDefined;
                        }
                    }                    
                    criteria.Add(critNew);
                    nonNodeFilterNode = nonNodeFilterNode.Parent;
                }
            }

            return criteria;
        }

        public List<SearchCriteria> GetSearchCriteria(CacheObject cacheObject)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// An empty filter shows the full tree and hides and empties the filtered one. Any other
        /// text hides the full tree, shows the filtered one and rebuilds it from the full tree. The
        /// filter is matched without regard to case because both sides are upper-cased.
        /// </summary>
        public void FilterFoldersByText(string text, ITreeViewBridge treeViewBridgeFiltered, ITreeViewBridge treeViewBridge, ref bool settingTreeNode)
        {
            if (text == "")
            {
                try
                {
                    // Both trees suspend painting inside try, and finally ends the updates.
                    // Painting therefore resumes even if showing, hiding or filtering throws.
                    treeViewBridge.BeginUpdateTreeView();
                    treeViewBridgeFiltered.BeginUpdateTreeView();

                    treeViewBridge.ShowTreeView();
                    treeViewBridgeFiltered.HideTreeView();
                    treeViewBridgeFiltered.ClearNodes();
                }
                finally
                {
                    treeViewBridge.EndUpdateTreeView();
                    treeViewBridgeFiltered.EndUpdateTreeView();
                }
            }
            else
            {
                try
                {
                    treeViewBridge.BeginUpdateTreeView();
                    treeViewBridgeFiltered.BeginUpdateTreeView();

                    treeViewBridge.HideTreeView();
                    treeViewBridgeFiltered.ShowTreeView();

                    FilterTreeFirstLevel(text.ToUpper(), treeViewBridgeFiltered, treeViewBridge, ref settingTreeNode);
                }
                finally
                {
                    treeViewBridge.EndUpdateTreeView();
                    treeViewBridgeFiltered.EndUpdateTreeView();
                }
            }
        }
        
        public List<PropValueAndType> GetSelectedPropertyList(CacheObject selectedCacheObject)
        {
            return new ZendaRexList<PropValueAndType>();
        }

        public List<PropValueAndType> GetSelectedPropertyList(PropValueAndType selectedPropValue)
        {
            return new ZendaRexList<PropValueAndType>();
        }

        /// <summary>
        /// Inserts the whole list in one AddRange call rather than node by node.
        /// </summary>
        public void AddChildNodes(List<TreeNode> nodes, TreeNode parentNode, int totalRows)
        {
            parentNode.Nodes.AddRange(nodes.ToArray());
        }

        /// <summary>
        /// Returns null on an empty tree instead of letting the indexer throw.
        /// </summary>
        public TreeNode GetFirstNode()
        {
            if (GetNodes().Count > 0)
            {
                return GetNodes()[0];
            }
            else
            {
                return null;
            }
        }

        public void BeginUpdate()
        {
            base.BeginUpdate();
        }

        public void SuspendLayout()
        {
            base.SuspendLayout();
        }

        public void ResumeLayout()
        {
            base.ResumeLayout();
        }

        /// <summary>
        /// Skips the base call once the control is disposed, so a late end-of-update during
        /// teardown does not act on a dead control.
        /// </summary>
        public void EndUpdate()
        {
            if (!IsDisposed())
            {
                base.EndUpdate();
            }
        }

        /// <summary>
        /// Copies the node references in collection order into a new list; later changes to the
        /// collection do not change this list.
        /// </summary>
        public List<TreeNode> ConvertTreeNodeCollectionToTreeNodeList(TreeNodeCollection col)
        {
            List<TreeNode> tempList = new ZendaRexList<TreeNode>();
            for (int i = 0; i < col.Count; i++)
            {
                tempList.Add(col[i]);
            }

            return tempList;            
        }

        private List<TreeNode> GetSelectedNodeList()
        {
            List<TreeNode> list = new List<TreeNode>();
            list.Add(SelectedNode);
            return list;
        }

        /// <summary>
        /// Asks the TreeView to draw the node itself. This handler is only raised in owner-draw
        /// modes.
        /// </summary>
        private void UserControlTreeView_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Builds one node per value under a type folder. After the values it appends the Defined
        /// and Not Defined entries, then adds the batch in one call and expands the folder. A null
        /// list adds nothing.
        /// </summary>
        private void AddValueNodeListToTree(List<PropValue> valueList, int maxSearchResults, 
            Status.UserControlStatus userControlStatusCurrentOperation, bool useStatus, TreeNode parentNode,
            short topLevelTypeId, short lastChildTypeId, bool isTypeLast, int totalRows)
        {
            if (valueList == null)
            {
                return;
            }

            long numberofNodesProcessed = 0;

            TreeNode parentNodeTemp = null;
            // A type folder for lastChildTypeId is created when there is no parent (the root
            // level) or when the parent is a value. When the parent is already a type folder, the
            // values go straight into it.
            if (parentNode == null || parentNode.Tag is PropValue)
            {
                // Add Parent Type Folder if at TopLevel or if this is parentNode is a Property Value
                BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                PropType type = manager.Read_Document_Property_Type_ByID(lastChildTypeId);

                parentNodeTemp = new TreeNode(type.Type_Display_Name);
                parentNodeTemp.Name = string.Empty;
                parentNodeTemp.Tag = type;
                parentNodeTemp.ImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyTypeFolderImageName;
                parentNodeTemp.SelectedImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyTypeFolderImageName;

                if (parentNode == null)
                {
                    // Top Level
                    AddTopNode(parentNodeTemp, 1);
                }
                else
                {
                    AddChildNode(parentNode, parentNodeTemp, 1);
                }
            }
            else if (parentNode.Tag is PropType)
            {
                parentNodeTemp = parentNode;
            }

            List<TreeNode> nodes = new List<TreeNode>();

            foreach (PropValue value in valueList)
            {
                // When status tracking is on, a missing or cancelled status stops the build. The
                // nodes built so far are dropped, but a type folder created above stays in the
                // tree.
                if (useStatus && (userControlStatusCurrentOperation == null || userControlStatusCurrentOperation.Cancelled))
                {
                    return;
                }

                // Date values show in the full date-time format, and all other values show their
                // display name.
                string valueName = string.Empty;
                if (value.Value_DateTime != null)
                {
                    valueName = value.Value_DateTime.Value.ToString(ConstsToRefactor.FullDateTimeFormat);
                }
                else
                {
                    valueName = value.Value_Display_Name;
                }

                TreeNode treeNode = new TreeNode(valueName);
                // The value id becomes the node key, and the value itself stays in Tag for
                // criteria building and icon lookup.
                treeNode.Name = value.Value_ID.ToString();
                treeNode.Tag = value;

                SetTreeNodeImage(treeNode, value.Value_ID);

                // Unless this is the last type level, a named placeholder child is added. It gives
                // the node an expand glyph, and its children can be loaded when it is expanded.
                if (!isTypeLast)
                {
                    TreeNode dummyChild = treeNode.Nodes.Add(SettingsManager.DummyFolderName);
                    dummyChild.Name = SettingsManager.DummyFolderName;
                }

                nodes.Add(treeNode);

                // Repaints the control every 100 values. The counter is checked before it is
                // incremented, so for example the first refresh happens while the 101st value is
                // handled. The new nodes are not in the tree until AddChildNodes runs.
                if (numberofNodesProcessed > 0 && numberofNodesProcessed % 100 == 0)
                {
                    Refresh();
                }

                numberofNodesProcessed++;
            }

            // The Defined and Not Defined entries are always added, even for an empty value list.
            // They also get placeholders unless this is the last type level.
            TreeNode nodeDefined = GetDefinedTreeNode(lastChildTypeId);
            TreeNode nodeNotDefined = GetTreeNodeNotDefined(lastChildTypeId);

            if (!isTypeLast)
            {
                TreeNode nodeDefinedDummyChild = nodeDefined.Nodes.Add(SettingsManager.DummyFolderName);
                nodeDefinedDummyChild.Name = SettingsManager.DummyFolderName;

                TreeNode nodeNotDefinedDummyChild = nodeNotDefined.Nodes.Add(SettingsManager.DummyFolderName);
                nodeNotDefinedDummyChild.Name = SettingsManager.DummyFolderName;
            }

            nodes.Add(nodeDefined);
            nodes.Add(nodeNotDefined);

            AddChildNodes(nodes, parentNodeTemp, totalRows);

            parentNodeTemp.Expand();
        }

        /// <summary>
        /// Creates the Not Defined entry with a blank folder value for the type as its Tag. Its
        /// Name is empty, unlike value nodes, and its fixed text is what GetSearchCriteria and the
        /// text filter recognise it by.
        /// </summary>
        private static TreeNode GetTreeNodeNotDefined(short typeId)
        {
            TreeNode nodeNotDefined = new TreeNode(ConstsToRefactor.String_Not_Defined);
            nodeNotDefined.Name = string.Empty;

            PropValue valueNotDefined = PropValue.CreateBlankFolderPropertyValue(DesktopContextBase.CurrentSession, typeId);

            nodeNotDefined.Tag = valueNotDefined;
            nodeNotDefined.ImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyNotDefinedImageName;
            nodeNotDefined.SelectedImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyNotDefinedImageName;
            return nodeNotDefined;
        }

        /// <summary>
        /// Twin of the Not Defined builder: same blank folder value and empty Name, with the
        /// Defined text and image.
        /// </summary>
        private TreeNode GetDefinedTreeNode(short typeId)
        {
            TreeNode nodeDefined = new TreeNode(ConstsToRefactor.String_Defined);
            nodeDefined.Name = string.Empty;

            PropValue valueDefined = PropValue.CreateBlankFolderPropertyValue(DesktopContextBase.CurrentSession, typeId);

            nodeDefined.Tag = valueDefined;
            nodeDefined.ImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyDefinedImageName;
            nodeDefined.SelectedImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyDefinedImageName;
            return nodeDefined;
        }

        /// <summary>
        /// A user setting chooses the source. When it is on, values are limited to those found by a
        /// search. When it is off, the saved-search XML decides between all values and a filtered
        /// list. Both paths are given isShowAllVersions as false.
        /// </summary>
        private List<PropValue> GetValueNodesList(TreeNode parentNode, bool useStatus, Status.UserControlStatus userControlStatusCurrentOperation, 
            short typeId, List<PropType> typeList, int rowNumberStart, int rowNumberEnd, out int totalRows)
        {
            totalRows = 0;
            List<PropValue> valueList = new List<PropValue>();
            PropType type = null;
            bool isShowAllVersions = false;

            bool isFilterValuesOnSearchResults = SettingsManager.GetIsFilterValuesOnSearchResults();

            if (isFilterValuesOnSearchResults)
            {
                valueList = GetValuesForFilterValuesOnSearchResults(parentNode, useStatus, userControlStatusCurrentOperation, typeId,
                    typeList, isShowAllVersions, rowNumberStart, rowNumberEnd, out totalRows);
            }
            else
            {
                valueList = GetValues(parentNode, useStatus, userControlStatusCurrentOperation, typeId,
                    typeList, isShowAllVersions, rowNumberStart, rowNumberEnd, out totalRows);
            }
            return valueList;
        }

        /// <summary>
        /// Resolves the type to load from the parent node. Below a value it is the next type in
        /// typeList; on a type folder it is that folder's type; otherwise typeId is kept. The
        /// parent's ancestor criteria are also gathered. An unknown type returns an empty list with
        /// totalRows 0.
        /// </summary>
        private List<PropValue> GetValuesForFilterValuesOnSearchResults(TreeNode parentNode, bool useStatus, Status.UserControlStatus userControlStatusCurrentOperation,
            short typeId, List<PropType> typeList, bool isShowAllVersions, int rowNumberStart, int rowNumberEnd, out int totalRows)
        {
            totalRows = 0;
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PropType type;
            List<PropValue> valueList = new List<PropValue>();
            List<SearchCriteria> listCriteria = new List<SearchCriteria>();
            if (parentNode != null)
            {
                listCriteria = GetSearchCriteria(parentNode);

                short currentTypeIdFromNode = InvalidValueConsts.InvalidValueInt16;
                if (parentNode.Tag is PropValue)
                {
                    currentTypeIdFromNode = ((PropValue)parentNode.Tag).Property_Type_ID;
                    typeId = GetNextPropertyTypeIdFromIndexView(typeList, currentTypeIdFromNode);
                }
                else if (parentNode.Tag is PropType)
                {
                    currentTypeIdFromNode = ((PropType)parentNode.Tag).Type_ID;
                    typeId = currentTypeIdFromNode;
                }
            }

            type = manager.Read_Document_Property_Type_ByID(typeId);
            if (type == null)
            {
                return valueList;
            }

            // The saved-search criteria are added only when the XML is set and the type passes the
            // type-id filter. Otherwise a LIKE criterion with an empty value on this type is
            // added.
            if (!string.IsNullOrWhiteSpace(DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml) && IndexViewFilterOnIsInCustomTypeIds(typeId))
            {
                listCriteria.AddRange(Search.Get_Search_Criteria_From_XML(DesktopContextBase.CurrentSession, DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml));
            }
            else
            {
                var crit = new SearchCriteria(DesktopContextBase.CurrentSession, type, "LIKE");
                crit.Enabled = true;
                crit.Value = "";
                listCriteria.Add(crit);
            }

            valueList = GetFilteredValueListBySearchCriteria(isShowAllVersions, listCriteria, type, rowNumberStart, rowNumberEnd, out totalRows, string.Empty);
            return valueList;
        }

        /// <summary>
        /// An empty id setting lets every type through. Otherwise the setting is split on commas
        /// and the entries are compared as plain text. For example, "3,5,12" admits type 5, but "3,
        /// 5" does not, because the entry is " 5".
        /// </summary>
        private bool IndexViewFilterOnIsInCustomTypeIds(int propTypeId)
        {
            if (string.IsNullOrWhiteSpace(DesktopContextBase.CurrentSession.IndexViewFilterOnTypeIds))
            {
                return true;
            }

            string[] typeIdList = DesktopContextBase.CurrentSession.IndexViewFilterOnTypeIds.Split(',');

            return typeIdList.Contains(propTypeId.ToString());
        }

        /// <summary>
        /// Resolves the type from the parent in the same way as the search-results path. With no
        /// saved-search XML, every value of the type is loaded without criteria. Otherwise the
        /// ancestor criteria plus the saved-search criteria filter the values.
        /// </summary>
        private List<PropValue> GetValues(TreeNode parentTreeNode, bool useStatus, Status.UserControlStatus userControlStatusCurrentOperation,
            short typeId, List<PropType> typeList, bool isShowAllVersions, int rowNumberStart, int rowNumberEnd, out int totalRows)
        {
            totalRows = 0;
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<PropValue> valueList = new List<PropValue>();

            PropType type;
            List<SearchCriteria> listCriteria = new List<SearchCriteria>();

            if (parentTreeNode != null)
            {
                short currentTypeIdFromNode = InvalidValueConsts.InvalidValueInt16;
                if (parentTreeNode.Tag is PropValue)
                {
                    currentTypeIdFromNode = ((PropValue)parentTreeNode.Tag).Property_Type_ID;
                    typeId = GetNextPropertyTypeIdFromIndexView(typeList, currentTypeIdFromNode);
                }
                else if (parentTreeNode.Tag is PropType)
                {
                    currentTypeIdFromNode = ((PropType)parentTreeNode.Tag).Type_ID;
                    typeId = currentTypeIdFromNode;
                }
            }

            type = manager.Read_Document_Property_Type_ByID(typeId);

            if (string.IsNullOrWhiteSpace(DesktopContextBase.CurrentSession.IndexViewFilterOffSavedSearchXml))
            {
                List<PropValue> valueListDatabase = GetUnFilteredValueList(type.Type_ID, rowNumberStart, rowNumberEnd, out totalRows, string.Empty);
                if (valueListDatabase != null)
                {
                    valueList = valueListDatabase;
                }
            }
            else
            {
                if (parentTreeNode != null)
                {
                    listCriteria = GetSearchCriteria(parentTreeNode);
                }

                listCriteria.AddRange(GetCustomIndexViewFilterOffSavedSearchXml());
                valueList = GetFilteredValueListBySearchCriteria(isShowAllVersions, listCriteria, type, rowNumberStart, rowNumberEnd, out totalRows, string.Empty);
            }

            return valueList;
        }

        /// <summary>
        /// Parses the saved-search XML held in the current session into search criteria.
        /// </summary>
        private IEnumerable<SearchCriteria> GetCustomIndexViewFilterOffSavedSearchXml()
        {
            return Search.Get_Search_Criteria_From_XML(DesktopContextBase.CurrentSession, DesktopContextBase.CurrentSession.IndexViewFilterOffSavedSearchXml);
        }

        /// <summary>
        /// Rebuilds the filtered tree from the full tree's first root only: a copy of that root
        /// plus clones of its direct matching children. Defined and Not Defined are always kept.
        /// Deeper levels are matched only through their cloned parents.
        /// </summary>
        private void FilterTreeFirstLevel(string filter, ITreeViewBridge treeViewBridgeFiltered, ITreeViewBridge treeViewBridge, ref bool settingTreeNode)
        {
            treeViewBridgeFiltered.ClearNodes();

            if (treeViewBridge.NodesCount() == 0)
            {
                return;
            }

            TreeNode newParentNode = new TreeNode(treeViewBridge.GetNodeAtIndex(0).Text);
            newParentNode.Tag = treeViewBridge.GetNodeAtIndex(0).Tag;
            newParentNode.ImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyTypeFolderImageName;
            newParentNode.SelectedImageKey = ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyTypeFolderImageName;

            int totalRows = 0;
            treeViewBridgeFiltered.AddTopNode(newParentNode, totalRows);

            foreach (TreeNode childNode in treeViewBridge.GetNodeAtIndex(0).Nodes)
            {
                // The filter arrives upper-cased, so for example "inv" becomes "INV" and matches a
                // child whose text is "Invoice".
                if (childNode.Text.ToUpper().Contains(filter) || childNode.Text == ConstsToRefactor.String_Defined || childNode.Text == ConstsToRefactor.String_Not_Defined)
                {
                    treeViewBridgeFiltered.GetNodeAtIndex(0).Nodes.Add((TreeNode)childNode.Clone());
                }
            }

            // The caller's flag is raised around Expand, because Expand raises AfterExpand on the
            // same thread. Handlers that read the flag can then tell this programmatic expand
            // apart from a user expand.
            settingTreeNode = true;
            treeViewBridgeFiltered.GetNodeAtIndex(0).Expand();
            settingTreeNode = false;
        }

        /// <summary>
        /// Returns the type after typeId in typeList, stepping over the folder-view entry both as a
        /// match and as a result. For example, with ids [F, 5, 7, 9], where F is the folder-view
        /// id, 5 gives 7 and 7 gives 9. For 9, the last id, or any id not in the list, typeId
        /// itself is returned.
        /// </summary>
        private short GetNextPropertyTypeIdFromIndexView(List<PropType> typeList, short typeId)
        {
            bool getNext = false;
            foreach (var item in typeList)
            {
                if(item.Type_ID==ConstsToRefactor.IsFolderViewSelectedId){

                    continue;
                }
                if (getNext == true)
                {
                    return item.Type_ID;
                }

                if (item.Type_ID == typeId)
                {
                    getNext = true;
                }
            }

            return typeId;
        }
        
        public bool IsControlLoaded()
        {
            return _isLoaded;
        }

        #region Control events

        /// <summary>
        /// Each handler in this region forwards its TreeView event to the matching Custom* event
        /// only when that event has subscribers, passing on the same sender and arguments.
        /// </summary>
        private void UserControlTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (CustomAfterLabelEdit != null)
            {
                CustomAfterLabelEdit(sender, e);
            }
        }

        private void UserControlTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if(CustomMouseDown != null)
            {
                CustomMouseDown(sender, e);
            }
        }

        private void UserControlTreeView_DragEnter(object sender, DragEventArgs e)
        {
            if(CustomDragEnter != null)
            {
                CustomDragEnter(sender, e);
            }
        }

        private void UserControlTreeView_DragOver(object sender, DragEventArgs e)
        {
            if(CustomDragOver != null)
            {
                CustomDragOver(sender, e);
            }
        }

        private void UserControlTreeView_DragLeave(object sender, EventArgs e)
        {
            if(CustomDragLeave != null)
            {
                CustomDragLeave(sender, e);
            }
        }

        private void UserControlTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if(CustomItemDrag != null)
            {
                CustomItemDrag(sender, e);
            }
        }

        private void UserControlTreeView_DragDrop(object sender, DragEventArgs e)
        {
            if(CustomDragDrop != null)
            {
                CustomDragDrop(sender, e);
            }
        }

        private void UserControlTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if(CustomAfterExpand != null)
            {
                CustomAfterExpand(sender, e);
            }
        }

        private void UserControlTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if(CustomKeyDown != null)
            {
                CustomKeyDown(sender, e);
            }
        }

        private void UserControlTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            if(CustomKeyUp != null)
            {
                CustomKeyUp(sender, e);
            }
        }

        private void UserControlTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if(CustomAfterSelect != null)
            {
                CustomAfterSelect(sender, e);
            }            
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the designer container when disposing explicitly and then lets the TreeView
        /// release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer setup: sets owner draw and the line colour, and subscribes the relay handlers
        /// to their TreeView events. The constructor later replaces the draw mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlTreeView
            // 
            this.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.LineColor = System.Drawing.Color.Black;
            this.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.UserControlTreeView_AfterLabelEdit);
            this.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.UserControlTreeView_AfterExpand);
            this.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.UserControlTreeView_DrawNode);
            this.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.UserControlTreeView_ItemDrag);
            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.UserControlTreeView_AfterSelect);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.UserControlTreeView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.UserControlTreeView_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.UserControlTreeView_DragOver);
            this.DragLeave += new System.EventHandler(this.UserControlTreeView_DragLeave);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserControlTreeView_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserControlTreeView_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControlTreeView_MouseDown);
            this.ResumeLayout(false);

        }
    }
}
