/*
 * Shows property types and their values as an indented, expandable tree drawn in a virtual list
 * view, and fetches values from the document manager one page at a time. A first load inserts a
 * type row and reads up to CACHE_LOAD_SIZE values. It appends synthetic Defined and Not Defined
 * entries, grows the row cache by the total count and fills only the first page; the cache event
 * fills further rows as they scroll into view. HeaderTreeMapData records where each level's block
 * of rows sits, and expanding or collapsing a row inserts or removes a child block and resizes the
 * cache to match. Each fetch that can read its property type overwrites _state with the type, type
 * list, text filter and criteria it used, and the reset, paging and expand paths read from it, so
 * they rely on a load having run first. Search criteria for a selection are built by walking from
 * its row up through its ancestors, one equality condition per value row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.List;
using ZendaRex.Helper.TreeView;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Search;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.DragDrop;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Theme;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain.InvalidValue;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues
{
    /// <summary>
    /// This ux loads PropValues on a page by page basis. It will load CACHE_LOAD_SIZE
    /// records per PropValue on each call. All additonal records will be added by
    /// the cache event when the view is scrolled.
    /// </summary>
    public class UcSmartFoldersPropValuesView : UcSmartFoldersPropValuesViewBase, ITreeViewBridge
    {
        /// <summary>
        /// Number of value rows read and cached when a level is first shown;
        /// AddInitalRangeValueObjects caches at most this many, and the rest are fetched by the
        /// cache event as they come into view.
        /// </summary>
        public const int CACHE_LOAD_SIZE = 100;
      
        /// <summary>
        /// When true, each newly shown value level gets two extra rows, Defined and Not Defined,
        /// which are counted in its total; it starts true and nothing in this class changes it.
        /// </summary>
        bool _addDefinedAndNotDefined = true;
        private bool _filterOn = false; 
        /// <summary>
        /// Designer image list; it starts as the small, large and state image list, and the
        /// constructor and SetImageList later replace those assignments.
        /// </summary>
        ImageList imageList1;

       /// <summary>
       /// Stores a state object of all attributes that were
       /// required to create a deep level node for a type node for a
       /// specific item.
       /// </summary>
        CachedTreeViewState _state = new CachedTreeViewState();

        /// <summary>
        /// Holds imageList1 so that Dispose releases it along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region constructor

        /// <summary>
        /// Hooks mouse clicks, the paging event and the reset event to this view's handlers, so
        /// rows are expanded, selected and filled in on demand rather than all at load.
        /// </summary>
        public UcSmartFoldersPropValuesView()
        {
            // InitializeComponent must run first: it assigns imageList1 to all three image lists,
            // and the StateImageList assignment below then replaces the state list with the shared
            // one, whose images the code picks by index 0 for collapsed and 1 for expanded.
            InitializeComponent();
            
            GetListView().MouseClick += UserControlBetaCustomTreeViewProperties_MouseClick;
            GetListView().MouseDoubleClick += UserControlBetaCustomTreeViewProperties_MouseDoubleClick;
            // Raised when the virtual list needs rows that are not cached yet; the handler fetches
            // their values page by page.
            CacheItemsEvent += UserControlBetaCustomTreeViewProperties_GetNextPagedCacheItems;
            ResetCacheAndPopulateRangeEvent += UserControlBetaCustomTreeViewProperties_ResetCacheAndPopulateRange;
            
            // This sort order string is converted by ConvertSortOrderSTringToInt and passed to
            // every paged search made by this view.
            VirualListViewSortOrder = "DESC";
            
            StateImageList = ImageListManager.TreeStateImageList;
            this.FullRowSelect = true;

            // Rows accept drops; DragOver always reports Move, and DragDrop acts only when the
            // target row is a value row.
            this.AllowDrop = true;
            this.DragOver +=new DragEventHandler(UcSmartFoldersPropValuesView_DragOver);
            this.DragDrop +=new DragEventHandler(UcSmartFoldersPropValuesView_DragDrop);
        }

        /// <summary>
        /// Handles a drop onto a value row: the smart folders presenter turns the target value into
        /// the list of values to apply, and DragDropManager processes the dropped data against
        /// them. Drops on type rows, placeholder rows or empty space return without doing anything.
        /// </summary>
        void UcSmartFoldersPropValuesView_DragDrop(object sender, DragEventArgs e)
        {            
            // Drag coordinates arrive in screen space, so they are converted to client space
            // before the row is hit-tested.
            Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
            ListViewItem dropItem = this.GetItemAt(clientPoint.X, clientPoint.Y);
            if (dropItem == null || !(dropItem.Tag is PropValueAndType)) return;

            DragDropManager dropManager = new DragDropManager();
            SmartFoldersPresenter presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);


            // The presenter works out the values from the dropped-on value; the view only passes
            // the row's tag.
            List<PropValueAndType> values=   presenter.GetIndexesToAddFromIndexView_ByPropValue((PropValueAndType)dropItem.Tag);
            dropManager.ProcessDropData(e.Data, values, null, null, true);
        }

        /// <summary>
        /// Accepts every drag as a move wherever the pointer is; whether anything happens is
        /// decided on drop.
        /// </summary>
        void UcSmartFoldersPropValuesView_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region IValuesTreeView Members

        /// <summary>
        /// Raised by a single click outside a row's expand zone, with a TreeNode built from the
        /// clicked row.
        /// </summary>
        public event TreeViewEventHandler CustomAfterSelect;
        public event EventHandler CustomResetCacheAndPopulateRange;

        public event DragEventHandler CustomDragEnter;
        public event DragEventHandler CustomDragOver;
        public event EventHandler CustomDragLeave;
        public event ItemDragEventHandler CustomItemDrag;
        public event DragEventHandler CustomDragDrop;
        public event NodeLabelEditEventHandler CustomAfterLabelEdit;
        public event MouseEventHandler CustomMouseDown;
        public event TreeViewEventHandler CustomAfterExpand;
        public event KeyEventHandler CustomKeyDown;
        public event KeyEventHandler CustomKeyUp;
        #endregion

        #region ITreeViewBridge Members


        public void DoDragDrop(object p, DragDropEffects dragDropEffects)
        {
        }

        /// <summary>
        /// Uses one image list for both the large and small icon views.
        /// </summary>
        public void SetImageList(ImageList imageList)
        {
            LargeImageList = imageList;
            SmallImageList = imageList;
        }

        /// <summary>
        /// Entry point for showing a type: clears the view and loads the top level for
        /// topLevelTypeId, passing on the status, type list and text filter.
        /// </summary>
        public void PopulatePropertyView(
           System.Windows.Forms.TreeNode parentNode        
            , bool useStatus
            , UserControlStatus userControlStatusCurrentOperation
            , int maxSearchResults
            , short currentPropertyTypeIndex
            , short topLevelTypeId
            , short nextChildTypeId
            , List<MeltaRex.Domain.PropTypes.PropType> typeList
            , bool isTypeLast
            , string textFilter
            )
        {
            // With a type id of 0 the call returns before clearing, so rows already shown stay as
            // they are.
            if (topLevelTypeId == 0) return;

            LoadFirstTime(useStatus, userControlStatusCurrentOperation, topLevelTypeId, nextChildTypeId, typeList, textFilter);
        }

        /// <summary>
        /// Returns no criteria for a null node or a type node; for a value node it finds the cached
        /// row whose tag is that value and builds criteria from that row and its ancestors.
        /// </summary>
        public List<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetSearchCriteria(System.Windows.Forms.TreeNode treeNode)
        {
            if (treeNode == null) return new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();
            if (treeNode.Tag is PropType) return new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();

            // If no cached row is found and the lookup gives null, the overload's loop does not
            // run and the returned list is empty.
            ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject = GetCacheItemByTagObject(treeNode.Tag as MeltaRex.Domain.PropValues.Entities.PropValueAndType);


            return GetSearchCriteria(cacheObject);
        }

        /// <summary>
        /// Collects the value tags on the path from the given row up to the root, nearest first, so
        /// a value row under another value gives [row value, parent value]. Type rows are stepped
        /// over. If a value's property type cannot be read, the walk stops and returns the values
        /// found so far.
        /// </summary>
        public List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> GetSelectedPropertyList(ZendaRex.Helper.Desktop.Controls.CacheObject selectedCacheObject)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);

            List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> list = new List<MeltaRex.Domain.PropValues.Entities.PropValueAndType>();
            while (selectedCacheObject != null)
            {
                if (!(selectedCacheObject.Tag is MeltaRex.Domain.PropValues.Entities.PropValueAndType))
                {
                    // Type rows carry no value, so the walk moves straight to the parent row.
                    selectedCacheObject = GetParentFromCacheObject(selectedCacheObject);
                    continue;
                }

                PropValue mPropValue = (PropValue)((MeltaRex.Domain.PropValues.Entities.PropValueAndType)selectedCacheObject.Tag);
                MeltaRex.Domain.PropTypes.PropType propertyType = blDocumentManager.Read_Document_Property_Type_ByID((int)mPropValue.Property_Type_ID);

                // A type that can no longer be read ends the walk, returning only the values
                // nearer the selection.
                if (propertyType == null) return list;
                list.Add((MeltaRex.Domain.PropValues.Entities.PropValueAndType)selectedCacheObject.Tag);
                selectedCacheObject = GetParentFromCacheObject(selectedCacheObject);
                continue;
            }

            return list;
        }

        /// <summary>
        /// Finds the cached row whose tag is selectedPV and walks upward from there with the
        /// cache-object overload.
        /// </summary>
        public List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> GetSelectedPropertyList(PropValueAndType selectedPV)
        {
            ZendaRex.Helper.Desktop.Controls.CacheObject selectedCacheObject = GetCacheItemByTagObject(selectedPV);
            return GetSelectedPropertyList(selectedCacheObject);
        }

        /// <summary>
        /// Builds one equality criterion per value row on the path from the given row to the root,
        /// nearest first, each tied to that value's property type. Type rows are stepped over, and
        /// the walk stops early, returning what it has, when a type cannot be read. Defined and Not
        /// Defined rows are recognised here by their row text.
        /// </summary>
        public List<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetSearchCriteria(ZendaRex.Helper.Desktop.Controls.CacheObject selectedCacheObject)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);

            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> list = new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();
            while (selectedCacheObject != null)
            {
                if (!(selectedCacheObject.Tag is MeltaRex.Domain.PropValues.Entities.PropValueAndType))
                {
                    selectedCacheObject = GetParentFromCacheObject(selectedCacheObject);
                    continue;
                }

                PropValue mPropValue = (PropValue)((MeltaRex.Domain.PropValues.Entities.PropValueAndType)selectedCacheObject.Tag);
                MeltaRex.Domain.PropTypes.PropType propertyType = blDocumentManager.Read_Document_Property_Type_ByID((int)mPropValue.Property_Type_ID);

                if (propertyType == null) return list;

                MeltaRex.Domain.SearchCriteria.SearchCriteria item = new MeltaRex.Domain.SearchCriteria.SearchCriteria((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession, propertyType, "=");
                item.Enabled = true;
                string str = string.Empty;
                // A date value is searched as a range: the start is the value formatted with the
                // helper's universal date format, and the end is one second later, so 10:15:30
                // gives an end of 10:15:31.
                if (propertyType.Type_Data_Type == MeltaRex.Domain.PropTypes.PropType.PropertyDataTypeEnum.DATETIME)
                {
                    // A date property with no date leaves the criterion value empty and sets no
                    // end value.
                    if (mPropValue.Value_DateTime.HasValue)
                    {
                        str = mPropValue.Value_DateTime.Value.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
                        item.TextDateSearchEndValue = mPropValue.Value_DateTime.Value.AddSeconds(1.0).ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
                    }
                    else
                        str = string.Empty;
                }
                else
                    str = mPropValue.Value_Display_Name;
                item.Value = str;
                // For a value with id -10000 the row text picks the search mode, Defined or
                // NotDefined; any other text leaves ValueSearchByType unset.
                if (mPropValue.Value_ID == -10000)
                {
                    if (selectedCacheObject.Lvi.Text == "[-Defined-]")
                        item.ValueSearchByType = ValueSearchByTypeEnum.Defined;
                    else if (selectedCacheObject.Lvi.Text == "[-Not Defined-]")
                        item.ValueSearchByType = ValueSearchByTypeEnum.NotDefined;
                }
                list.Add(item);
                // Moves to the row of the enclosing header's parent, one level up.
                selectedCacheObject = GetParentFromCacheObject(selectedCacheObject);
            }

            return list;
        }

        /// <summary>
        /// Reapplies a text filter by reloading from scratch. The property type of the first cached
        /// row is taken as the top type, and the type list saved in _state by the last fetch is
        /// reused. An empty cache leaves the view as it is.
        /// </summary>
        public void FilterFoldersByText(string textFilter, ITreeViewBridge treeViewBridgefiltered, ITreeViewBridge treeViewBridge, ref bool settingTreeNode)
        {
             
            // Row 0 holds the top level after a load; whether it is a type or a value, its
            // property type id is taken.
            ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject = GetCacheItemByIndex(0, true);            

            if (cacheObject == null) return; 
            
            short topLevelPropertyTypeId  = GetPropertyTypeIdFromCacheObject(cacheObject);
            LoadFirstTime(false, null, topLevelPropertyTypeId, topLevelPropertyTypeId, _state.Types, textFilter);

        }

        public void Initalize()
        {
            base.Initalize();
        }
        #endregion


        #region ITreeViewBridge Members


        public bool IsVisible()
        {
            return this.Visible;
        }

        public ContextMenuStrip GetContextMenuStrip()
        {
            return new ContextMenuStrip();
        }

        public bool IsDisposed()
        {
            // The cast to Control reads the control's own IsDisposed property rather than calling
            // this bridge method of the same name.
            return ((Control)this).IsDisposed;
        }

        public ITreeViewBridge GetTreeView()
        {
            return (ITreeViewBridge)this;
        }

        public System.Windows.Forms.Control GetControl()
        {
            return this;
        }

        public IntPtr GetHandle()
        {
            // Reading Handle creates the window handle if it does not exist yet.
            return this.Handle;
        }

        public void ClearNodes()
        {
            ClearTree();
        }

        /// <summary>
        /// Builds a TreeNode for the first selected row, or returns null when nothing is selected.
        /// When called off the UI thread, each read is run on the UI thread through Invoke, because
        /// list view state may only be read there.
        /// </summary>
        public TreeNode GetSelectedNodeWithThreadSafety()
        {
            if (this.GetListView().InvokeRequired)
            {
                bool noSelection = (bool)this.GetListView().Invoke(new Func<bool>(() => this.GetListView().SelectedIndices.Count == 0));
                if (noSelection) return null;
                ListViewItem selectedLvi = (ListViewItem)this.GetListView().Invoke(new Func<ListViewItem>(() => this.GetListView().Items[this.GetListView().SelectedIndices[0]]));
                return (TreeNode)this.GetListView().Invoke(new Func<TreeNode>(() => CreateTreeNodeFromListItem(selectedLvi)));
            }
            else
            {
                if (this.GetListView().SelectedIndices.Count == 0) return null;
                ListViewItem selectedLvi = this.GetListView().Items[this.GetListView().SelectedIndices[0]];
                return CreateTreeNodeFromListItem(selectedLvi);
            }

        }

        /// <summary>
        /// Returns the empty node collection of a new TreeView; rows of this view are not exposed
        /// as TreeNodes through this call.
        /// </summary>
        public TreeNodeCollection GetNodes()
        {
            System.Windows.Forms.TreeView dummy = new TreeView();
            return dummy.Nodes;
            
        }

        /// <summary>
        /// Returns a TreeNode for each selected cached row, or null when nothing is selected.
        /// Unlike the single-node form it does not marshal to the UI thread. Rows whose cache entry
        /// has no tag, such as No Longer Exists rows, add null entries.
        /// </summary>
        public List<TreeNode> GetSelectedNodesWithThreadSafety()
        {
            if (this.SelectedIndices.Count == 0) return null;


            List<ZendaRex.Helper.Desktop.Controls.CacheObject> selectedFvis = GetSelectedCacheItems();
            List<TreeNode> onSelectedAction = new List<TreeNode>();

            foreach (ZendaRex.Helper.Desktop.Controls.CacheObject selectedFvi in selectedFvis)
            {
                TreeNode treeNode = GetTreeNodeFromLvi(selectedFvi.Lvi);
                onSelectedAction.Add(treeNode);
            }
            return onSelectedAction;

        }


        public event TreeViewEventHandler CustomAfterCollapse;




        #endregion

        /// <summary>
        /// Reloads the view from scratch with the type, type list and text filter of the last
        /// fetch, using the same id as both top and child type.
        /// </summary>
        private void UserControlBetaCustomTreeViewProperties_ResetCacheAndPopulateRange(object sender, EventArgs e)
        {
            LoadFirstTime(false, null, _state.TypeId, _state.TypeId, _state.Types, _state.TextFilter);
        }
        

        /// <summary>
        /// Adds one level below parentCacheObject, or the top level when it is null: first a type
        /// header row when one is needed, then that type's value rows. Nothing is added when
        /// typeList is null or does not contain topLevelTypeId. After the rows and the header map
        /// change, the virtual list size is refreshed.
        /// </summary>
        private void LoadExpandedLevelOfNodes(ZendaRex.Helper.Desktop.Controls.CacheObject parentCacheObject, bool useStatus, UserControlStatus userControlStatusCurrentOperation, short topLevelTypeId, short nextChildTypeId, List<MeltaRex.Domain.PropTypes.PropType> typeList, string textFilter)
        {
            if (typeList == null) return;

            if (!(typeList.Exists(val => val.Type_ID == topLevelTypeId))) return;

            HeaderNode headerNodePropType = null;
            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);

            // This child type labels any new type header row; the values themselves are fetched
            // for the type resolved from the header node they are placed under.
            PropType nextChildType = blDocumentManager.Read_Document_Property_Type_ByID((int)nextChildTypeId);

            int parentCacheObjectindex = GetIndexOfCacheObject(parentCacheObject);

            // if its first time because there is no parent or the parent is a value then inorder
            // to show the child type it must be insert on the same level. 
            if (parentCacheObject == null || (parentCacheObject.Tag is PropValueAndType))
            {
                 // Adds the header row for nextChildType after the parent row and grows the cache
                 // by one slot for it.
                 headerNodePropType = AddPropertyTypeNodeOnNewLevel(parentCacheObject, nextChildType, parentCacheObjectindex);
            }
            else
            {
                // Expanding a type row reuses that row's own header, so its values go directly
                // beneath it without another type row.
                headerNodePropType = GetPropertyTypeHeaderNode(parentCacheObjectindex);
            }

            // this is the lowest node so no children expected
            AddPropertyValueStubsOnNewLevel(useStatus, userControlStatusCurrentOperation, topLevelTypeId, typeList, textFilter, headerNodePropType);

            // Must follow the cache growth, or the list keeps its old row count.
            UpdateUiForCache();

            HeaderTreeMapData.OutputDebugTree();
        }

        /// <summary>
        /// Fills the rows from StartCacheRange to EndCacheRange requested by the virtual list. It
        /// starts at the header block nearest the start, fetches the matching slice of that block's
        /// values, and moves on to the next header block until the range is filled or the headers
        /// run out.
        /// </summary>
        void UserControlBetaCustomTreeViewProperties_GetNextPagedCacheItems(object sender, EventArgs e)
        {
            CacheItemsEventArgs args = e as CacheItemsEventArgs;
            // The event is expected to carry CacheItemsEventArgs; any other args give null here.
            HeaderNode headerNode = HeaderTreeMapData.GetClosestHeaderNodeByCacheIndex(args.StartCacheRange);

            if (headerNode == null) return;
            int cacheIndex = HeaderTreeMapData.GetCacheIndexOfHeaderNode(headerNode);

            int cacheItemIndex = args.StartCacheRange;
            while (headerNode != null)
            {
                if (cacheItemIndex > args.EndCacheRange) break;

                int noOfNodesBefore= HeaderTreeMapData.GetNodeRangeOfPreviousNodesOnSameLevel(headerNode);
                // start and end are positions within the header's whole block, counting the blocks
                // of earlier siblings on the same level. Example: header at cache index 5, range
                // 150 to 199, no earlier siblings and NodeRange 300 give start = (150 - 5) + 1 =
                // 146 and end = 300.
                int start = ((cacheItemIndex - cacheIndex) + 1) + noOfNodesBefore;
                int end = headerNode.NodeRange + noOfNodesBefore;



                // Clamps end so no more rows are fetched than the requested range holds; in the
                // example 150 + 154 > 199, so end becomes 146 + 49 = 195, which is fifty rows.
                if (cacheItemIndex + (end - start) > args.EndCacheRange)
                {
                    end = start + (args.EndCacheRange - cacheItemIndex);
                }

                UpdateNodesInCacheRange(cacheItemIndex, start, end , headerNode);
                // Advances past the rows just filled; in the example cacheItemIndex becomes 200,
                // which ends the loop at the next check.
                cacheItemIndex += end - start +1;

                // Rebuilt rows start with the collapsed image, so an expanded header row gets the
                // expanded image back.
                if (headerNode.IsExpanded) ChangeToExpandImage(headerNode);
                headerNode = HeaderTreeMapData.GetNextHeaderNode(headerNode);

                // Running out of headers ends the fill even if rows of the range remain.
                if (headerNode == null) return;
                cacheIndex = HeaderTreeMapData.GetCacheIndexOfHeaderNode(headerNode);
            }
        }

        /// <summary>
        /// Sets the expanded state image, index 1, on the header's row; that row must be in the
        /// cache.
        /// </summary>
        private void ChangeToExpandImage(HeaderNode headerNode)
        {
            ListViewItem lvi = GetLviByIndex(HeaderTreeMapData.GetCacheIndexOfHeaderNode(headerNode), true);
            lvi.StateImageIndex = 1;


        }

        /// <summary>
        /// Rewrites cache entries starting at cacheIndex. A type header refreshes only its single
        /// row. A value header fetches positions start to end of its block and writes end - start +
        /// 1 rows; slots the fetch no longer fills get a No Longer Exists row, so start 146 and end
        /// 195 with 40 values returned give 40 value rows and 10 placeholders.
        /// </summary>
        private void UpdateNodesInCacheRange(int cacheIndex, int start, int end, HeaderNode headerNode)
        {

            if (headerNode.Tag is PropType)
            {
                base.UpdateCacheItem(cacheIndex, CreatePropTypeListViewCacheObject(headerNode, headerNode.Tag as PropType));
            }
            else if (headerNode.Tag is PropValueAndType)
            {
                short typeId = GetPropertyTypeIdFromHeaderNode(headerNode);
                // The fetch is made relative to the header's parent, so the type, criteria and
                // text filter are resolved again there, and _state is overwritten with them.
                PagedPropValueGroup values = GetPropertyValueNodesList(headerNode.Parent, false, null, typeId, _state.Types, start, end, _state.TextFilter,true);
                
                // The loop below runs from 0 to this count inclusive, matching the inclusive end
                // position.
                int noOfArrayItemsToCache = end - start;
                for (int i = 0; i <= noOfArrayItemsToCache; i++)
                {
                    if (values.IndexValueList.Count > i)
                        base.UpdateCacheItem(i + cacheIndex,
                                    CreatePropValueListViewCacheObject(headerNode, values.IndexValueList[i]));
                    else
                        base.UpdateCacheItem(i + cacheIndex,
                                    CreateListViewCacheObjectWhichNoLongerExistsInDb(headerNode));

                }
            }
            
            UpdateUiForCache();

        }

        /// <summary>
        /// Same walk as the cache-object form, but over the header map, so it never touches the row
        /// cache. Defined and Not Defined are recognised by the value's display name instead of the
        /// row text. It feeds the criteria for the filtered value fetches.
        /// </summary>
        public List<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetSearchCriteria(ZendaRex.Helper.TreeView.HeaderNode headerNode)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);

            var list = new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();
            while (headerNode != null)
            {
                if (!(headerNode.Tag is MeltaRex.Domain.PropValues.Entities.PropValueAndType))
                {
                    headerNode = headerNode.Parent;
                    continue;
                }

                PropValue mPropValue = (PropValue)((MeltaRex.Domain.PropValues.Entities.PropValueAndType)headerNode.Tag);
                MeltaRex.Domain.PropTypes.PropType propertyType = blDocumentManager.Read_Document_Property_Type_ByID((int)mPropValue.Property_Type_ID);

                if (propertyType == null) return list;

                MeltaRex.Domain.SearchCriteria.SearchCriteria item = new MeltaRex.Domain.SearchCriteria.SearchCriteria((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession, propertyType, "=");
                item.Enabled = true;
                string str = string.Empty;
                if (propertyType.Type_Data_Type == MeltaRex.Domain.PropTypes.PropType.PropertyDataTypeEnum.DATETIME)
                {
                    if (mPropValue.Value_DateTime.HasValue)
                    {
                        str = mPropValue.Value_DateTime.Value.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
                        item.TextDateSearchEndValue = mPropValue.Value_DateTime.Value.AddSeconds(1.0).ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
                    }
                    else
                        str = string.Empty;
                }
                else
                    str = mPropValue.Value_Display_Name;
                item.Value = str;
                if (mPropValue.Value_ID == -10000)
                {
                    if (mPropValue.Value_Display_Name == "[-Defined-]")
                        item.ValueSearchByType = ValueSearchByTypeEnum.Defined;
                    else if (mPropValue.Value_Display_Name == "[-Not Defined-]")
                        item.ValueSearchByType = ValueSearchByTypeEnum.NotDefined;
                }
                list.Add(item);
                headerNode = headerNode.Parent;
            }

            return list;
        }




        /// <summary>
        /// Finds the header block that holds the row and returns the cached row of that header's
        /// parent. Returns null at the top level or when no header covers the row.
        /// </summary>
        private ZendaRex.Helper.Desktop.Controls.CacheObject GetParentFromCacheObject(ZendaRex.Helper.Desktop.Controls.CacheObject selectedCacheObject)
        {
            HeaderNode selectedHeaderNode = HeaderTreeMapData.GetClosestHeaderNodeByCacheIndex(selectedCacheObject.Lvi.Index);
            if (selectedHeaderNode == null || selectedHeaderNode.Parent == null) return null;

            int propTypeHeaderCacheIndex = HeaderTreeMapData.GetCacheIndexOfHeaderNode(selectedHeaderNode.Parent);
            return GetCacheItemByIndex(propTypeHeaderCacheIndex, true);
        }

        /// <summary>
        /// Every full load starts by emptying the cache, then builds the top level with no parent
        /// row.
        /// </summary>
        private void LoadFirstTime(bool useStatus, UserControlStatus userControlStatusCurrentOperation, short topLevelTypeId, short nextChildTypeId, List<MeltaRex.Domain.PropTypes.PropType> typeList, string textFilter)
        {
            ClearCacheAndItems();
            LoadExpandedLevelOfNodes(null, useStatus, userControlStatusCurrentOperation, topLevelTypeId, nextChildTypeId, typeList, textFilter);
        }

        /// <summary>
        /// Fetches the first page of values for the type, reserves cache rows for the full count
        /// and fills the first page. Example: 3 values give totalRows 5, with rows 0 to 2 holding
        /// the values, 3 Defined and 4 Not Defined. With 500 values only 100 rows are filled now,
        /// and the Defined and Not Defined entries appended to the page list sit beyond them and
        /// are not cached here.
        /// </summary>
        private void AddPropertyValueStubsOnNewLevel(bool useStatus, UserControlStatus userControlStatusCurrentOperation, short topLevelTypeId, List<MeltaRex.Domain.PropTypes.PropType> typeList, string textFilter, ZendaRex.Helper.TreeView.HeaderNode headerNodePropType)
        {
            // Requests row numbers 0 to CACHE_LOAD_SIZE; TotalNoOfIndexes carries the full count
            // used to size the level.
            PagedPropValueGroup list = GetPropertyValueNodesList(headerNodePropType, useStatus, userControlStatusCurrentOperation, topLevelTypeId, typeList, 0, CACHE_LOAD_SIZE, textFilter, false);
            
            
            int totalRows = list.TotalNoOfIndexes;
            if (_addDefinedAndNotDefined)
            {
                // The synthetic entries are built for the top-level type found in typeList;
                // LoadExpandedLevelOfNodes has already checked it is present.
                PropType definedPropType = typeList.Find(val => val.Type_ID == topLevelTypeId);
                totalRows = totalRows + 2;
                PropValueAndType definedPV = PropValueAndType.GetDefined(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession, definedPropType);
                list.IndexValueList.Add(definedPV);

                PropValueAndType undefinedPV = PropValueAndType.GetUnDefined(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession, definedPropType);
                list.IndexValueList.Add(undefinedPV);
            }
            // The new header is tagged with the first value and spans totalRows rows; with
            // _addDefinedAndNotDefined true the list holds at least the two synthetic entries, so
            // index 0 exists.
            headerNodePropType = HeaderTreeMapData.InsertHeaderNodeOnNextLevel(headerNodePropType, (object)list.IndexValueList[0], totalRows);
            int childHeaderNodeIndex = HeaderTreeMapData.GetCacheIndexOfHeaderNode(headerNodePropType);

            // Reserves totalRows empty cache slots from the header's index so the virtual list can
            // show the level's full length before all values are read.
            GrowCacheAtIndex(totalRows, childHeaderNodeIndex);

            AddInitalRangeValueObjects(headerNodePropType, totalRows, childHeaderNodeIndex, list.IndexValueList);
        }

        /// <summary>
        /// Writes the first min(CACHE_LOAD_SIZE, totalRows) rows from the fetched list; values must
        /// hold at least that many entries.
        /// </summary>
        private void AddInitalRangeValueObjects(HeaderNode headerNode, int totalRows, int childHeaderNodeIndex, List<PropValueAndType> values)
        {
            int noOfArrayItemsToCache = CACHE_LOAD_SIZE;
            if (noOfArrayItemsToCache > totalRows) noOfArrayItemsToCache = totalRows;

            for (int i = 0; i < noOfArrayItemsToCache; i++)
            {
                base.UpdateCacheItem(i + childHeaderNodeIndex, CreatePropValueListViewCacheObject(headerNode, values[i]));
            }
        }

        /// <summary>
        /// True when the entry's Value_ID equals the shared invalid Int64 constant.
        /// </summary>
        private static bool IsDefinedOrUnDefined(List<PropValueAndType> values, int i)
        {
            return values[i].Value_ID == MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt64;
        }

        /// <summary>
        /// Looks up the header whose row is at the given cache index.
        /// </summary>
        private HeaderNode GetPropertyTypeHeaderNode(int parentCacheObjectindex)
        {
            return HeaderTreeMapData.GetHeaderNodeByHeaderCacheIndex(parentCacheObjectindex);
        }

        /// <summary>
        /// Inserts a header for the type after the parent row, passing the row that currently
        /// follows the parent to the header map, and adds one cache slot for it.
        /// </summary>
        private HeaderNode AddPropertyTypeNodeOnNewLevel(ZendaRex.Helper.Desktop.Controls.CacheObject parentCacheObject, MeltaRex.Domain.PropTypes.PropType lastChildType, int parentCacheObjectindex)
        {
            ZendaRex.Helper.Desktop.Controls.CacheObject nextCacheObject = GetCacheItemByIndex(parentCacheObjectindex + 1, true);
            HeaderNode headerNodePropType = HeaderTreeMapData.InsertHeaderNodeOnNextLevel(parentCacheObject, parentCacheObjectindex,  lastChildType, nextCacheObject);
            int headerTreeCacheIndex = HeaderTreeMapData.GetCacheIndexOfHeaderNode(headerNodePropType);
            GrowCacheAtIndex(1, headerTreeCacheIndex);

            return headerNodePropType;
        }
        
        /// <summary>
        /// Toggles a row: a row with no header, or one not marked expanded, is expanded, and an
        /// expanded one is collapsed. The state image is then set to 1 or 0 to match.
        /// </summary>
        private void ExpandOrCollapse(ListViewItem lvi)
        {
            ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject = GetCacheItemByIndex(lvi.Index, true);
            HeaderNode node = HeaderTreeMapData.GetHeaderNodeByHeaderCacheIndex(lvi.Index);

            bool currentExpanded = false;

            if (node != null) currentExpanded = node.IsExpanded;

            if (currentExpanded == false)
            {
                ExpandNode(cacheObject);

                cacheObject.Lvi.StateImageIndex = 1;
            }
            else
            {
                CollapseNode(cacheObject);

                cacheObject.Lvi.StateImageIndex = 0;

            }


            HeaderTreeMapData.OutputDebugTree();
        }

        /// <summary>
        /// Removes the row's children from the header map, drops the number of cache slots the map
        /// reports just after the row, and clears the row's expanded flag.
        /// </summary>
        private void CollapseNode(ZendaRex.Helper.Desktop.Controls.CacheObject cacheObjectToCollaspe)
        {
            int cacheObjectIndex = GetIndexOfCacheObject(cacheObjectToCollaspe);
            int numberOfImmediateChildrenCollapased = HeaderTreeMapData.RemoveAllChildrenOfParent(cacheObjectToCollaspe, cacheObjectIndex);
            ShrinkCacheAtIndex(numberOfImmediateChildrenCollapased, cacheObjectIndex + 1);

            HeaderNode headerNode = HeaderTreeMapData.GetHeaderNodeByHeaderCacheIndex(cacheObjectIndex);
            headerNode.IsExpanded = false;

            UpdateUiForCache();
        }

        /// <summary>
        /// Works out which type to show below the row and loads that level. A value row expands to
        /// the type after its own, and a type row loads its own values beneath it. Any other tag
        /// leaves the invalid Int16 id.
        /// </summary>
        private void ExpandNode(ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject)
        {
            short propertyTypeId = MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt16;            

            if (cacheObject.Tag is PropValueAndType)
            {
                // A value of the last user-defined type has nothing below it, so the call returns
                // without loading.
                if (IsTypeLastInTypeList(_state.Types, ((PropValue)((PropValueAndType)cacheObject.Tag)).Property_Type_ID)) return;
                propertyTypeId = GetNextPropertyTypeId(cacheObject, _state.Types);

            } else if (cacheObject.Tag is PropType)
            {
                propertyTypeId = GetPropertyTypeFromCacheObject(cacheObject);
            }

            // The top-level id is the type after the one stored by the last fetch;
            // LoadExpandedLevelOfNodes checks it is in the type list and uses it for the Defined
            // and Not Defined entries.
            short topLevelTypeId = GetNextPropertyTypeIdFromIndexView(_state.Types, _state.TypeId);
            LoadExpandedLevelOfNodes(cacheObject, false, null, topLevelTypeId, propertyTypeId, _state.Types,_state.TextFilter);

            int cacheIndex = GetIndexOfCacheObject(cacheObject);
            // An index of -1 means the row is no longer found, so no header is marked expanded.
            if (cacheIndex == -1) return;
            HeaderNode node = HeaderTreeMapData.GetHeaderNodeByHeaderCacheIndex(cacheIndex);
            if (node == null) return;
            node.IsExpanded = true;
        }

        /// <summary>
        /// Repaints and sets VirtualListSize from the cache size; needed after every grow or shrink
        /// so the list asks for the right rows.
        /// </summary>
        private void UpdateUiForCache()
        {
            this.Invalidate();
            this.VirtualListSize = GetSizeOfCache();
        }

        /// <summary>
        /// Picks the value source from a settings flag: the search-results filter when it is set,
        /// otherwise the plain or saved-search-filtered list. isShowAllVersions is always false
        /// here.
        /// </summary>
        private PagedPropValueGroup GetPropertyValueNodesList(ZendaRex.Helper.TreeView.HeaderNode headerNode, bool useStatus, UserControlStatus userControlStatusCurrentOperation, short typeId, List<MeltaRex.Domain.PropTypes.PropType> typeList, int rowNumberStart, int rowNumberEnd, string textFilter, bool addDefinedNotDefined)
        {
            PagedPropValueGroup pagedPropValueGroup = new PagedPropValueGroup();
            bool isShowAllVersions = false;
            bool isFilterValuesOnSearchResults = SettingsManager.GetIsFilterValuesOnSearchResults();
            if (isFilterValuesOnSearchResults)
                pagedPropValueGroup = GetValuesForFilterValuesOnSearchResults(headerNode,
                    useStatus,
                    userControlStatusCurrentOperation,
                    typeId,
                    typeList,
                    isShowAllVersions,
                    rowNumberStart,
                    rowNumberEnd,
                    textFilter,
                    addDefinedNotDefined,null);
            else
                pagedPropValueGroup = GetValues(
                    headerNode,
                    useStatus,
                    userControlStatusCurrentOperation,
                    typeId,
                    typeList,
                    isShowAllVersions,
                    rowNumberStart,
                    rowNumberEnd,
                    textFilter,
                    addDefinedNotDefined);

            

            return pagedPropValueGroup;
        }

        /// <summary>
        /// Builds criteria from the ancestor values of parentNode and resolves the type to list:
        /// the type after a parent value's type, or a parent type's own id. When the session has a
        /// saved search for filtering on and the type passes the type-id list, its criteria are
        /// added; otherwise only properties are used. Returns an empty group when the type cannot
        /// be read.
        /// </summary>
        private PagedPropValueGroup GetValuesForFilterValuesOnSearchResults(
            HeaderNode parentNode, bool useStatus, 
            UserControlStatus userControlStatusCurrentOperation, 
            short typeId, List<PropType> typeList, 
            bool isShowAllVersions, int rowNumberStart, 
            int rowNumberEnd, string textFilter, 
            bool addDefinedNotDefined,
            List<int> relationalFiltersValueIds)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            PropType type;
            PagedPropValueGroup serachResults = new PagedPropValueGroup();            
            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> listCriteria = new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();
            if (parentNode != null)
            {
                listCriteria = GetSearchCriteria(parentNode);

                short parentPropTypeId = MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt16;

                if (parentNode.Tag is PropValueAndType)
                {
                    parentPropTypeId = ((PropValue)(PropValueAndType)parentNode.Tag).Property_Type_ID;
                    typeId = GetNextPropertyTypeIdFromIndexView(typeList, parentPropTypeId);
                }
                else if (parentNode.Tag is PropType)
                {
                    parentPropTypeId = ((PropType)parentNode.Tag).Type_ID;
                    typeId = parentPropTypeId;
                }
            }

            type = blDocumentManager.Read_Document_Property_Type_ByID((int)typeId);
            if (type == null)
                return serachResults;
            bool isOnlyPropertiesUsed = false;
            // Saved-search criteria apply only when the XML is present and
            // IndexViewFilterOnIsInCustomTypeIds accepts the type; otherwise isOnlyPropertiesUsed
            // is set for the search.
            if (!string.IsNullOrWhiteSpace(DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml) && this.IndexViewFilterOnIsInCustomTypeIds((int)typeId))
                listCriteria.AddRange((IEnumerable<MeltaRex.Domain.SearchCriteria.SearchCriteria>)MeltaRex.Domain.Search.Search.Get_Search_Criteria_From_XML((SessionBase)DesktopContextBase.CurrentSession, DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml));
            else
                isOnlyPropertiesUsed = true;
            

            // Stores the parameters of this fetch for the reset, paging and expand paths.
            _state = new CachedTreeViewState { SearchCriteria = listCriteria, TypeId = typeId, Types = typeList, TextFilter = textFilter, RelationalFiltersValueIds = relationalFiltersValueIds };
            string text = RemoveTextFilterIfNotFirstBranch(parentNode, textFilter);
            serachResults = GetFilteredValueListBySearchCriteria(isShowAllVersions, listCriteria, type, rowNumberStart, rowNumberEnd, text, addDefinedNotDefined, isOnlyPropertiesUsed, relationalFiltersValueIds);

            return serachResults;
        }


        /// <summary>
        /// Returns true for every type when no id list is set; otherwise it splits the list on
        /// commas and matches the id's decimal text exactly, so "3,12" matches 12 but "3, 12" does
        /// not, because of the space.
        /// </summary>
        private bool IndexViewFilterOnIsInCustomTypeIds(int propTypeId)
        {
            if (string.IsNullOrWhiteSpace(DesktopContextBase.CurrentSession.IndexViewFilterOnTypeIds))
                return true;
            return ((IEnumerable<string>)DesktopContextBase.CurrentSession.IndexViewFilterOnTypeIds.Split(new char[1] { ',' })).Contains<string>(propTypeId.ToString());
        }



        /// <summary>
        /// Lists values without the search-results filter. The type is resolved from parentNode as
        /// in the filtered path. With no saved search for the filter-off case, values come
        /// unfiltered for the type; otherwise criteria from the ancestors plus the saved search
        /// narrow them. Returns an empty group, before _state is updated, when the type cannot be
        /// read.
        /// </summary>
        private PagedPropValueGroup GetValues(HeaderNode parentNode, bool useStatus, UserControlStatus userControlStatusCurrentOperation, short typeId, List<PropType> typeList, bool isShowAllVersions, int rowNumberStart, int rowNumberEnd, string textFilter, bool addDefinedNotDefined)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            PagedPropValueGroup serachResults = new PagedPropValueGroup();

            if (parentNode != null)
            {            
                if (parentNode.Tag is PropValueAndType)
                {
                    short parentPropTypeId = ((PropValue)(PropValueAndType)parentNode.Tag).Property_Type_ID;
                    typeId = GetNextPropertyTypeIdFromIndexView(typeList, parentPropTypeId);
                }
                else if (parentNode.Tag is PropType)
                {
                    MeltaRex.Domain.PropTypes.PropType parentPropType = ((PropType)parentNode.Tag);
                    typeId = parentPropType.Type_ID;
                }
            }

            PropType type = blDocumentManager.Read_Document_Property_Type_ByID((int)typeId);
            if (type == null)
                return serachResults;

            List<MeltaRex.Domain.SearchCriteria.SearchCriteria> listCriteria = new List<MeltaRex.Domain.SearchCriteria.SearchCriteria>();


            // State is stored before the fetch, holding the criteria list created just above.
            CachedTreeViewState newState = new CachedTreeViewState { SearchCriteria = listCriteria, TypeId = typeId, Types = typeList, TextFilter = textFilter };
            _state = newState;
            string localTextFilterToBeUsed = RemoveTextFilterIfNotFirstBranch(parentNode, textFilter);

            if (string.IsNullOrWhiteSpace(DesktopContextBase.CurrentSession.IndexViewFilterOffSavedSearchXml))
            {
                serachResults = GetUnFilteredValueList(type.Type_ID, rowNumberStart, rowNumberEnd, localTextFilterToBeUsed, addDefinedNotDefined);
            }
            else
            {
                if (parentNode != null)
                    listCriteria = GetSearchCriteria(parentNode);
                listCriteria.AddRange(GetCustomIndexViewFilterOffSavedSearchXml());
                string localTextFilterToBeUsedFiltered = RemoveTextFilterIfNotFirstBranch(parentNode, localTextFilterToBeUsed);
                serachResults = GetFilteredValueListBySearchCriteria(isShowAllVersions, listCriteria, type, rowNumberStart, rowNumberEnd, localTextFilterToBeUsedFiltered, addDefinedNotDefined, false, null);
            }

            return serachResults;
        }

        /// <summary>
        /// Keeps the text filter only at the top level, where the parent is null or at level 0; any
        /// deeper parent gets an empty filter.
        /// </summary>
        private static string RemoveTextFilterIfNotFirstBranch(HeaderNode parentNode, string textFilter)
        {
            if (parentNode != null && parentNode.Level > 0) return string.Empty;
            else return textFilter;

        }

        /// <summary>
        /// Reads the criteria from the session's saved search XML for the filter-off case.
        /// </summary>
        private IEnumerable<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetCustomIndexViewFilterOffSavedSearchXml()
        {
            return MeltaRex.Domain.Search.Search.Get_Search_Criteria_From_XML((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession, MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession.IndexViewFilterOffSavedSearchXml);
        }

        /// <summary>
        /// Handles the MouseClick event of the UserControlBetaCustomTreeViewProperties control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void UserControlBetaCustomTreeViewProperties_MouseClick(object sender, MouseEventArgs e)
        {
            var item = GetItemAt(e.X, e.Y);
            if (item == null) return;
            // Each indent level is 16 pixels wide and the expand zone is the 16 pixels after the
            // indent, so a row at indent 2 toggles for clicks at x 32 to 48.
            var xpos = item.IndentCount * 16;
            var endx = xpos + 16;

            var treeNode = GetTreeNodeFromLvi(item);
            // Rows with no tag, such as No Longer Exists rows, ignore clicks.
            if (treeNode == null) return;

            // A click in the expand zone or a multi-click toggles the row; any other click raises
            // CustomAfterSelect with a node built from the row.
            if ((e.X >= xpos && e.X <= endx) || e.Clicks > 1)
            {

                ExpandOrCollapse(item);
            }
            else
            {

                TreeViewEventArgs eventArg = new TreeViewEventArgs(treeNode, TreeViewAction.ByMouse);
                CustomAfterSelect(this, eventArg);

            }
        }

        /// <summary>
        /// A double click anywhere on a row that has a tag toggles it.
        /// </summary>
        void UserControlBetaCustomTreeViewProperties_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var item = GetItemAt(e.X, e.Y);
            if (item == null) return;
            var treeNode = GetTreeNodeFromLvi(item);
            if (treeNode == null) return;


            this.ExpandOrCollapse(item);
        }


        /// <summary>
        /// Builds a detached TreeNode from a row's cached tag and text so tree-based callers can
        /// read it; returns null when the row is not cached or has no tag.
        /// </summary>
        private TreeNode GetTreeNodeFromLvi(ListViewItem lvi)
        {
            ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject = GetCacheItemByIndex(lvi.Index, true);
            if (cacheObject == null || cacheObject.Tag == null) return null;

            TreeNode tn = new TreeNode();
            tn.Text = lvi.Text;
            tn.Tag = cacheObject.Tag;
            return tn;
        }




        #region ITreeViewBridge helper Methods

        /// <summary>
        /// Gets the searchCriteria filtered property values.
        /// </summary>
        /// <param name="isShowAllVersions">if set to <c>true</c> [is show all versions].</param>
        /// <param name="listCriteria">The list criteria.</param>
        /// <param name="type">The type.</param>
        /// <param name="isOnlyPropertiesUsed">if set to <c>true</c> [is only properties used].</param>
        /// <returns></returns>
        public PagedPropValueGroup GetFilteredValueListBySearchCriteria(bool isShowAllVersions, List<MeltaRex.Domain.SearchCriteria.SearchCriteria> listCriteria, PropType type, int rowNumberStart, int rowNumberEnd, string textFilter, bool addDefinedNotDefined, bool isOnlyPropertiesUsed, List<int> relationalFiltersValueIds)
        {
            PagedPropValueGroup values = new PagedPropValueGroup();
            // With no criteria the search is made by type id with an empty criteria list;
            // otherwise the PropType overload receives the criteria.
            if (listCriteria.Count == 0)
            {

                BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)DesktopContextBase.CurrentSession);
                values = blDocumentManager.SuperPagedIndexGroupSearch((int)type.Type_ID, new ZendaRexList<MeltaRex.Domain.SearchCriteria.SearchCriteria>(), (int)type.Type_ID, this.ConvertSortOrderSTringToInt(this.VirualListViewSortOrder), false, true, false, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled, rowNumberStart, rowNumberEnd, addDefinedNotDefined, false, textFilter, false, isOnlyPropertiesUsed, false, false, null);
                return values;
                
            }

            BLDocumentManager blDocumentManager1 = new BLDocumentManager((SessionBase)DesktopContextBase.CurrentSession);
            values = blDocumentManager1.SuperPagedIndexGroupSearch(type, listCriteria, (int)type.Type_ID, this.ConvertSortOrderSTringToInt(this.VirualListViewSortOrder), false, true, false, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled, rowNumberStart, rowNumberEnd, addDefinedNotDefined, false, textFilter, false, isOnlyPropertiesUsed, false, false, null);
           
            return values;
        }

        /// <summary>
        /// Gets the unfiltered property values.
        /// </summary>
        /// <returns></returns>       
        public PagedPropValueGroup GetUnFilteredValueList(short typeId, int rowNumberStart, int rowNumberEnd, string textFilter, bool addDefinedAndNotDefined)
        {
            // Passes null criteria and the type id in both type positions, with the view's sort
            // order and the session's full-text setting.
            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)DesktopContextBase.CurrentSession);
            return blDocumentManager.SuperPagedIndexGroupSearch((int)typeId, (List<MeltaRex.Domain.SearchCriteria.SearchCriteria>)null, (int)typeId, this.ConvertSortOrderSTringToInt(this.VirualListViewSortOrder), false, true, false, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled, rowNumberStart, rowNumberEnd, addDefinedAndNotDefined, false, textFilter, false, false, false, false, null);
        }



        /// <summary>
        /// Builds the placeholder row for a position that a fetch no longer returns. Its tag is
        /// null and its id -1, so clicks, tree-node building and search criteria step over it.
        /// </summary>
        private ZendaRex.Helper.Desktop.Controls.CacheObject CreateListViewCacheObjectWhichNoLongerExistsInDb(HeaderNode headerNode)
        {
            var item = new ListViewItem();

            item.IndentCount = headerNode.Level;
            item.StateImageIndex = 0;
            item.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyFolderImageName);
            item.Text = "[-No Longer Exists-]";



            ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject = null;
            item.Name = "[-No Longer Exists-]";
            item.SubItems.Add(string.Empty);


            cacheObject = new ZendaRex.Helper.Desktop.Controls.CacheObject
            {
                Lvi = item,

                Id = -1,
                Tag = null,
                HeaderNode = headerNode

            };

            return cacheObject;

        }

        /// <summary>
        /// Builds the cache entry for a value row. The icon is chosen in order: the Defined or Not
        /// Defined theme image by display name, the folder image when the value has no icon data,
        /// otherwise the value's own image registered by id or its system icon. The document count
        /// column is filled only on level 1.
        /// </summary>
        private ZendaRex.Helper.Desktop.Controls.CacheObject CreatePropValueListViewCacheObject(HeaderNode headerNode, PropValueAndType value)
        {
            // A null value is rejected, since the tag, id and labels all come from it.
            if (value == null) throw new Exception("no value");

            var item = new ListViewItem();
           
            item.IndentCount = headerNode.Level;
            item.StateImageIndex = 0;

            item.Tag = value;

            if (value.Value_Display_Name == MeltaRex.Domain.ConstsToRefactor.String_Defined)
            {
                item.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyDefinedImageName);
            }
            else if (value.Value_Display_Name == MeltaRex.Domain.ConstsToRefactor.String_Not_Defined)
            {
                item.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyNotDefinedImageName);
            }
            else if (value.IconData == null || string.IsNullOrEmpty(value.IconSystemName) && value.IconData == null)
            {

                item.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyFolderImageName);
            }
             else
             {
                 // Registers the value's image in the lists before looking it up by the "ValueID:"
                 // key; if neither lookup finds it, the row keeps the default ImageIndex of -1 and
                 // shows no image.
                 ImageListManager.Update_Image_Lists_ByPropertyValueId(value, false);


                 if (ImageListManager.GetSmallImageIndexByName("ValueID:" + value.Value_ID) >= 0)
                     item.ImageIndex = ImageListManager.GetSmallImageIndexByName("ValueID:" + value.Value_ID);
                 else if (ImageListManager.PropertyValue_To_System_Icon_Dictionary.ContainsKey(value.Value_ID))
                     item.ImageIndex = ImageListManager.GetSmallImageIndexByName(
                         ImageListManager.PropertyValue_To_System_Icon_Dictionary[value.Value_ID]);
             }

            item.Text = value.Value_Display_Name;

            item.SubItems.Add(string.Empty);
            // Counts show only on level 1 rows; other rows leave the second column empty.
            if (value.DocCount != null && headerNode.Level == 1)
            {
                item.SubItems[1].Text = value.DocCount.ToString();
            }





            ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject = null;
            // Value rows are named value:<id>, while type rows use type:<id>.
            item.Name = "value:" + value.Value_ID;

            cacheObject = new ZendaRex.Helper.Desktop.Controls.CacheObject
            {
                Lvi = item,
                
                Id = (int)value.Value_ID ,
                Tag = value,
                HeaderNode = headerNode

            };

            return cacheObject;

        }






        /// <summary>
        /// Builds the header row for a property type with the theme's type folder image; a null
        /// type is rejected.
        /// </summary>
        private ZendaRex.Helper.Desktop.Controls.CacheObject CreatePropTypeListViewCacheObject(HeaderNode headerNode, MeltaRex.Domain.PropTypes.PropType type)
        {
            if (type == null) throw new Exception("no prop type");
            var item = new ListViewItem();
            
            item.IndentCount = headerNode.Level;
            item.StateImageIndex = 0;
            item.ImageIndex = ImageListManager.GetSmallImageIndexByName(((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyTypeFolderImageName);
            item.Text = type.Type_Display_Name;
            item.SubItems.Add(string.Empty);


            ZendaRex.Helper.Desktop.Controls.CacheObject cacheObject = null;
            item.Name = "type:" + (int)type.Type_ID;

            cacheObject = new ZendaRex.Helper.Desktop.Controls.CacheObject
            {
                Lvi = item,
                Id = (int)type.Type_ID,
                Tag = type,
                HeaderNode = headerNode

            };

            return cacheObject;
        }

        
        #endregion

        /// <summary>
        /// Gives the property type of a header: its own id for a type header, or the value's type
        /// for a value header; any other tag throws.
        /// </summary>
        public short GetTypeIdFromHeaderNode(HeaderNode node)
        {
            
            if (node.Tag is PropType) return ((MeltaRex.Domain.PropTypes.PropType)node.Tag).Type_ID;
            if (node.Tag is PropValueAndType) return ((PropValue)(PropValueAndType)node.Tag).Property_Type_ID;
            throw new Exception("no tag set for header node.");
        }


        /// <summary>
        /// Returns the type after the row's type in the view's type order, by the same steps as
        /// GetNextPropertyTypeId.
        /// </summary>
        public short GetNextTypeIdFromCacheObject(CacheObject parentNode, List<PropType> typeList)
        {
            short typeId;
            CacheObject parentCacheObject = parentNode;
            if (parentNode.Tag is PropType)
                typeId = GetNextPropertyTypeIdFromIndexView(typeList, GetPropertyTypeFromCacheObject(parentCacheObject));
            else
                typeId = GetNextPropertyTypeIdFromIndexView(typeList, GetPropertyValueAndTypeFromCacheObject(parentCacheObject));
            return typeId;
        }

        /// <summary>
        /// Casts the tag without checking; the row must hold a PropType.
        /// </summary>
        public static short GetPropertyTypeFromCacheObject(CacheObject cacheObject)
        {
            return ((PropType)cacheObject.Tag).Type_ID;
        }

        /// <summary>
        /// Casts the tag without checking; the row must hold a PropValueAndType.
        /// </summary>
        public static short GetPropertyValueAndTypeFromCacheObject(CacheObject cacheObject)
        {
            return ((PropValueAndType)cacheObject.Tag).Property_Type_ID;
        }

        /// <summary>
        /// Returns the id after typeId in the given list, skipping the folder-view entry, or typeId
        /// when it is last or absent. Example: ids 4, folder, 7, 9 with typeId 4 give 7, and typeId
        /// 9 gives 9.
        /// </summary>
        public short GetNextPropertyTypeIdFromTypeList(List<PropType> typeList, short typeId)
        {
            bool flag = false;
            foreach (object obj in typeList)
            {
                PropType propType = (PropType)obj;
                if (propType.Type_ID == MeltaRex.Domain.ConstsToRefactor.IsFolderViewSelectedId)
                {
                }
                else
                {
                    if (flag)
                        return propType.Type_ID;
                    if ((int)propType.Type_ID == (int)typeId)
                        flag = true;
                }
            }
            return typeId;
        }

        /// <summary>
        /// Any tag that is not a PropType is cast as a PropValueAndType.
        /// </summary>
        public short GetTypeIdFromCacheObject(CacheObject node)
        {
            if (node.Tag is PropType)
                return ((PropType)node.Tag).Type_ID;
            return ((PropValueAndType)node.Tag).Property_Type_ID;
        }

        /// <summary>
        /// Compares typeId with the last entry of the whole list; an empty list gives false.
        /// </summary>
        public bool IsTypeLastInWholeTypeList(List<PropType> typeList, int typeId)
        {
            if (typeList.Count == 0)
                return false;
            PropType item = typeList.Last<PropType>();
            if (item.Type_ID == typeId)
                return true;
            return false;
        }




        /// <summary>
        /// Same rule as GetTypeIdFromHeaderNode; the paging path uses this one.
        /// </summary>
        public short GetPropertyTypeIdFromHeaderNode(HeaderNode node)
        {

            if (node.Tag is PropType) return ((MeltaRex.Domain.PropTypes.PropType)node.Tag).Type_ID;
            if (node.Tag is PropValueAndType) return ((PropValue)(PropValueAndType)node.Tag).Property_Type_ID;
            throw new Exception("no tag set for header node.");
        }
        /// <summary>
        /// Used by ExpandNode to find the type shown below a row.
        /// </summary>
        public short GetNextPropertyTypeId(ZendaRex.Helper.Desktop.Controls.CacheObject parentNode, List<MeltaRex.Domain.PropTypes.PropType> typeList)
        {
            short typeId;
            ZendaRex.Helper.Desktop.Controls.CacheObject parentCacheObject = parentNode;
            if (parentNode.Tag is MeltaRex.Domain.PropTypes.PropType)
                typeId = GetNextPropertyTypeIdFromIndexView(typeList, GetPropertyTypeFromCacheObject(parentCacheObject));
            else
                typeId = GetNextPropertyTypeIdFromIndexView(typeList, GetPropertyValueAndTypeFromCacheObject(parentCacheObject));
            return typeId;
        }

        /// <summary>
        /// Finds the type after typeId among the types the session may view in the category of
        /// typeId's entry in _state.Types, skipping the folder-view id, and returns typeId when
        /// none follows. The category is read from _state.Types, not typeList, so typeId must be in
        /// the type list of the last fetch.
        /// </summary>
        public short GetNextPropertyTypeIdFromIndexView(List<MeltaRex.Domain.PropTypes.PropType> typeList, short typeId)
        {
            bool flag = false;


            
            MeltaRex.Domain.PropTypes.PropType parentType = _state.Types.Find(val => val.Type_ID == typeId);

            BLDocumentManager blDocumentManager = new BLDocumentManager((SessionBase)MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            // The order walked comes from the document manager's cached type list, not from
            // typeList.
            List<MeltaRex.Domain.PropTypes.PropType> types = blDocumentManager.SelectPropTypesFromCache(new SecurityAccess.EnumBitAccessMaskPropertyType?(SecurityAccess.EnumBitAccessMaskPropertyType.View), new MeltaRex.Domain.PropTypes.PropType.Static_Type_Enum?(), (string[])null, (string[])null, new PropType.EnumPropertyCategory?(parentType.Type_Category), false, new short?());
            
            foreach (MeltaRex.Domain.PropTypes.PropType item in types)
            {
                if (item.Type_ID == MeltaRex.Domain.ConstsToRefactor.IsFolderViewSelectedId)
                {
                    
                    continue;
                }
                if (flag)
                    return item.Type_ID;
                if (item.Type_ID == typeId)
                    flag = true;
            }

            return typeId;
        }

        public short GetPropertyTypeIdFromCacheObject(ZendaRex.Helper.Desktop.Controls.CacheObject node)
        {
            if (node.Tag is MeltaRex.Domain.PropTypes.PropType)
                return ((MeltaRex.Domain.PropTypes.PropType)node.Tag).Type_ID;
            return ((PropValueAndType)node.Tag).Property_Type_ID;
        }

        /// <summary>
        /// Looks only at user-defined types: true when typeId is the last of them or when there are
        /// none, and false for an empty list. Example: user-defined ids 3, 5 give true for 5 and
        /// false for 3.
        /// </summary>
        public bool IsTypeLastInTypeList(List<MeltaRex.Domain.PropTypes.PropType> typeList, int typeId)
        {
            if (typeList.Count == 0)
                return false;

            List<PropType> list = typeList.FindAll(val => val.Type_Category == PropType.EnumPropertyCategory.UserDefined);
            if (list.Count == 0) return true;

            MeltaRex.Domain.PropTypes.PropType item = list.Last<MeltaRex.Domain.PropTypes.PropType>();
            if (item.Type_ID == typeId)
                return true;
            return false;
        }




        /// <summary>
        /// Stores the type on the given node and resyncs the virtual list size with the cache.
        /// </summary>
        public void AddTypeHeaderNode(PropType type, System.Windows.Forms.TreeNode parentNode)
        {
            parentNode.Tag = type;
            this.VirtualListSize = GetSizeOfCache();
        }


        /// <summary>
        /// Selects row 0 after clearing the selection; the list must hold at least one row.
        /// </summary>
        public void SelectFirstPropValue()
        {
            this.DeselectAll();
            this.Items[0].Selected = true;
        }


        /// <summary>
        /// The menu is set on the inner list view; GetContextMenuStrip returns a new empty strip on
        /// each call, not this one.
        /// </summary>
        public void SetContextMenuStrip(ContextMenuStrip contextMenuStripTreeView)
        {
            GetListView().ContextMenuStrip = contextMenuStripTreeView;
        }

        #region ITreeViewBridge Members


        /// <summary>
        /// The begin, suspend, resume and end update calls and the node calls below take no action
        /// in this list-based view.
        /// </summary>
        public void BeginUpdateTreeView()
        {
        }

        public void SuspendLayoutTreeView()
        {
        }

        public void ResumeLayoutTreeView()
        {
        }

        public void EndUpdateTreeView()
        {
        }

        public void SelectNode(TreeNode value)
        {
        }

        public void AddTopNode(TreeNode treeNode, int totalRows)
        {
        }

        public void AddChildNode(TreeNode parentNode, TreeNode childNode, int totalRows)
        {
        }

        public void AddChildNodes(List<TreeNode> childNodes, TreeNode parentNode, int totalRows)
        {
        }

        /// <summary>
        /// The bridge's form of the paged searches below: the values of the page, and the total
        /// in totalRows.
        /// </summary>
        List<PropValue> ITreeViewBridge.GetFilteredValueListBySearchCriteria(bool isShowAllVersions, List<MeltaRex.Domain.SearchCriteria.SearchCriteria> listCriteria, PropType type, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter)
        {
            // This bridge form never adds Defined and Not Defined entries and searches with
            // isOnlyPropertiesUsed false.
            PagedPropValueGroup values = GetFilteredValueListBySearchCriteria(isShowAllVersions, listCriteria, type, rowNumberStart, rowNumberEnd, textFilter, false, false, null);
            totalRows = values.TotalNoOfIndexes;
            return values.IndexValueList.ConvertAll(val => (PropValue)val);
        }

        List<PropValue> ITreeViewBridge.GetUnFilteredValueList(short typeId, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter)
        {
            PagedPropValueGroup values = GetUnFilteredValueList(typeId, rowNumberStart, rowNumberEnd, textFilter, false);
            totalRows = values.TotalNoOfIndexes;
            return values.IndexValueList.ConvertAll(val => (PropValue)val);
        }

        /// <summary>
        /// Hit-testing by point returns a new empty node rather than a row.
        /// </summary>
        public TreeNode GetNodeAt(int x, int y)
        {
            return new TreeNode();
        }

        public TreeNode GetNodeAt(System.Drawing.Point mouseLocation)
        {
            return new TreeNode();
        }

        /// <summary>
        /// The explicit implementation forwards to Control.PointToClient.
        /// </summary>
        Point ITreeViewBridge.PointToClient(Point point)
        {
            return ((Control)this).PointToClient(point);
        }

        public void ShowTreeView()
        {
            this.Show();
        }

        public void HideTreeView()
        {
            this.Hide();
        }

        void ITreeViewBridge.Select()
        {
            base.Select();
        }

        /// <summary>
        /// Reports zero nodes whatever the row count.
        /// </summary>
        public int NodesCount()
        {
            return 0;
        }

        public TreeNode GetNodeAtIndex(int p)
        {
            return new TreeNode();
        }

        public void SetTreeNodeImage(TreeNode treeNode, int id)
        {
        }

        #endregion

        /// <summary>
        /// Reloading a single row takes no action here; rows are refreshed by the paging handler.
        /// </summary>
        public override void DoReloadCacheRow(int CacheId, int ItemIndex)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: loads imageList1 from the resources and makes it the large, small and
        /// state image list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSmartFoldersPropValuesView));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_arrow_right.png");
            this.imageList1.Images.SetKeyName(1, "icon_arrow_down_right.png");
            this.imageList1.Images.SetKeyName(2, "red-diamond.ico");
            this.imageList1.Images.SetKeyName(3, "red-arrow-e.ico");
            this.imageList1.Images.SetKeyName(4, "red-arrow-se.ico");
            this.imageList1.Images.SetKeyName(5, "4.ICO");
            this.imageList1.Images.SetKeyName(6, "65.ICO");
            this.imageList1.Images.SetKeyName(7, "134.ICO");
            this.imageList1.Images.SetKeyName(8, "arrow-east.ico");
            this.imageList1.Images.SetKeyName(9, "arrow-se.ico");
            // 
            // UcSmartFoldersPropValuesView
            // 
            this.LargeImageList = this.imageList1;
            this.SmallImageList = this.imageList1;
            this.StateImageList = this.imageList1;
            this.ResumeLayout(false);
        }
    }

}
