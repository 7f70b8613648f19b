/*
 * Backs a details-mode ListView in virtual mode with a list of CacheObject slots, one per row,
 * where a null slot is a row not loaded yet. When the control asks for rows, a missing slot raises
 * CacheItems with a clamped index window and the current sort column and order, and the subscriber
 * writes results back through PopulateCache or the setters. RetrieveVirtualItem serves each stored
 * ListViewItem, or a "..." placeholder, and raises ReloadCacheRowEvent once per flagged row.
 * Column clicks flip the sort order and raise ResetCacheAndPopulateRangeEvent. Only ResetCache,
 * UpdateUiForCache and ClearCacheAndItems resize VirtualListSize, so other edits to the slot list
 * need UpdateUiForCache afterwards.
 */
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.Desktop.General;
using ZendaRex.Helper.List;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZendaRex.Helper.Desktop.Controls
{
    public partial class ZendaRexVirtualListView : MyListViewEx
    {
        /// <summary>
        /// Half-width of the fetch window around the first missing row; it is static, so changing
        /// it affects every instance.
        /// </summary>
        public static int StandardPageSize = 100;
        private List<CacheObject> _cache = new List<CacheObject>();
        private bool _getAllColumnData = true;
        internal int _centerCacheMarker = 0;
		internal int _sortedColumnIndex = 0;
		internal string _sortOrder = SORT_ORDER_ASCENDING;
		/// <summary>
		/// Start and end of the most recent fetch window; column clicks resend them so the same
		/// region is reloaded in the new order, and they start at 0..300 before any fetch has
		/// happened.
		/// </summary>
		internal int _startCacheRange = 0;
		internal int _endCacheRange = 300;
		#region Constructor
        public ZendaRexVirtualListView()
        {
            // VirtualMode means rows are never stored in Items; each one is produced on demand by
            // RetrieveVirtualItem from the slot list.
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            VirtualMode = true;
            FullRowSelect = true;
            View = View.Details;
            RetrieveVirtualItem += ZendaRexListView_RetrieveVirtualItem;
            CacheVirtualItems += ZendaRexListView_CacheVirtualItems;
            ColumnClick += ZendaRexListView_ColumnClick;
            AllowColumnReorder = true;
            HideSelection = false;
        }
		#endregion

		#region Properties
		/// <summary>
		/// Setting this only stores the string; it neither redraws the sort icon nor raises any
		/// event, so the next fetch or column click is what uses it.
		/// </summary>
		public string VirualListViewSortOrder
		{
			get
			{
				return _sortOrder;
			}
			set
			{
				_sortOrder = value;
			}
		}

		#endregion

		/// <summary>
		/// Asks for the whole range 0..int.MaxValue with IsAsynch false, sorted ascending by column
		/// 1 whatever the current sort, then keeps the Ids of Document-type entries in slot order.
		/// </summary>
		public List<int> LoadAllDocIds()
        {
            CacheAllItems(false);
            List<CacheObject> cacheObjects = GetCacheItems();
            List<int> retVal = new List<int>();
            foreach (CacheObject o in cacheObjects)
            {
                if (o.CacheItemType == CacheItemStructEnum.Document)
                    retVal.Add(o.Id);
            }
            return retVal;
        }
        /// <summary>
        /// Replaces the slot list with totalRows nulls, so every row shows "..." until data is
        /// written back; BeginUpdate/EndUpdate hold off redrawing while VirtualListSize changes.
        /// </summary>
        public void ResetCache(int totalRows)
        {
            BeginUpdate();
            _cache = new List<CacheObject>();
            _cache.AddRange(new CacheObject[totalRows]);
            VirtualListSize = totalRows;
            Invalidate();
            EndUpdate();
        }

        public ListView GetListView()
        {
            return this;
        }

        /// <summary>
        /// This method "refreshes" the UI for the control by 
        /// setting the total number of items in the _cache.  If any
        /// of the _cache items have not been updated, "..." will be displayed.
        /// </summary>
        public void UpdateUiForCache()
        {
            // Needed after GrowCacheAtIndex, ShrinkCacheAtIndex, SetCacheToArray and the
            // insert/remove methods, none of which change VirtualListSize themselves.
            VirtualListSize = GetSizeOfCache();
            Invalidate();
        }

        public int GetSizeOfCache()
        {
            return _cache.Count;
        }

        /// <summary>
        /// When marking a particular row as changed, it could be that it is not
        /// in view - so we can search the _cache and retrieve it.
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public CacheObject GetCacheItemByTagObject(object tag)
        {
            // Both sides are typed object, so == compares references: only the exact tag instance
            // matches, not an equal value.
            return _cache.Find(val => val!= null && val.Tag != null && val.Tag == tag);
        }

        
     
        /// <summary>
        /// This method adds extra _cache items at particular points in the CacheObject cacheList
        /// to hold space for paged results.
        /// </summary>
        /// <param name="growBy">(i.e. GrowCacheAtIndex(offset+1,1))</param>
        /// <param name="index">meaning, adds offset+1 spaces after index</param>
        public void GrowCacheAtIndex(int growBy, int index)
        {
            // A negative index is ignored. An index at or past the end appends the null slots;
            // otherwise they go in before index and push existing rows down, e.g. growBy 3 at
            // index 5 moves old slot 5 to slot 8.
            if (index < 0) return;
            if (index >= _cache.Count)
                _cache.AddRange(new CacheObject[growBy]);
            else
                _cache.InsertRange(index, new CacheObject[growBy]);
            Invalidate();
        }

        /// <summary>
        /// This method removes extra _cache items at particular points in the CacheObject cacheList
        /// starting at the index given and decreasing the cache size by the amount 
        /// in the shrink-by amount given.
        /// </summary>
        /// <param name="shrinkBy"></param>
        /// <param name="index"></param>
        public void ShrinkCacheAtIndex(int shrinkBy, int index)
        {
            // Removes in place; List.RemoveRange throws if index and shrinkBy run past the end.
            _cache.RemoveRange(index, shrinkBy);
        }

        /// <summary>
        /// This initalizes the control both cacheUI and _cache
        /// </summary>
        /// <param name="columns">Column keys must be unique enough not to collide with system reserved column keys</param>
        public void Initalize(List<KeyValuePair<string, string>> columns)
        {
            InitalizeColumns(columns);
        }

        /// <summary>
        /// This method inializes _visible_ columns.
        /// </summary>
        /// <param name="columns"></param>
        private void InitalizeColumns(List<KeyValuePair<string, string>> columns)
        {
            // Each pair is (column key, header text); the sort icon is then drawn on
            // _sortedColumnIndex using the current order string.
            Columns.Clear();
            foreach (KeyValuePair<string, string> pair in columns)
            {
                Columns.Add(pair.Key, pair.Value);
            }
            this.SetSortIcon(_sortedColumnIndex, ConvertSortOrderSTringToSortOrder(_sortOrder));
        }

        #region Delegate responses

        private void ZendaRexListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Ascending and descending swap, none becomes ascending, and any other string is left
            // as it is.
            _sortedColumnIndex = e.Column;
            if (_sortOrder == SORT_ORDER_ASCENDING)
                _sortOrder = SORT_ORDER_DESCENDING;
            else if (_sortOrder == SORT_ORDER_DESCENDING)
                _sortOrder = SORT_ORDER_ASCENDING;

            else if (_sortOrder == SORT_ORDER_NONE)
                _sortOrder = SORT_ORDER_ASCENDING;

            this.SetSortIcon(_sortedColumnIndex, ConvertSortOrderSTringToSortOrder(_sortOrder));
            // The event carries the last fetch window, so the subscriber can reload the same rows
            // under the new sort.
            if (ResetCacheAndPopulateRangeEvent != null)
            {
                ResetCacheAndPopulateRangeEventArgs retVal = new ResetCacheAndPopulateRangeEventArgs();
                retVal.StartCacheRange = _startCacheRange;
                retVal.EndCacheRange = _endCacheRange;
                retVal.SortedColumnIndex = _sortedColumnIndex;
                retVal.SortOrder = _sortOrder;
                ResetCacheAndPopulateRangeEvent(this, retVal);
            }
        }

        public event EventHandler ResetCacheAndPopulateRangeEvent;
        public event EventHandler ReloadCacheRowEvent;

        public event EventHandler SortColumnClickedEvent;

        public event EventHandler CacheItems;



        private void ZendaRexListView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            /*
                Called when the ListView needs more items.  You can synchronously or 
                asynchronously download the additional results you need and store them
                in cacheObjectsList. 
            */
           DoCacheVirtualItems(e, true);
        }

        /// <summary>
        /// Used by LoadAllDocIds; it calls CacheItems directly, so a subscriber must be attached.
        /// </summary>
        internal void CacheAllItems(bool isAsynch)
        {
            CacheItemsEventArgs cache = new CacheItemsEventArgs();
                cache.IsAsynch = isAsynch;
                cache.StartCacheRange = 0;
                cache.EndCacheRange = int.MaxValue;
                cache.SortedColumnIndex = 1;
                cache.SortOrder = SORT_ORDER_ASCENDING;
                CacheItems(this, cache);
        }
        internal virtual void DoCacheVirtualItems(CacheVirtualItemsEventArgs e, bool isAsynch)
        {

            // Out-of-range indexes count as missing, so a request past the end of the list also
            // triggers a fetch.
            if (IsCacheNull()) return;
            int endIndex = e.EndIndex;
            int cacheLength = GetSizeOfCache();
            // Only the first missing slot in the requested span matters; the method returns right
            // after it, even without a subscriber.
            for (int i = e.StartIndex; i <= endIndex; i++)
            {
                //find first null index of region
                if (IsCacheItemNull(i))
                {
                    // These fields are set before the subscriber check, so with no subscriber they
                    // keep their unclamped values, which may be negative.
                    _startCacheRange = i - StandardPageSize;
                    _endCacheRange = i + StandardPageSize;

                    if (CacheItems != null)
                    {
                        CacheItemsEventArgs cache = new CacheItemsEventArgs();
                        cache.IsAsynch = isAsynch;
                        // Clamps the window to the list, e.g. first null at 50 with 1000 slots
                        // gives 0..150, and at 990 gives 890..999.
                        if (_startCacheRange < 0)
                        {
                            _startCacheRange = 0;
                        }
                        cache.StartCacheRange = _startCacheRange;

                        if (_endCacheRange > cacheLength - 1)
                        {
                            _endCacheRange = cacheLength - 1;
                        }
                        cache.EndCacheRange = _endCacheRange;
                        cache.SortedColumnIndex = _sortedColumnIndex;
                        cache.SortOrder = _sortOrder;

                        CacheItems(this, cache);
                    }
                    return;
                }
            }
        }

        internal virtual bool IsCacheItemNull(int i)
        {
            if (i >=0 && i < _cache.Count)
                return _cache[i] == null;
            return true;
        }

        private void ZendaRexListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            DoRetrieveVirtualItem(e);
        }

        
        /// <summary>
        /// Return the Lvi as-is, so be sure that the Lvi is totally filled before
        /// calling this method and there is no possibility that the _cache has not
        /// populated each row. 
        /// </summary>
        /// <param name="index"> the index of the Lvi  or CacheObject</param>
        /// <returns></returns>
        public ListViewItem GetLviByIndex(int index, bool forceCacheToLoad)
        {
            // forceCacheToLoad makes a synchronous single-row fetch; reading Items[index] in
            // virtual mode then goes through RetrieveVirtualItem, so the row is only filled if the
            // subscriber stored it before returning.
            if (_cache == null) return null;
            
            if (forceCacheToLoad)
            {
                if (IsCacheNull() || IsCacheItemNull(index))
                {
                    CacheVirtualItemsEventArgs e = new CacheVirtualItemsEventArgs(index, index);
                    DoCacheVirtualItems(e, false);
                }
            }
            if (index >= 0 && index < Items.Count)
                return Items[index];
            return null;
        }

        public virtual CacheObject GetCacheItemByIndex(int index, bool ifCacheEmptyLoad)
        {
            // Indexes at or beyond the slot count return null without trying a load.
            if (!(_cache.Count > index))
                return null;
            if (ifCacheEmptyLoad)
            {
                 if (IsCacheNull() || IsCacheItemNull(index))
                 {
                     CacheVirtualItemsEventArgs e = new CacheVirtualItemsEventArgs(index, index);
                     DoCacheVirtualItems(e,false);
                 }
            }
            if (index>-1  && index < _cache.Count)
            return _cache[index];
            return null;
        }
        internal void DoRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            // Null slots get a "..." row plus one empty subitem per column, so every column has a
            // cell to draw.
            if (IsCacheNull() || IsCacheItemNull(e.ItemIndex))
            {
                var lvi = new ListViewItem("...");
                foreach (var column in Columns)
                {
                	lvi.SubItems.Add(string.Empty);
                }
                e.Item = lvi;
            }
            else
            {
                // Each lookup re-reads the slot by index, so if the ReloadCacheRowEvent handler
                // replaces the object at this index, the flag is cleared on, and the row served
                // from, the new object.
                if (GetCacheItemByIndex(e.ItemIndex, true).Reload)
                {
                    if (ReloadCacheRowEvent != null)
                    {
                        ReloadCacheRowEventArgs retVal = new ReloadCacheRowEventArgs();
                        retVal.ItemIndex = e.ItemIndex;
                        retVal.CacheId = GetCacheItemByIndex(e.ItemIndex, true).Id;
                        ReloadCacheRowEvent(this,retVal);
                    }
                    // Clearing the flag after raising the event limits the reload request to a
                    // single time per flag.
                    GetCacheItemByIndex(e.ItemIndex, true).Reload = false;
                }
                e.Item = GetCacheItemByIndex(e.ItemIndex, true).Lvi;
            }
        }
        #endregion

        internal virtual bool IsCacheNull()
        {
            return _cache == null;
        }

        /// <summary>
        /// Puts results into the _cache set in their proper place - so if
        /// the results are to be set in the middle of the current results
        /// then that is where they will go.
        /// </summary>
        /// <param name="lviList"></param>
        /// <param name="startIndex"></param>
        /// <param name="isNewSearch"></param>
        /// <returns></returns>
        public List<int> PopulateCache(List<CacheObject> lviList, int startIndex, bool isNewSearch)
        {
            List<int> retVal = new List<int>();
            // Writes item after item from startIndex (negative becomes 0) over existing slots and
            // never grows the list; e.g. 10 slots, startIndex 8 and 5 items write slots 8 and 9
            // and return [8, 9].
            if (lviList.Count == 0) return retVal;
            int position = startIndex;
            if (position < 0)
                position = 0;
            foreach (CacheObject item in lviList)
            {
                if (position >= _cache.Count)
                {
                    break;
                }
                _cache[position] = item;
                retVal.Add(position);
                position++;
            }
            return retVal;
        }

        public virtual void UpdateCacheItem(int cacheIndex, CacheObject listViewCacheObject)
        {
            // Direct assignment; throws for an index outside the current slot list.
            _cache[cacheIndex] = listViewCacheObject;
        }

        /// <summary>
        /// This method allows the client direct access to the _cache. Can
        /// be used after a column sorting or some other column manipulation.
        /// </summary>
        /// <returns>List of Cache Objects</returns>
        public List<CacheObject> GetCacheItems()
        {
            // Returns the live list, so edits by the caller change what the control shows; the
            // copy-and-swap methods below leave an earlier returned list untouched.
            return _cache;
        }

        public List<CacheObject> GetSelectedCacheItems()
        {
            List<CacheObject> retVal = new List<CacheObject>();
            if (SelectedIndices.Count == 0)
                return retVal;
            // Each selected row is loaded synchronously if missing; entries can still be null when
            // the index lies past the slot list.
            foreach (int index in SelectedIndices)
            {
                CacheObject item = GetCacheItemByIndex(index,true);
                retVal.Add(item);
            }
            return retVal;
        }

        public CacheObject GetFirstSelectedCacheItem()
        {
            if (SelectedIndices.Count == 0)
                return null;
            return GetCacheItemByIndex(SelectedIndices[0],true);
        }

        public string GetFirstItemText()
        {
            if (_cache.Count == 0) return string.Empty;
            if (_cache[0] == null) return string.Empty;
            return _cache[0].Lvi.Text;
        }

        public CacheObject GetFirstCacheObject()
        {
            if (_cache.Count == 0) return null;
            return _cache[0];
        }

        public CacheObject GetNextItem()
        {
            // Works only with exactly one row selected; the next slot can be null if it has not
            // been loaded.
            var selectedItems = GetSelectedCacheItems();
            if (selectedItems.Count != 1) return null;
            int index = selectedItems[0].Lvi.Index;
            if (index + 1 >= _cache.Count) return null;
            return _cache[index + 1];
        }
		public ListViewItem  GetPreviousListViewItem()
		{
			var selectedItems = GetSelectedListViewItems();
			if (selectedItems.Count == 0) return null;
			// Starts from the first selected row; at the top it returns that same row rather than
			// null.
			var index = selectedItems.First().Index;
			if (index > 0) return Items[index  - 1];
			return Items[index];
		}

        public ListViewItem  GetNextListViewItem()
        {
            var selectedItems = GetSelectedListViewItems();
            if (selectedItems.Count == 0) return null;
            // Starts from the last selected row; at the bottom it returns that same row.
            var index = selectedItems.Last().Index;
			if (index + 1 < Items.Count)
				return Items[index+1];
			return Items[index];
        }

        private List<ListViewItem > GetSelectedListViewItems()
        {
            // Copies the selection into a new list, so callers may change selection while walking
            // it.
            var retVal = new ZendaRexList<ListViewItem >();
			for (int i = 0; i < SelectedIndices.Count; i++)
			{
				retVal.Add(Items[SelectedIndices[i]]);
			}
			return retVal;
        }

        public int GetNextItemIndex()
        {
            // Returns -1 for an empty list or a selection that is not exactly one row, otherwise
            // the next index, held at the last row.
            if (GetSizeOfCache() == 0) return -1;
            List<CacheObject> selectedItems = GetSelectedCacheItems();
            if (selectedItems.Count != 1) return -1;
            int index = selectedItems[0].Lvi.Index;
            if (index + 1 >= GetSizeOfCache())
                return index;
            return index + 1;
        }

        public void RemoveCacheRange(int pos, int kids)
        {
            var all = new List<CacheObject>();
            // Copies the slots, removes from the copy and swaps it in; other holders of the old
            // list do not see the change.
            all.AddRange(_cache);
            all.RemoveRange(pos, kids);
            _cache = all;
        }

        public void RemoveCacheObject(CacheObject obj)
        {
            var all = new List<CacheObject>();
            all.AddRange(_cache);
            all.Remove(obj);
            _cache = all;
        }

		public void ClearCacheObject(CacheObject obj)
		{
			// Empties the slot but keeps the list size, so the row shows "..." and is refetched on
			// its next cache request.
			var objIndex = _cache.IndexOf(obj);
			if (objIndex >= 0)
				_cache[objIndex] = null;
		}

        public void InsertCacheItem(int p, CacheObject m)
        {
            var all = new List<CacheObject>();
            all.AddRange(_cache);
            // Positions past the end append; a negative position makes List.Insert throw.
            if (p > all.Count)
                all.Add(m);
            else
                all.Insert(p, m);
            _cache = all;
        }

        public void SetCacheItemAtPos(int p, CacheObject m)
        {
            _cache[p] = m;
        }

        /// <summary>
        /// This method removes all _cache items and items
        /// and resets the _cache to an empty list.
        /// </summary>
        public void ClearCacheAndItems()
        {
            // Scrolls to the top while rows still exist, then empties the list and sets the row
            // count to zero.
            ScrollToTop();
            BeginUpdate();
            ClearCache();
            VirtualListSize = 0;
            EndUpdate();
        }

        /// <summary>
        /// Virtual so a derived control can drop its own per-row data together with the slots.
        /// </summary>
        internal virtual void ClearCache()
        {
            _cache = new List<CacheObject>();
        }

        public void SetCacheToArray(CacheObject[] listViewCacheObject)
        {
            // Takes a copy of the array as the new slot list; VirtualListSize is not updated here.
            _cache = listViewCacheObject.ToList();
        }

        public int GetIndexOfCacheObjectByParent(CacheObject node)
        {
        	return GetIndexOfCacheObject(node);
        }

        public void AddDummyNodesToParentNodeInTreeCache(CacheObject parentNode, int totalRows)
        {
            // Inserts totalRows null placeholders right after the parent, which are then fetched
            // when scrolled into view; a parent not in the list does nothing.
            int parentIndex = GetIndexOfCacheObjectByParent(parentNode);
            if (parentIndex < 0) return;
            GrowCacheAtIndex(totalRows, parentIndex + 1);
        }

        public int GetIndexOfCacheObject(CacheObject cacheObject)
        {
            // A null argument gives 0, not -1, so a null parent puts its placeholders after row 0.
            if (cacheObject == null) return 0;
            return _cache.IndexOf(cacheObject);
        }

        public int ConvertSortOrderSTringToInt(string sortOder)
        {
            // Maps ascending to 1, descending to 2, none to 0 and any other string to -1.
            switch (sortOder)
            {
                case SORT_ORDER_ASCENDING:
                    return 1;
                case SORT_ORDER_DESCENDING:
                    return 2;
                case SORT_ORDER_NONE:
                    return 0;
                default:
                    return -1;
            }
        }

        public SortOrder ConvertSortOrderSTringToSortOrder(string sortOder)
        {
            // Unknown strings fall back to None, which draws no sort arrow.
            switch (sortOder)
            {
                case SORT_ORDER_ASCENDING:
                    return SortOrder.Ascending;
                case SORT_ORDER_DESCENDING:
                    return SortOrder.Descending;
                case SORT_ORDER_NONE:
                    return SortOrder.None;
                default:
                    return SortOrder.None;
            }
        }


        public void SelectNextItem()
        {
            // With nothing selected the first row is selected instead of moving.
            if (GetSelectedCacheItems().Count == 0)
            {
                SelectFirstItem();
                return;
            }
            int index = GetNextItemIndex();
            if (index < 0) return;
            SelectItemByIndex(index);
        }

        private void SelectItemByIndex(int index)
        {
            // Bounds against the slot count; Items[index] goes through RetrieveVirtualItem, and
            // EnsureVisible scrolls the row into view.
            if (index <= GetSizeOfCache())
            {
                DeselectAll();
                Items[index].Selected = true;
                Items[index].EnsureVisible();
            }
        }
        private void SelectItem(ListViewItem  item)
        {
            if (item != null)
            {
                DeselectAll();
                item.Selected = true;
                item.EnsureVisible();
            }
        }
        

        public void SelectPreviousItem()
        {
            if (GetSelectedCacheItems().Count == 0)
            {
                SelectFirstItem();
                return;
            }
            var item = GetPreviousListViewItem ();
            if (item == null)
                return;
			SelectItem(item);
        }

        public void DeselectAll()
        {
			// Loops over a copy of the selection, since unselecting changes SelectedIndices.
			foreach (var item in GetSelectedListViewItems())
			{
			    item.Selected = false;
			}
        }

		#region Properties
        public bool IsCacheEmpty()
		{
			return _cache == null || _cache.Count == 0;
		}

		/// <summary>
		/// our version of auto complete.  the control is aware of the text
		/// in the column.  This method iterates through the entire list and 
		/// returns the first item whose text starts with the given text
		/// </summary>
		/// <param name="prefixText"></param>
		/// <returns></returns>
		public ListViewItem  GetItemStartingWithText(string prefixText)
		{
			// Case-insensitive prefix match by upper-casing both sides; each Items[i] read goes
			// through RetrieveVirtualItem, so unloaded rows have the text "...".
			if (String.IsNullOrWhiteSpace(prefixText)) return null;
			for (int i = 0; i < Items.Count;i++)
			{
				if (Items[i].Text.ToUpper().StartsWith(prefixText.ToUpper()))
					return Items[i];
			}
			return null;
		}
		/// <summary>
		/// our version of auto complete, incrementally searches the list, and
		/// returns the first item that starts with the given text - returns the 
		/// text of the item
		/// </summary>
		/// <param name="prefixText"></param>
		/// <returns></returns>
		public string GetItemTextStartingWithText(string prefixText)
		{
			// Same scan as GetItemStartingWithText, but returns the matched text, or an empty
			// string for no match or a blank prefix.
			if (String.IsNullOrWhiteSpace(prefixText)) return string.Empty;
			for (int i = 0; i < Items.Count; i++)
			{
				if (Items[i].Text.ToUpper().StartsWith(prefixText.ToUpper()))
					return Items[i].Text;
			}
			return string.Empty;
		}

        public bool GetIsAllDocsSelected { get; set; }

        public int ClickedColumnIndex { get; set; }
		#endregion

		public void SelectFirstItem()
        {
            // Adds row 0 to the selection without clearing other selected rows.
            if (Items.Count > 0)
                Items[0].Selected = true;
        }

        public string GetSelectedItemText()
        {
            List<ListViewItem > selectedItems = GetSelectedListViewItems();
            // Returns text only when exactly one row is selected.
            if (selectedItems.Count != 1) return string.Empty;
            return selectedItems[0].Text;
        }

        public void ScrollToTop()
        {
            BeginUpdate();
            // Wrapped in BeginUpdate/EndUpdate so the scroll does not repaint row by row.
            if (Items.Count > 0)
                Items[0].EnsureVisible();
            EndUpdate();
        }
    }
}
