/*
 * Shows folders followed by documents in a virtual list and keeps the host view feeding it pages
 * of rows. When the list asks for rows it does not hold, or is re-sorted, the request is turned
 * from list indexes (folders first, starting at 0) into document row numbers (starting at 1) and
 * raised as ReloadCacheEvent. The host answers by calling LoadViewObjects, which fills the list's
 * cache at the matching indexes. A change of selection is debounced by a timer and then pushed to
 * the property, notes, version and preview views. Column width and order changes are written back
 * to the column XML and handed to the host to save. InitalizeControl must run before the list is
 * used, because it wires the cache handlers and sets the presenter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.SendTo;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Theme;
using MeltaRex.Domain;
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.CustomUrlProtocol;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Vers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SelectedReference;
using MeltaRex.NetTiers.Entities;
using ZendaRex.Helper.Desktop.Controls;
using static MeltaRex.Desktop.Ui.Controls.DocList.Enums;

namespace MeltaRex.Desktop.Ui.Controls.DocList
{
    /// <summary>
    /// The list of documents and folders shared by the smart docs and search views: a virtual list
    /// whose columns are the property types in the column XML, filled a page at a time by the host
    /// view through ReloadCacheEvent, with the document context menu.
    /// </summary>
    public partial class UcDocListView : UserControl
    {
        /// <summary>
        /// Raised with _isFullRefresh set to true after a permanent delete and after emptying the
        /// recycler.
        /// </summary>
        public class EventArgsSpecialRefresh : EventArgs
        {
            public bool _isFullRefresh;
            public bool IsAsynch { get; set; }
        }

        /// <summary>
        /// Carries the column XML that ChangeColumnWidth builds from the current widths and display
        /// order.
        /// </summary>
        public class EventArgsSaveColumnOrdering : EventArgs
        {
            public string ColumnsAndOrderingXml { get; set; }
        }

        /// <summary>
        /// SortOrderColumnId is the column's index in lvDoc.Columns, not a property type id,
        /// because it is copied from the sorted column index the list reports.
        /// </summary>
        public class EventArgsSaveColumnSorting : EventArgs
        {
            public SortOrder SortOrder { get; set; }
            public short SortOrderColumnId { get; set; }
        }

        public delegate void MyEventHandler(object sender, EventArgsSpecialRefresh e);
        public delegate void EventHandlerSaveColumnOrdering(object sender, EventArgsSaveColumnOrdering e);
        public delegate void EventHandlerSaveColumnSorting(object sender, EventArgsSaveColumnSorting e);

        /// <summary>
        /// Raised unchanged from the list's double-click, so the host decides what a double-click
        /// opens.
        /// </summary>
        public event MouseEventHandler Event_listViewDocument_MouseDoubleClick;
        /// <summary>
        /// Raised when F5 is pressed in the list.
        /// </summary>
        public event EventHandler Event_Refresh_Document_View;
        public event EventHandler Event_Set_ContextView_Buttons;
        public event MyEventHandler Event_Refresh_Document_View_Items;
        /// <summary>
        /// Raised after permanently deleting documents or emptying the recycler, so the host
        /// reloads the list from scratch.
        /// </summary>
        public event MyEventHandler Event_Full_Refresh_Document_View_Items;
        public event EventHandlerSaveColumnOrdering Event_Save_Column_Ordering;
        public event EventHandlerSaveColumnSorting Event_Save_Column_Sorting;

        /// <summary>
        /// Asks the host view for the rows of a range: CacheItemsEventArgs when the list scrolls to
        /// rows not loaded yet, ResetCacheAndPopulateRangeEventArgs after a sort. The range is in
        /// the database's row numbers, which start at 1.
        /// </summary>
        public event EventHandler ReloadCacheEvent;

        /// <summary>
        /// The Change Property menu item reads both of these fields and does nothing unless both
        /// are set.
        /// </summary>
        internal PropValueAndType _mousePointerPropValueAndType;
        internal Doc _mousePointerDocInfo;

        /// <summary>
        /// Null until InitalizeControl runs; RefreshPropView does nothing while it is null. A
        /// mouse-down makes it the active presenter.
        /// </summary>
        private MeltaRexAbstractPresenter _presenter;
        private MeltaRexUserControl _parentUc;
        /// <summary>
        /// An index into lvDoc.Columns. A value outside the current columns means no sort icon is
        /// shown, and GetSortedColumnPropTypeId falls back to 1.
        /// </summary>
        private short _sortedColId;
        private SortOrder _sortOrder = SortOrder.Ascending;
        /// <summary>
        /// The folder rows come first in the list, so a document's list index is its row number
        /// less one plus this count.
        /// </summary>
        private int _nodeCount;
        /// <summary>
        /// True while LoadColumns rebuilds the headers, so ChangeColumnWidth does not save a
        /// half-built column set while columns are being added.
        /// </summary>
        private bool _loadingColumns;
        private ColumnWidthChangingModule _columnWidthChangingModule;

        public UcDocListView()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Set by Select_All_Items and cleared by any later change of selection, because
        /// lvDoc_SelectedIndexChanged resets it.
        /// </summary>
        public bool IsSelectAll { get; set; }

        /// <summary>
        /// The folder this view shows. Paste and Empty Recycler act on it, and both do nothing
        /// while it is null.
        /// </summary>
        public DocNode CurrentViewNode { get; set; }

        /// <summary>
        /// OpenObjects reads this: in the single-document version view, the chosen version is
        /// opened rather than the latest.
        /// </summary>
        internal EnumDocumentViewMode DocViewMode { get; set; }

        /// <summary>
        /// The columns as &lt;Columns&gt;&lt;Column Id="…" Width="…" /&gt;&lt;/Columns&gt;, in display
        /// order.
        /// </summary>
        public string ColsAndOrderingXml { get; set; }

        #endregion

        #region Initialise

        /// <summary>
        /// Call this once per control. It subscribes the cache handlers, which ReinitalizeControl
        /// does not do, and it creates the width module only after the first column load.
        /// </summary>
        internal void InitalizeControl(string colsAndOrderingXml, short sortedColId, SortOrder sortOrder,
            MeltaRexAbstractPresenter presenter, MeltaRexUserControl parentUc)
        {
            _presenter = presenter;
            _parentUc = parentUc;
            lvDoc.SmallImageList = ImageListManager.Icon_Small_Image_List;
            lvDoc.LargeImageList = ImageListManager.Icon_Large_Image_List;
            lvDoc.CacheItems += lvDoc_CacheItems;
            lvDoc.ResetCacheAndPopulateRangeEvent += lvDoc_ResetCacheAndPopulateRangeEvent;
            ReinitalizeControl(colsAndOrderingXml, sortedColId, sortOrder);
            _columnWidthChangingModule = new ColumnWidthChangingModule(this);
        }

        /// <summary>
        /// The cache is cleared before the columns are rebuilt, because every cached item holds one
        /// cell per old column and would no longer line up with the new headers.
        /// </summary>
        internal void ReinitalizeControl(string colsAndOrderingXml, short sortedColId, SortOrder sortOrder)
        {
            ColsAndOrderingXml = colsAndOrderingXml;
            _sortedColId = sortedColId;
            _sortOrder = sortOrder;
            ClearAllCacheItems_WithThreadSafety();
            LoadColumns(true);
        }

        /// <summary>
        /// Builds the columns from ColsAndOrderingXml; property types that no longer exist are
        /// left out.
        /// </summary>
        internal void LoadColumns(bool setSortIcon)
        {
            // The finally block clears the flag even if building the columns throws, so later
            // width changes are still saved.
            _loadingColumns = true;
            try
            {
                lvDoc.BeginUpdate();
                lvDoc.Columns.Clear();
                if (!string.IsNullOrWhiteSpace(ColsAndOrderingXml))
                {
                    foreach (XElement column in XElement.Parse(ColsAndOrderingXml).Elements("Column"))
                    {
                        int id;
                        // A column with a missing or non-numeric Id is skipped. With Id="x" and
                        // Id="5", only the column for type 5 is added.
                        if (!int.TryParse((string) column.Attribute("Id"), out id)) continue;
                        PropType propType = DesktopContextBase.CurrentSession.SqlDataCache.GetPropTypeById(id);
                        if (propType == null) continue;
                        int width;
                        // A missing or unreadable Width gives the column 120 pixels.
                        if (!int.TryParse((string) column.Attribute("Width"), out width)) width = 120;
                        // The header's key is the property type id as text, and its caption is the
                        // type's display name.
                        var header = lvDoc.Columns.Add(propType.Type_ID.ToString(), propType.Type_Display_Name, width);
                        // Every later reader of a column (sorting, cell text, the value under the
                        // mouse, the saved XML) takes its PropType from this tag.
                        header.Tag = new ColumnTag {PropertyKey = propType.Type_System_Name, PropType = propType};
                    }
                }
                lvDoc.EndUpdate();
                if (setSortIcon)
                    SetSortIcon();
            }
            finally
            {
                _loadingColumns = false;
            }
        }

        /// <summary>
        /// Returns null when the control is not on a form, or when its form is not a
        /// MeltaRexDockableView.
        /// </summary>
        internal MeltaRexDockableView ParentView()
        {
            return FindForm() as MeltaRexDockableView;
        }

        #endregion

        #region Columns and sorting

        internal void SetSortIcon()
        {
            // The check is against the current column count, so a stored index past the rebuilt
            // columns is kept but shows no icon.
            if (_sortedColId >= 0 && _sortedColId < lvDoc.Columns.Count)
                lvDoc.SetSortIcon(_sortedColId, _sortOrder);
        }

        /// <summary>
        /// Stores the new sort first, so the no-argument overload draws the icon from it.
        /// </summary>
        internal void SetSortIcon(int sortedColId, SortOrder sortOrder)
        {
            _sortedColId = (short) sortedColId;
            _sortOrder = sortOrder;
            SetSortIcon();
        }

        internal short GetSortedColId()
        {
            return _sortedColId;
        }

        internal SortOrder GetSortOrder()
        {
            return _sortOrder;
        }

        /// <summary>
        /// The property type of the sorted column; 1, the document id, when there is none.
        /// </summary>
        internal int GetSortedColumnPropTypeId()
        {
            // With _sortedColId 3 and only two columns, the result is 1.
            if (_sortedColId < 0 || _sortedColId >= lvDoc.Columns.Count) return 1;
            return ((ColumnTag) lvDoc.Columns[_sortedColId].Tag).PropType.Type_ID;
        }

        internal List<int> GetColumnPropTypeIds()
        {
            // The ids come in display order, so they follow the columns as the user has dragged
            // them.
            return GetColumnHeaders().Select(c => (int) ((ColumnTag) c.Tag).PropType.Type_ID).ToList();
        }

        /// <summary>
        /// The columns in the order the user sees them.
        /// </summary>
        internal List<ColumnHeader> GetColumnHeaders()
        {
            // DisplayIndex changes when the user drags a header, but the index in Columns does
            // not; sorting by it gives the on-screen order.
            return lvDoc.Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex).ToList();
        }

        /// <summary>
        /// The list shows no column filters of its own, so no criteria are added to a search.
        /// </summary>
        internal List<SearchCriteria> GetFiltersSearchCriteria(ColumnHeader exceptColumn)
        {
            return new List<SearchCriteria>();
        }

        /// <summary>
        /// Writes the widths and display order back to ColsAndOrderingXml and hands it to the host
        /// to save.
        /// </summary>
        internal void ChangeColumnWidth()
        {
            // Skipped while LoadColumns is adding headers, because the widths seen then are not
            // user changes.
            if (_loadingColumns) return;
            // Two columns give <Columns><Column Id="5" Width="200" /><Column Id="7" Width="120"
            // /></Columns>, in display order. LoadColumns reads this same shape back.
            var xml = new XElement("Columns", GetColumnHeaders().Select(c =>
                new XElement("Column", new XAttribute("Id", ((ColumnTag) c.Tag).PropType.Type_ID), new XAttribute("Width", c.Width))));
            // DisableFormatting keeps the XML on one line with no indentation.
            ColsAndOrderingXml = xml.ToString(SaveOptions.DisableFormatting);
            Event_Save_Column_Ordering?.Invoke(this, new EventArgsSaveColumnOrdering {ColumnsAndOrderingXml = ColsAndOrderingXml});
        }

        private void lvDoc_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // DisplayIndex changes only after this event, so the order is saved once it has.
            BeginInvoke(new Action(ChangeColumnWidth));
        }

        /// <summary>
        /// A sort throws away every loaded page. The sort is stored and saved first, then the rows
        /// are asked for again from the start.
        /// </summary>
        private void lvDoc_ResetCacheAndPopulateRangeEvent(object sender, EventArgs e)
        {
            var args = (ResetCacheAndPopulateRangeEventArgs) e;
            _sortedColId = (short) args.SortedColumnIndex;
            _sortOrder = lvDoc.ConvertSortOrderSTringToSortOrder(args.SortOrder);
            Event_Save_Column_Sorting?.Invoke(this, new EventArgsSaveColumnSorting {SortOrder = _sortOrder, SortOrderColumnId = _sortedColId});
            // The range covers at least the rows the list had reached, less the folders, and never
            // less than two standard pages. With EndCacheRange 150 and 10 folders, it asks for up
            // to 141 rows, or for StandardPageSize * 2 if that is larger.
            ReloadCacheEvent?.Invoke(this, new ResetCacheAndPopulateRangeEventArgs
            {
                StartCacheRange = 0,
                EndCacheRange = Math.Max(args.EndCacheRange - _nodeCount + 1, ZendaRexVirtualListView.StandardPageSize * 2),
                SortedColumnIndex = args.SortedColumnIndex,
                SortOrder = args.SortOrder
            });
        }

        #endregion

        #region Loading

        /// <summary>
        /// Handles the list's request for rows it does not hold yet. The range is in list indexes,
        /// where the folders take the first _nodeCount places.
        /// </summary>
        private void lvDoc_CacheItems(object sender, EventArgs e)
        {
            var args = (CacheItemsEventArgs) e;
            // A range that ends inside the folder rows needs no documents, since the folders were
            // all loaded at the last reset.
            if (args.EndCacheRange < _nodeCount) return;
            // With 3 folders, list indexes 3 to 52 become rows 1 to 50. A start index inside the
            // folders becomes row 1. An end of int.MaxValue is passed on unchanged, so it still
            // means "to the end" and, with no folders, does not wrap when 1 is added.
            ReloadCacheEvent?.Invoke(this, new CacheItemsEventArgs
            {
                IsAsynch = args.IsAsynch,
                StartCacheRange = Math.Max(args.StartCacheRange - _nodeCount, 0) + 1,
                EndCacheRange = args.EndCacheRange == int.MaxValue ? int.MaxValue : args.EndCacheRange - _nodeCount + 1,
                SortedColumnIndex = args.SortedColumnIndex,
                SortOrder = args.SortOrder
            });
        }

        /// <summary>
        /// Puts a page of results in the list: the folders first, then the documents of rows
        /// rowNumberStart to rowNumberEnd among totalRows.
        /// </summary>
        internal void LoadViewObjects(List<SearchCriteria> criterias, bool isResetCache, List<DocNode> nodes, List<Doc> docs,
            int totalRows, long rowNumberStart, long rowNumberEnd, bool updateStatusStrip)
        {
            // The host may answer ReloadCacheEvent from a worker thread. Invoke runs the load on
            // the UI thread and waits for it.
            if (InvokeRequired)
            {
                Invoke(new Action(() => LoadViewObjects(criterias, isResetCache, nodes, docs, totalRows, rowNumberStart, rowNumberEnd, updateStatusStrip)));
                return;
            }
            if (isResetCache)
            {
                // Only a reset changes the folder count and the list size. Later pages reuse the
                // count stored here to find their indexes.
                _nodeCount = nodes == null ? 0 : nodes.Count;
                // The list size is the folders plus every matching document, not just this page,
                // so the scrollbar covers rows that are not loaded yet.
                lvDoc.ResetCache(_nodeCount + totalRows);
                if (nodes != null)
                    lvDoc.PopulateCache(nodes.Select(CreateCacheObject).ToList(), 0, true);
            }
            if (docs != null)
                lvDoc.PopulateCache(docs.Select(CreateCacheObject).ToList(), _nodeCount + (int) Math.Max(rowNumberStart - 1, 0), isResetCache);
            // Repaints so that rows already on screen show the newly cached items.
            lvDoc.Invalidate();
            if (updateStatusStrip)
                UpdateStatusStripInfo();
        }

        /// <summary>
        /// A folder row shows its name in the first column. Blank cells fill the rest, so it has as
        /// many cells as there are columns.
        /// </summary>
        private CacheObject CreateCacheObject(DocNode node)
        {
            var lvi = new ListViewItem(node.Node_Display_Name) {Tag = node};
            for (int i = 1; i < lvDoc.Columns.Count; i++)
                lvi.SubItems.Add(string.Empty);
            return new CacheObject {Id = node.Node_ID, CacheItemType = CacheItemStructEnum.Node, Lvi = lvi, Tag = node};
        }

        /// <summary>
        /// Each cell joins every value the document has of that column's type. Values "A" and "B"
        /// show as "A; B", and no value shows as empty text. The first column's text becomes the
        /// item text, and the others become subitems in column order.
        /// </summary>
        private CacheObject CreateCacheObject(Doc doc)
        {
            var lvi = new ListViewItem {Tag = doc};
            for (int i = 0; i < lvDoc.Columns.Count; i++)
            {
                var propType = ((ColumnTag) lvDoc.Columns[i].Tag).PropType;
                var text = string.Join("; ", doc.PropValueAndTypes
                    .Where(p => p.Property_Type_ID == propType.Type_ID)
                    .Select(p => p.Value_Display_Name));
                if (i == 0) lvi.Text = text;
                else lvi.SubItems.Add(text);
            }
            // Id is the document id, which the selection helpers and the reload of selected rows
            // use.
            return new CacheObject {Id = doc.Document_ID, CacheItemType = CacheItemStructEnum.Doc, Lvi = lvi, Tag = doc};
        }

        /// <summary>
        /// The folder count is reset with the cache, so later index conversions do not subtract
        /// folders that are no longer shown.
        /// </summary>
        internal void ClearAllCacheItems_WithThreadSafety()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(ClearAllCacheItems_WithThreadSafety));
                return;
            }
            _nodeCount = 0;
            lvDoc.ClearCacheAndItems();
            UpdateStatusStripInfo();
        }

        /// <summary>
        /// Reads the selected rows again through the host.
        /// </summary>
        internal void RecacheSelectedItems()
        {
            // Does nothing when no row is selected or no host is listening.
            if (lvDoc.SelectedIndices.Count == 0 || ReloadCacheEvent == null) return;
            var indices = lvDoc.SelectedIndices.Cast<int>().ToList();
            // With 3 folders and indexes 4 and 9 selected, rows 2 to 7 are asked for again.
            // Selected folder indexes map to row 1.
            ReloadCacheEvent(this, new CacheItemsEventArgs
            {
                StartCacheRange = Math.Max(indices.Min() - _nodeCount, 0) + 1,
                EndCacheRange = Math.Max(indices.Max() - _nodeCount, 0) + 1
            });
        }

        /// <summary>
        /// Not thread-wrapped, so it must run on the UI thread; LoadViewObjects and the clear path
        /// already ensure this.
        /// </summary>
        internal void UpdateStatusStripInfo()
        {
            var selected = lvDoc.SelectedIndices.Count;
            // With a list size of 53 and 3 folders, it reads "50 documents, 3 folders (2
            // selected)".
            toolStripStatusLabelInfo.Text = (lvDoc.VirtualListSize - _nodeCount) + " documents" +
                (_nodeCount > 0 ? ", " + _nodeCount + " folders" : string.Empty) +
                (selected > 0 ? " (" + selected + " selected)" : string.Empty);
        }

        internal void UpdateStatusStripInfo_Searching()
        {
            if (InvokeRequired) { Invoke(new Action(UpdateStatusStripInfo_Searching)); return; }
            toolStripStatusLabelInfo.Text = "Searching...";
        }

        internal void UpdateStatusStripInfo_NoDocsFound()
        {
            if (InvokeRequired) { Invoke(new Action(UpdateStatusStripInfo_NoDocsFound)); return; }
            toolStripStatusLabelInfo.Text = "No documents found";
        }

        internal int Get_Item_Count()
        {
            // This count includes the folder rows.
            return lvDoc.VirtualListSize;
        }

        #endregion

        #region Selection

        private List<CacheObject> SelectedCacheObjects()
        {
            // Null entries from GetSelectedCacheItems are dropped, so callers never get null.
            return lvDoc.GetSelectedCacheItems().Where(c => c != null).ToList();
        }

        internal List<CacheObject> GetSelectedItems()
        {
            return SelectedCacheObjects();
        }

        internal List<CacheObject> GetCacheItems()
        {
            return lvDoc.GetCacheItems();
        }

        internal List<CacheObject> GetSelectedDocCacheItems()
        {
            // Documents and folders are told apart by the type of the cached Tag.
            return SelectedCacheObjects().Where(c => c.Tag is Doc).ToList();
        }

        internal List<CacheObject> GetSelectedNodeCacheItems()
        {
            return SelectedCacheObjects().Where(c => c.Tag is DocNode).ToList();
        }

        internal List<SelectedReferenceBase> GetSelectedDocReferences()
        {
            // References are built from the cached Id and the current session.
            return GetSelectedDocCacheItems().Select(c => (SelectedReferenceBase) new SelectedReferenceDoc(DesktopContextBase.CurrentSession, c.Id)).ToList();
        }

        internal List<SelectedReferenceBase> GetSelectedNodeReferences()
        {
            return GetSelectedNodeCacheItems().Select(c => (SelectedReferenceBase) new SelectedReferenceNode(DesktopContextBase.CurrentSession, c.Id)).ToList();
        }

        internal List<SelectedReferenceBase> GetSelectedReferences()
        {
            // Folder references come first, then document references.
            return GetSelectedNodeReferences().Concat(GetSelectedDocReferences()).ToList();
        }

        internal List<int> GetSelectedDocIds()
        {
            return GetSelectedDocCacheItems().Select(c => c.Id).ToList();
        }

        /// <summary>
        /// Returns the same result as GetSelectedDocIds.
        /// </summary>
        internal List<int> GetSeletedDocIds()
        {
            return GetSelectedDocIds();
        }

        /// <summary>
        /// Folder ids and document ids are mixed in one list, with nothing to tell which kind each
        /// id is.
        /// </summary>
        internal List<int> GetSelectedLviIds()
        {
            return SelectedCacheObjects().Select(c => c.Id).ToList();
        }

        private List<Doc> GetSelectedDocs()
        {
            return GetSelectedDocCacheItems().Select(c => (Doc) c.Tag).ToList();
        }

        internal DocNode GetSelectedNode()
        {
            // Returns the first selected folder, or null when no folder is selected.
            return GetSelectedNodeCacheItems().Select(c => (DocNode) c.Tag).FirstOrDefault();
        }

        internal void Select_All_Items()
        {
            Select_All_Items(false);
        }

        /// <summary>
        /// Each row is selected one by one. The flags are set only after the loop, because every
        /// selection change runs lvDoc_SelectedIndexChanged, which clears them.
        /// </summary>
        internal void Select_All_Items(bool showPreview)
        {
            lvDoc.BeginUpdate();
            for (int i = 0; i < lvDoc.VirtualListSize; i++)
                lvDoc.Items[i].Selected = true;
            lvDoc.EndUpdate();
            IsSelectAll = true;
            lvDoc.GetIsAllDocsSelected = true;
            RefreshPropView();
            // The preview opens only when the whole list is exactly one row.
            if (showPreview && lvDoc.VirtualListSize == 1)
                OpenObjects(false);
        }

        /// <summary>
        /// Clearing the selection also triggers lvDoc_SelectedIndexChanged, which starts the
        /// selection timer.
        /// </summary>
        internal void DeSelectAllItems(bool refreshProps)
        {
            lvDoc.SelectedIndices.Clear();
            IsSelectAll = false;
            lvDoc.GetIsAllDocsSelected = false;
            if (refreshProps) RefreshPropView();
        }

        /// <summary>
        /// Shows the selection again in the property views, as all documents when isSelectAll.
        /// </summary>
        internal void Change_Selection(bool isSelectAll)
        {
            // Selects everything only when not already in select-all mode; otherwise it just
            // reloads the views from the current selection.
            if (isSelectAll && !IsSelectAll)
                Select_All_Items();
            else
                RefreshPropView();
        }

        internal void MoveToNextItem()
        {
            lvDoc.SelectNextItem();
        }

        internal void MoveToPreviousItem()
        {
            lvDoc.SelectPreviousItem();
        }

        /// <summary>
        /// Loads the selected documents in the property views, the preview, the notes and the
        /// versions.
        /// </summary>
        internal void RefreshPropView()
        {
            // Does nothing before InitalizeControl has set the presenter.
            if (_presenter == null) return;
            // Only documents are passed on; selected folders are ignored.
            var docs = GetSelectedDocs();
            FormManager.RefreshProps(docs, _presenter, docs.Count);
            FormManager.RefreshFrmDocumentNotes(docs);
            FormManager.RefreshDocVersionView(docs);
            // Exactly one document shows a preview. Zero documents, or more than one, clears it.
            if (docs.Count == 1)
                FormManager.ShowMainPreview(this, docs[0]);
            else
                FormManager.ClearFormDockControlPreview();
            UpdateStatusStripInfo();
        }

        private void lvDoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of selection, even after Select_All_Items, leaves select-all mode.
            IsSelectAll = false;
            lvDoc.GetIsAllDocsSelected = false;
            // A click can change the selection many times over; the views are loaded once it
            // settles.
            timerSelection.Stop();
            timerSelection.Start();
        }

        /// <summary>
        /// The timer is stopped first, so each settled selection loads the views once.
        /// </summary>
        private void timerSelection_Tick(object sender, EventArgs e)
        {
            timerSelection.Stop();
            RefreshPropView();
        }

        /// <summary>
        /// Returns null when the point is over no row or over a folder row.
        /// </summary>
        internal Doc GetDocInfoFromMousePosition(Point screenPosition)
        {
            var hit = lvDoc.HitTest(lvDoc.PointToClient(screenPosition));
            return hit.Item == null ? null : hit.Item.Tag as Doc;
        }

        /// <summary>
        /// The value under the mouse: the document's first value of the column's property type,
        /// or a blank value of that type.
        /// </summary>
        internal PropValueAndType GetPropValueAndTypeFromMousePosition(Point screenPosition)
        {
            var hit = lvDoc.HitTest(lvDoc.PointToClient(screenPosition));
            if (hit.Item == null || hit.SubItem == null) return null;
            // Subitem 0 is the item text, so the subitem's position is the index in lvDoc.Columns.
            // That index follows creation order, whatever the columns' display order.
            int column = hit.Item.SubItems.IndexOf(hit.SubItem);
            // A point past the last column gives null.
            if (column < 0 || column >= lvDoc.Columns.Count) return null;
            var propType = ((ColumnTag) lvDoc.Columns[column].Tag).PropType;
            var doc = hit.Item.Tag as Doc;
            // On a folder row doc is null, so a blank value of the column's type is returned
            // instead of null.
            var value = doc == null ? null : doc.PropValueAndTypes.FirstOrDefault(p => p.Property_Type_ID == propType.Type_ID);
            return value ?? new PropValueAndType(DesktopContextBase.CurrentSession, propType);
        }

        #endregion

        #region Actions

        /// <summary>
        /// Returns whether any document was selected to open.
        /// </summary>
        internal bool OpenObjects(bool isAllVersions)
        {
            // Only selected documents are opened; folders are ignored.
            var ids = GetSelectedDocIds();
            if (ids.Count == 0) return false;
            // The latest version is opened unless all versions are asked for or the view is the
            // single-document version view.
            bool showLatestVersion = !isAllVersions && DocViewMode != EnumDocumentViewMode.DocumentVersionSingleDocumentView;
            CommonFunction.Open_Files(ids, null, null, false, false, showLatestVersion, new List<KeyValuePair<string, string>>(), true);
            return true;
        }

        internal void Delete_Selection()
        {
            CommonFunction.DeleteObjects(GetSelectedItems());
        }

        internal void RecoverFiles()
        {
            var ids = GetSelectedDocIds();
            if (ids.Count == 0) return;
            // The whole desktop is refreshed after recovery, since recovered documents can
            // reappear in other views.
            new DocRecoverer(DesktopContextBase.CurrentSession, ids).Execute();
            FormManager.RefreshDesktop();
        }

        internal void CopyObjectText()
        {
            CommonFunction.CopyListViewToClipboard(lvDoc, IsSelectAll);
        }

        internal void CopyDocumentIrlLink()
        {
            // Writes one link per selected document, one per line.
            CopyToClipboard(GetSelectedDocIds().Select(id => new DesktopDocLinkMaker(id).GetIrlLink()));
        }

        /// <summary>
        /// The link that the program opens with /LegacyId:.
        /// </summary>
        internal void CopyLegacyIrlLink()
        {
            CopyToClipboard(GetSelectedDocs().Select(d => "/LegacyId:" + d.Legacy_ID));
        }

        private static void CopyToClipboard(IEnumerable<string> lines)
        {
            var text = string.Join(Environment.NewLine, lines);
            // Clipboard.SetText throws on an empty string, so nothing is copied when no document
            // is selected.
            if (text.Length > 0)
                Clipboard.SetText(text);
        }

        internal void OpenFileVersions()
        {
            var docs = GetSelectedDocs();
            // Opens the history only when exactly one document is selected.
            if (docs.Count == 1)
                FormManager.Open_Version_History_Form(docs[0]);
        }

        /// <summary>
        /// The domain keeps no document passwords; as in the add-doc list, nothing is done.
        /// </summary>
        internal void PasswordProtect()
        {
        }

        internal void OpenSecurity()
        {
            // Both documents and folders are passed, as their cached Tags.
            var objects = SelectedCacheObjects().Select(c => c.Tag).ToList();
            if (objects.Count > 0)
                FormManager.OpenPermissionsForm(objects, false);
        }

        internal void PrintDocument()
        {
            PrintManager.PrintFiles(GetSelectedDocIds(), "print", false, false);
        }

        /// <summary>
        /// Mail goes through the Send To folder's mail recipient, as the folder tree's does.
        /// </summary>
        internal void EmailDocument()
        {
            var sendTo = Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + "\\Mail Recipient.MAPIMail";
            // Returns silently when the Send To mail shortcut is not present.
            if (!File.Exists(sendTo)) return;
            var items = GetSelectedDocCacheItems();
            // Above the setting, the user must confirm first. With a limit of 10, sending 12
            // documents asks a question, and No stops the send.
            if (items.Count > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
                if (MessageManager.Show_Question_YesNo("You are sending " + items.Count + " files. Do you wish to continue?") == DialogResult.No)
                    return;
            CommonFunction.SendTo_Process_Objects(sendTo, items);
        }

        internal void SaveDocumentOut()
        {
            SaveFileOut.SaveFileListOut(GetSelectedDocIds(), false, false);
        }

        internal void SaveDocumentOutWithXml()
        {
            SaveFileOut.SaveFileListOut(GetSelectedDocIds(), true, true);
        }

        internal void ExportRecordVeo()
        {
            SaveFileOut.SaveVeoFileListOut(GetSelectedDocIds(), false, VersManager.VeoTypeEnum.RecordsOnly);
        }

        internal void BulkEmail(short templateId)
        {
            var docs = GetSelectedDocs();
            if (docs.Count == 0) return;
            var session = DesktopContextBase.CurrentSession;
            // Whether saved-out files use the display file name comes from the user's profile.
            var emailer = new BulkEmailer(session, session.Current_User_ID, session.DateTime_Format, session.Current_User_Login_Name,
                Convert.ToBoolean(session.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out));
            emailer.SendEmailItems(true, templateId, docs.Select(d => new EmailItem {Document = d}).ToList());
        }

        internal void OpenNotesForm()
        {
            var docs = GetSelectedDocs();
            // Passes null unless exactly one document is selected.
            FormManager.Open_Notes_Form(docs.Count == 1 ? docs[0] : null);
        }

        internal void ChangeDocumentIconView(string iconViewType)
        {
            // Both short and long view names are accepted, and any other name gives the Details
            // view.
            switch (iconViewType)
            {
                case "LargeIcon":
                case "Large":
                    _largeIconToolStripMenuItem_Click();
                    break;
                case "SmallIcon":
                case "Small":
                    _smallIconToolStripMenuItem_Click();
                    break;
                case "List":
                    _listToolStripMenuItem_Click();
                    break;
                default:
                    _detailsToolStripMenuItem_Click();
                    break;
            }
        }

        /// <summary>
        /// These four are internal so the host's toolbar can switch the view without the context
        /// menu.
        /// </summary>
        internal void _smallIconToolStripMenuItem_Click()
        {
            lvDoc.View = View.SmallIcon;
        }

        internal void _largeIconToolStripMenuItem_Click()
        {
            lvDoc.View = View.LargeIcon;
        }

        internal void _listToolStripMenuItem_Click()
        {
            lvDoc.View = View.List;
        }

        internal void _detailsToolStripMenuItem_Click()
        {
            lvDoc.View = View.Details;
        }

        /// <summary>
        /// Shows every context menu item; the host then hides those that don't apply.
        /// </summary>
        internal void Reset_ContextView_Buttons()
        {
            // Every item is shown here so that a previous opening's hidden items do not stay
            // hidden.
            foreach (ToolStripItem item in contextMenuStripDocumentView.Items)
                item.Visible = true;
        }

        #endregion

        #region Event handlers

        private void lvDoc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Event_listViewDocument_MouseDoubleClick?.Invoke(this, e);
        }

        private void lvDoc_MouseDown(object sender, MouseEventArgs e)
        {
            // Makes this list's presenter the active one before any click handling, so shared
            // commands act on this view.
            DesktopContext.SetActivePresenter(_presenter);
        }

        private void lvDoc_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are tested in order, so Ctrl+Delete counts as Delete and Ctrl+Enter as Enter.
            if (e.KeyCode == Keys.F5)
                Event_Refresh_Document_View?.Invoke(this, EventArgs.Empty);
            else if (e.KeyCode == Keys.Enter)
                OpenObjects(false);
            else if (e.KeyCode == Keys.Delete)
                Delete_Selection();
            else if (e.Control && e.KeyCode == Keys.A)
                Select_All_Items();
            else if (e.Control && e.KeyCode == Keys.C)
                CopyPasteManager.Copy_Objects(GetSelectedReferences());
            else if (e.Control && e.KeyCode == Keys.X)
                CopyPasteManager.Cut_Objects(GetSelectedReferences());
        }

        /// <summary>
        /// The host sets which items are visible first. The Send To submenu is then rebuilt on
        /// every opening, so it matches the current Send To folder.
        /// </summary>
        private void contextMenuStripDocumentView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Event_Set_ContextView_Buttons?.Invoke(this, EventArgs.Empty);
            sendToToolStripMenuItem.DropDownItems.Clear();
            foreach (var sendTo in new SendToManager().GetSendToObjects())
            {
                var item = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(sendTo.Filename), sendTo.Image) {Tag = sendTo.Filename};
                // The target file is read from the item's Tag, and the selected documents are read
                // when the item is clicked, not when the menu was built.
                item.Click += (s, a) => CommonFunction.SendTo_Process_Objects((string) ((ToolStripItem) s).Tag, GetSelectedDocCacheItems());
                sendToToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenObjects(false);
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.OpenFrmDocumentProperties();
            // The property views are refreshed after the form opens, so it shows the current
            // selection.
            RefreshPropView();
        }

        private void permissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenSecurity();
        }

        private void fileVersionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileVersions();
        }

        private void fileHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The audit history opens only for exactly one document.
            var docs = GetSelectedDocs();
            if (docs.Count == 1)
                FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.Doc, docs[0].Document_ID);
        }

        private void notesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenNotesForm();
        }

        private void updateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var docs = GetSelectedDocs();
            if (docs.Count == 1)
                FormManager.Open_Update_File_Form(docs[0]);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintDocument();
        }

        private void saveFileOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDocumentOut();
        }

        private void saveFileOutWithXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDocumentOutWithXml();
        }

        private void vERSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportRecordVeo();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyPasteManager.Cut_Objects(GetSelectedReferences());
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyPasteManager.Copy_Objects(GetSelectedReferences());
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pasting needs a folder to paste into, so it does nothing outside a folder view.
            if (CurrentViewNode != null)
                CopyPasteManager.Paste_Objects_To_Node(CurrentViewNode, false);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Delete_Selection();
        }

        private void permanentlyDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonFunction.PermanentlyDeleteFiles(GetSelectedDocIds());
            Event_Full_Refresh_Document_View_Items?.Invoke(this, new EventArgsSpecialRefresh {_isFullRefresh = true});
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RecoverFiles();
        }

        private void emptyRecyclerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentViewNode == null) return;
            CommonFunction.EmptyRecyclerBin(CurrentViewNode);
            Event_Full_Refresh_Document_View_Items?.Invoke(this, new EventArgsSpecialRefresh {_isFullRefresh = true});
        }

        private void setDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = GetSelectedNode();
            // Stores the first selected folder as the user's default node, and does nothing if no
            // folder is selected.
            if (node != null)
                DesktopContextBase.CurrentSession.UserProfileSettings.Default_Node = node.Node_ID;
        }

        private void passwordProtectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasswordProtect();
        }

        private void toDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.OpenFormToDatabase();
        }

        private void changePropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs both the value and the document under the mouse, which the host records before
            // the menu opens.
            if (_mousePointerPropValueAndType == null || _mousePointerDocInfo == null) return;
            FormManager.OpenChangeProperty(_mousePointerPropValueAndType.Property_Type_ID,
                _mousePointerPropValueAndType.Value_Display_Name, _mousePointerDocInfo.Document_ID);
        }

        private void highlightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (colorDialogHighlight.ShowDialog(this) != DialogResult.OK) return;
            // Only loaded, selected document rows are coloured. The colour lives on the cached
            // ListViewItem, so it lasts until the cache is rebuilt and new items are created.
            foreach (var item in GetSelectedDocCacheItems())
                item.Lvi.BackColor = colorDialogHighlight.Color;
            lvDoc.Invalidate();
        }

        /// <summary>
        /// The menu handlers pass through to the internal view methods, so the host's toolbar and
        /// the menu share one path.
        /// </summary>
        private void largeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _largeIconToolStripMenuItem_Click();
        }

        private void smallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _smallIconToolStripMenuItem_Click();
        }

        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _listToolStripMenuItem_Click();
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _detailsToolStripMenuItem_Click();
        }

        #endregion
    }
}
