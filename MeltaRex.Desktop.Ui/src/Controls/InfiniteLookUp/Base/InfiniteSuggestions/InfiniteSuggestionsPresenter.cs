/*
 * Drives the suggestion drop-down of an infinite lookup, using a virtual list view whose events
 * are wired once in the constructor. Every page request goes through ResetCacheAndPopulateRangeV2,
 * whether it is a new search, a cache fill while scrolling or a list reset. That method reads its
 * settings from the lookup presenter's data, uses the unselected text as a quick filter, asks
 * BLDocumentManager for one page, then resizes the list's cache to the total count and fills it
 * with rows and icons. Typing calls StartTimer, which holds the search back until 500 ms pass
 * without another call. On the tick it reloads the data, searches anew, shows or hides the lookup
 * and autocompletes the text. Keys, clicks and focus loss report back to the lookup presenter to
 * set text or hide.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZendaRex.Helper.DebugTools;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Theme;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions
{
    internal class InfiniteSuggestionsPresenter : IInfiniteSuggestionsPresenter
    {
        /// <summary>
        /// Owning lookup, which supplies the text, filter and query settings and receives every
        /// show, hide and text change.
        /// </summary>
        private IInfiniteLookUpPresenter _lookUpPresenter;
        /// <summary>
        /// Windows Forms timer, so Tick runs on the UI thread; it acts as a one-shot delay that
        /// _timer_Tick stops first.
        /// </summary>
        public Timer _timer = new Timer();


        private UcInfiniteSuggestionsView _view;


        /// <summary>
        /// Only reachable inside the class; it leaves the view and lookup presenter null.
        /// </summary>
        private InfiniteSuggestionsPresenter()
        {
        }

        public InfiniteSuggestionsPresenter(UcInfiniteSuggestionsView view, IInfiniteLookUpPresenter lookUpPresenter)
        {
            _view = view;
            _lookUpPresenter = lookUpPresenter;
            // LoadUserSelection currently does nothing.
            _view.SetMenuOptions();
            LoadUserSelection();


            // Single selection keeps GetFirstSelectedCacheItem pointing at the one row the user
            // picked.
            _view._zendaRexListView.MultiSelect = false;
            _view._zendaRexListView.FullRowSelect = true;
            _view._zendaRexListView.TabStop = false;

            _view._zendaRexListView.ResetCacheAndPopulateRangeEvent +=
                _zendaRexListView_ResetCacheAndPopulateRange;
            _view._zendaRexListView.CacheItems += _zendaRexListView_CacheItems;
            _view._zendaRexListView.ReloadCacheRowEvent += _zendaRexListView_ReloadCacheRow;
            _view._zendaRexListView.Resize += _zendaRexListView_Resize;
            _view._zendaRexListView.Click += _zendaRexListView_Click;
            _view._zendaRexListView.KeyDown += _zendaRexListView_KeyDown;

            // Both the list and its host view report focus loss, so leaving either one can close
            // the lookup.
            _view._zendaRexListView.LostFocus += _lost_focus;
            _view.LostFocus += _lost_focus;
            view._zendaRexListView.DrawSubItem += _zendaRexListView_DrawSubItem1; 

            // Column captions come from the lookup presenter's data as it is now, so that data
            // must be set before construction.
            var cols = GetListViewColumns();

            _view._zendaRexListView.Initalize(cols);

            // The tick handler is attached only here, so it fires at most once per Start.
            _timer.Stop();
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(_timer_Tick);
        }

        public void LoadUserSelection()
        {
        }

        public void SaveUserSelection()
        {
        }

        /// <summary>
        /// Asks for the first page, from index 0 to the standard page size in ascending order,
        /// filtered by the text that is not selected.
        /// </summary>
        public void StartPaging(bool isNewSearch)
        {
            ResetCacheAndPopulateRangeV2(0, ZendaRexVirtualListView.StandardPageSize, "ASC",
                _lookUpPresenter.GetNonSelectedText(), isNewSearch);
        }

        public bool ContainsFocus
        {
            // Needs the view to sit on a form, because ParentForm is read without a null check.
            get { return _view.ParentForm.ContainsFocus; }
        }

        public void SetSuggestionsBackColour(Color color)
        {
            _view._zendaRexListView.BackColor = color;
        }

        /// <summary>
        /// Changes only the first column's caption; when PropType is null the old caption stays.
        /// </summary>
        public void UpdateData(InfiniteLookUpData data)
        {
            if (data.PropType != null)
                _view._zendaRexListView.Columns[0].Text = data.PropType.Type_Display_Name;
        }

        public void SelectPreviousSuggestion()
        {
            // With an empty cache the first page is loaded as a new search, so there is something
            // to move to.
            if (_view._zendaRexListView.GetSizeOfCache() == 0) StartPaging(true);

            _view._zendaRexListView.SelectPreviousItem();

            // Each move copies the selected row's text into the lookup box.
            _lookUpPresenter.SetText(_view._zendaRexListView.GetSelectedItemText());
        }

        public void SelectNextSuggestion()
        {
            if (_view._zendaRexListView.GetSizeOfCache() == 0) StartPaging(true);

            _view._zendaRexListView.SelectNextItem();

            _lookUpPresenter.SetText(_view._zendaRexListView.GetSelectedItemText());
        }

        public ZendaRexVirtualListView GetVirtualListView()
        {
            return _view._zendaRexListView;
        }

        void _zendaRexListView_DrawSubItem1(object sender, DrawListViewSubItemEventArgs e)
        {

             // A row built by GetListViewItem(PropValue), as ReloadCacheRow does, has a plain
             // PropValue Tag and keeps the row's own back colour.
             var cni = e.Item.Tag as PropValueAndType;

             // Rows tagged with PropValueAndType get a colour worked out from their sub values.
             Color rowColour = cni != null
                 ? CommonFunction.GetStylingColourForListViewItem(cni.SubPropValues)
                 : e.Item.BackColor;

            _view._zendaRexListView.DrawSubListViewItem(e, rowColour, Color.White);
   
        }

        private void _zendaRexListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Tab both commit the selected row; Handled stops the key from being
            // processed further.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                SelectSuggestion(_view._zendaRexListView.GetFirstSelectedCacheItem());
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                _lookUpPresenter.HideLookUp();
            }
        }

        private void _lost_focus(object sender, EventArgs e)
        {
            // The lookup closes only when focus has left the drop-down button, the list and the
            // lookup itself.
            Control ctrl = Helper.GetFocusedControl();
            if (ctrl == _lookUpPresenter.GetDropDownButton()) return;
            if (_view._zendaRexListView.Focused) return;
            if (_lookUpPresenter.ContainsFocus()) return;

            _lookUpPresenter.HideLookUp();
        }

        private void _zendaRexListView_Resize(object sender, EventArgs e)
        {
            // The handler is detached while widths change and reattached afterwards, so a Resize
            // raised during the change cannot re-enter it.
            _view._zendaRexListView.Resize -= _zendaRexListView_Resize;
            if (_view._zendaRexListView.IsVerticalScrollBarVisible())
            {
                // Example: at width 300 with the vertical scrollbar showing, the columns become
                // 265 and 35; without it they become 280 and 20.
                _view._zendaRexListView.Columns[0].Width = _view._zendaRexListView.Width - 35 ;
                _view._zendaRexListView.Columns[1].Width = 35;
            }
            else
            {
                _view._zendaRexListView.Columns[0].Width = _view._zendaRexListView.Width - 20;
                _view._zendaRexListView.Columns[1].Width = 20;
            }
            _view._zendaRexListView.Resize += _zendaRexListView_Resize;
        }

        internal List<KeyValuePair<string, string>> GetListViewColumns()
        {
            // Fallback caption used while no property type is set.
            string valueName = "Property";
            if (_lookUpPresenter.GetData().PropType != null)
                valueName = _lookUpPresenter.GetData().PropType.Type_Display_Name;


            // The keys name the columns and the values are their captions; the "#" column holds
            // document counts.
            var cols = new List<KeyValuePair<string, string>>
                           {
                               new KeyValuePair<string, string>("PropertyValueDisplayName", valueName),
                               new KeyValuePair<string, string>("#", "#"),
                           };

            return cols;
        }

        internal void _timer_Tick(object sender, EventArgs e)
        {
            // Stopping first turns the repeating timer into a single delayed search.
            _timer.Stop();
            _lookUpPresenter.GetUpdatedInfiniteLookUpData();
            StartPaging(true);

            string search = _lookUpPresenter.GetTextNotSelected();
            // Blank text leaves the lookup as it is; otherwise the row count of the fresh search
            // decides whether to hide or to show and autocomplete.
            if (string.IsNullOrWhiteSpace(search))
            {
               
            }
            else
            {
                if (_view._zendaRexListView.Items.Count == 0)
                {
                    _lookUpPresenter.HideLookUp();
                }
                else
                {
                    _lookUpPresenter.ShowLookUp();
                    AddSuggestedText();
                }
            }
        }

        private void AddSuggestedText()
        {
            // Completes the typed text with the first suggestion and selects the completed part
            string suggestedText = _lookUpPresenter.GetTextNotSelected();
            // Example: typed "ab" with first row "Abc" passes the case-insensitive prefix test;
            // origLength is 2 and length is 1, the text becomes "abc", and the selection starts at
            // 2 with length 1, so further typing replaces "c".
            if (string.IsNullOrWhiteSpace(suggestedText)) return;
            CacheObject item = _view._zendaRexListView.GetFirstCacheObject();
            if (item == null) return;

            string fullString = item.Lvi.Text;
            if (fullString == string.Empty) return;

            // The prefix test uses the full box text, ignoring case, so a first row that does not
            // extend what was typed is never offered.
            if (!fullString.ToUpper().StartsWith(_lookUpPresenter.GetText().ToUpper())) return;


            int origLength = suggestedText.Length;
            int newLength = fullString.Length;
            int length = newLength - origLength;


            // Stops if the unselected text no longer matches the value read at the start.
            if (_lookUpPresenter.GetTextNotSelected() != suggestedText) return;

            // The typed part keeps the user's own casing; only the tail comes from the suggestion.
            _lookUpPresenter.SetText(_lookUpPresenter.GetText().Substring(0, origLength) + fullString.Substring(origLength));

            if (length >= 0)
                _lookUpPresenter.SetSelectionLength(length);

            if (origLength >= 0)
                _lookUpPresenter.SetSelectionStart(origLength);

            _view._zendaRexListView.SelectFirstItem();
        }

        internal void _zendaRexListView_Click(object sender, EventArgs e)
        {
            SelectSuggestion(_view._zendaRexListView.GetFirstSelectedCacheItem());
        }

        private void SelectSuggestion(CacheObject item)
        {
            // A null item, such as no selection, is ignored; otherwise the text is set, the lookup
            // hidden and the whole text selected for overtyping.
            if (item != null)
            {
                _lookUpPresenter.SetText(item.Lvi.Text);
                _lookUpPresenter.HideLookUp();
                _lookUpPresenter.SelectAllText();
            }
        }

        /// <summary>
        /// A null list gives an empty list, and the rows keep the input order.
        /// </summary>
        public List<CacheObject> GetListViewItemList(List<PropValueAndType> list)
        {
            var lvs = new List<CacheObject>();
            if (list == null)
                return lvs;

            foreach (PropValueAndType item in list)
                lvs.Add(GetListViewItem(item));

            return lvs;
        }

        /// <summary>
        /// Builds a single-column row tagged with the plain PropValue; ReloadCacheRow uses it, so a
        /// reloaded row has no count cell.
        /// </summary>
        public CacheObject GetListViewItem(PropValue item)
        {
            var lvi = new ListViewItem(item.Value_Display_Name.ToString());
            lvi.Tag = item;
            var cobj = new CacheObject
                           {
                               Lvi = lvi,
                               Id = item.Value_ID
                           };

            return cobj;
        }

        public CacheObject GetListViewItem(PropValueAndType item)
        {

            var lvi = new ListViewItem(item.Value_Display_Name.ToString());
            // The second cell is created empty and filled only when DocCount has a value, e.g. 12
            // shows "12".
            lvi.SubItems.Add("");

            
            if (item.DocCount.HasValue)
                lvi.SubItems[1].Text = item.DocCount.ToString();


            lvi.Tag = item;
            var cobj = new CacheObject
            {
                Lvi = lvi,
                Id = item.Value_ID
            };

            return cobj;
        }


        #region EventsToLoadList

        private void _zendaRexListView_CacheItems(object sender, EventArgs e)
        {
            // Filling the cache while scrolling is not a new search, so the list keeps its scroll
            // position.
            var args = (CacheItemsEventArgs)e;
            ResetCacheAndPopulateRangeV2(args.StartCacheRange, args.EndCacheRange, args.SortOrder,
                _lookUpPresenter.GetNonSelectedText(), false);
        }

        private void _zendaRexListView_ResetCacheAndPopulateRange(object sender, EventArgs e)
        {
            // A reset counts as a new search, which scrolls the list back to the top.
            var args = (ResetCacheAndPopulateRangeEventArgs)e;
            ResetCacheAndPopulateRangeV2(args.StartCacheRange, args.EndCacheRange, args.SortOrder,
                _lookUpPresenter.GetNonSelectedText(), true);
        }

        private void _zendaRexListView_ReloadCacheRow(object sender, EventArgs e)
        {
            var args = (ReloadCacheRowEventArgs)e;
            ReloadCacheRow(args.ItemIndex, args.CacheId);
        }

        /// <summary>
        /// Reads one value by id and replaces the row at that index; PopulateImages is not called
        /// here, so the new row gets no icon from it.
        /// </summary>
        public virtual void ReloadCacheRow(int index, int id)
        {
            var dm = new BLDocumentManager(DesktopContextBase.CurrentSession);
            PropValue v = dm.Read_Document_Property_Value_ByID(id);
            CacheObject item = GetListViewItem(v);
            _view._zendaRexListView.UpdateCacheItem(index, item);
        }

        #endregion

        public void FocusSuggestions()
        {
            _view._zendaRexListView.Focus();
        }

        public void StartTimer()
        {
            // Does nothing unless the lookup auto-drops down.
            if (!_lookUpPresenter.GetData().IsAutoDropdown)
                return;

            // Stop followed by Start restarts the 500 ms countdown, so each keystroke pushes the
            // search back.
            _timer.Stop();
            _timer.Start();
        }

        internal virtual void ResetCacheAndPopulateRangeV2(int startIndex, int endIndex, string sortOrder,
                                                           string quickFilter, bool isNewSearch)
        {
            // The scroll to the top happens even when the method then returns early because
            // PropType is null, leaving the cache untouched.
            if (isNewSearch)
                _view._zendaRexListView.ScrollToTop();
            if (_lookUpPresenter.GetData().PropType == null)
                return;

            int propTypeId = _lookUpPresenter.GetData().PropType.Type_ID;
            bool _isFilterCaseSensitive = _lookUpPresenter.GetData().IsFilterCaseSensitive;
            RelationalInputArgs _relationalData = _lookUpPresenter.GetData().RelationalInputData;
            List<SearchCriteria> _searchCriteria = _lookUpPresenter.GetData()._searchCriteria;
            bool _addDefinedAndNotDefined = _lookUpPresenter.GetData().AddDefinedAndNotDefined;
            bool _isStartsWith = _lookUpPresenter.GetData().IsStartsWith;
            bool _isFilteredByOnlyPropertiesThatAreUsed = _lookUpPresenter.GetData().IsFilteredByOnlyPropertiesThatAreUsed;
            bool _isPropTypeRelational = _lookUpPresenter.GetData().IsPropTypeRelational;

            // The non-focused property id passed to the search is the same as the property type
            // id.
            int propIdNotFocused = propTypeId;

            var ids = new List<int>();
            // Related value ids are sent only for a relational type that has relational data;
            // otherwise an empty list goes to the search.
            if (_isPropTypeRelational)
                if (_relationalData != null)
                    ids = _relationalData.GetNonFocusedValuesAsValueIds();

            // Only "DESC" gives descending order (1); "ASC" or any other value gives 0.
            var orderByDesc = 0;
            if (sortOrder == "DESC")
                orderByDesc = 1;

            var blManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PagedPropValueGroup currentpage = new PagedPropValueGroup();




            //Load propValues and NoOfDocuments for each value
            currentpage = blManager.SuperPagedIndexGroupSearch(propTypeId, _searchCriteria,
                propIdNotFocused, orderByDesc,_isFilterCaseSensitive,
                true, false, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled,
                startIndex, endIndex, _addDefinedAndNotDefined, false, quickFilter,
                _isStartsWith, _isFilteredByOnlyPropertiesThatAreUsed, false, _isPropTypeRelational,
                ids
                );




            // The cache is first sized to the total match count and then filled with this page at
            // startIndex, so the virtual list can show rows it has not loaded yet.
            _view._zendaRexListView.ResetCache(currentpage.TotalNoOfIndexes);
            _view.lblNoOfItems.Text = "Items found: "+currentpage.TotalNoOfIndexes.ToString();

            // Image lists are assigned before the rows, whose ImageIndex values point into this
            // shared small list.
            _view._zendaRexListView.LargeImageList = ImageListManager.Icon_Small_Image_List;
            _view._zendaRexListView.SmallImageList = ImageListManager.Icon_Small_Image_List;

            List<CacheObject> items = GetListViewItemList(currentpage.IndexValueList);
            PopulateImages(items);

            _view._zendaRexListView.PopulateCache(items, startIndex, isNewSearch);
          
        }

        private void PopulateImages(List<CacheObject> cacheOjects)
        {
            // Rows whose Tag is not a PropValueAndType are skipped; the theme settings must be a
            // ThemeSettingsV001 for the casts to work.
            foreach (CacheObject cno in cacheOjects)
            {
                ListViewItem lvi = cno.Lvi;
                if (!(lvi.Tag is PropValueAndType)) continue;
                var tmp = (PropValueAndType)lvi.Tag;

                // The Defined and Not Defined entries get their theme images, and values without
                // IconData get the folder image.
                if (tmp.Value_Display_Name == ConstsToRefactor.String_Defined)
                {
                    lvi.ImageIndex = ImageListManager.GetSmallImageIndexByName(
                        ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyDefinedImageName);
                }
                else if (tmp.Value_Display_Name == ConstsToRefactor.String_Not_Defined)
                {
                    lvi.ImageIndex = ImageListManager.GetSmallImageIndexByName(
                        ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyNotDefinedImageName);
                }
                else if (tmp.IconData == null ||
                         string.IsNullOrEmpty(tmp.IconSystemName) && tmp.IconData == null)
                {
                    lvi.ImageIndex = ImageListManager.GetSmallImageIndexByName(
                        ((ThemeSettingsV001)ThemeState.ThemeSettings).DefaultPropertyFolderImageName);
                }
                else
                {
                    // The value's images are registered first; its "ValueID:" key is used if
                    // present, otherwise its mapped system icon, and if neither exists ImageIndex
                    // is left unchanged.
                    ImageListManager.Update_Image_Lists_ByPropertyValueId(tmp, false);

                    if (ImageListManager.GetSmallImageIndexByName("ValueID:" + tmp.Value_ID) >= 0)
                        lvi.ImageIndex = ImageListManager.GetSmallImageIndexByName("ValueID:" + tmp.Value_ID);
                    else if (ImageListManager.PropertyValue_To_System_Icon_Dictionary.ContainsKey(tmp.Value_ID))
                        lvi.ImageIndex =
                            ImageListManager.GetSmallImageIndexByName(
                                ImageListManager.PropertyValue_To_System_Icon_Dictionary[tmp.Value_ID]);
                }
            }
        }
    }
}
