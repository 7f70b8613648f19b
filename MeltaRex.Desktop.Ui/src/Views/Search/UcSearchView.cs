/*
 * Hosts the document search screen: a free-text Anywhere box, a stack of criteria rows joined with
 * AND, OR and NOT, a version filter, and a paged document list, with SearchPresenter running the
 * queries. Each UcSearchCriteria row sends its combo events back into this class. The class fills
 * each row's property types, operators and lookup values, and GetSearchCriteria turns one row's
 * inputs into a SearchCriteriaEntity. A new search clears the list cache and asks the presenter
 * for rows 0 to 200; later pages arrive through ReloadCache, which repeats whichever search
 * _lastSearchType names over the range the list asks for. LoadSearch rebuilds the rows from saved
 * XML, and the column layout and sort order are written back into the user's profile settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using MeltaRex.Domain;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Properties;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.AdvSearch;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.NetTiers.Entities;
using WeifenLuo.WinFormsUI.Docking;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Controls.DocList;
using MeltaRex.Desktop.Ui.Views.Search.SearchCriteria;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Search;
using static ZendaRex.Helper.Sql.SqlEnums;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.PropCategory;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.DocNodes;
using WeifenLuo.WinFormsUI;
using SearchCriteriaEntity = MeltaRex.Domain.SearchCriteria.SearchCriteria;
using SavedSearch = MeltaRex.NetTiers.Entities.Search;
using DomainSearch = MeltaRex.Domain.Search.Search;
using InfiniteLookUp = MeltaRex.Desktop.Ui.Controls.InfiniteLookUp;

namespace MeltaRex.Desktop.Ui.Views.Search
{
    /// <summary>
    /// Search view control whose presenter is always a SearchPresenter, which GetSearchPresenter
    /// casts back. Criteria rows live in pnlSearchCriteria. Each new row is brought to the front,
    /// so Controls[0] is the newest row and the last index is the topmost, oldest row.
    /// PopulatePropertyControl, PopulateSubPropertyControl and
    /// UpdateLabelOnFirstSearchCriteriaControl all depend on that ordering.
    /// </summary>
    public class UcSearchView : MeltaRexUserControl
    {
        /// <summary>
        /// Criteria passed to the presenter for an advanced search, for page reloads and for disk
        /// export. LoadSearch replaces the whole list, and its items are the ones
        /// PopulatePropertyControl rewrote in place.
        /// </summary>
        public List<SearchCriteriaEntity> _criterias = new List<SearchCriteriaEntity>();
        /// <summary>
        /// These three texts are also the items of docTypeFilter. IsActiveDocs and IsAllVersions
        /// compare the filter's Text against them, so renaming one here changes both the item and
        /// the comparison.
        /// </summary>
        public const string TOP_VERSION_FILTER_TEXT = "Top Version";
        public const string ALL_VERSIONS_FILTER_TEXT = "All Versions";
        /// <summary>
        /// The only filter value for which IsActiveDocs returns false.
        /// </summary>
        public const string DELETED_FILTER_TEXT = "Deleted";
        /// <summary>
        /// Lets the Anywhere box clear its text on the first click only.
        /// </summary>
        private bool _firstClick = true;
        /// <summary>
        /// Tells ReloadCache which search to repeat when the list asks for another cache range.
        /// This class only reads the value, and the constructor does not reset it.
        /// </summary>
        internal Search_Type_Enum _lastSearchType = Search_Type_Enum.None;
        /// <summary>
        /// The text of the last Anywhere search that loaded results, which ReloadCache repeats.
        /// </summary>
        internal string _lastSearchAnywhereText;
        internal bool RequiresFullRefresh = false;
        /// <summary>
        /// Starts-with or anywhere matching for criteria lookups. The same object is handed to each
        /// new row and pushed to existing rows when the search type changes.
        /// </summary>
        internal IndexToolSearchSettings _settings;

        /// <summary>
        /// Builds the layout, selects the first version filter item (Top Version), applies the
        /// user's saved columns and sort, and subscribes to the list's cache requests.
        /// </summary>
        public UcSearchView()
            : base(new SearchPresenter())
        {
            // InitializeComponent must run first, because every statement after it uses the
            // designer-created controls.
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);

            // Set the default 
            docTypeFilter.SelectedIndex = 0;
            // Skipped in the designer, where no session exists to check the user's rights.
            if (!DesignMode)
                ChangeNewMenuVisibility();

            string xmlColsAndOrdering = DesktopContextBase.CurrentSession.UserProfileSettings.Search_Columns_Ordering;
            // The profile stores the sort column and direction as numbers. They are converted to a
            // short and cast to the WinForms SortOrder enum for the list.
            short sortedColId = Convert.ToInt16(DesktopContextBase.CurrentSession.UserProfileSettings.Search_Sort_Column);
            SortOrder sortOrder = (SortOrder) DesktopContextBase.CurrentSession.UserProfileSettings.Search_Sort_Direction;


            // The split buttons' default items must be set before any click, because the Mono
            // handlers below read DefaultItem when the click happens.
            this.btnToolStripSearchAddCriteria.DefaultItem = aNDToolStripMenuItem;
            toolStripBtnSearch.DefaultItem = btnToolStripSearch;
            // Mono's split button raises ButtonClick without clicking its DefaultItem, which .NET's does.
            if (Win32Helper.IsRunningOnMono)
            {
                toolStripBtnSearch.ButtonClick += (sender, e) => toolStripBtnSearch.DefaultItem.PerformClick();
                btnToolStripSearchAddCriteria.ButtonClick += (sender, e) => btnToolStripSearchAddCriteria.DefaultItem.PerformClick();
            }

            
            // The list gets the presenter and this view so that it can route its own commands and
            // cache requests back to them.
            ucDocListView.InitalizeControl(xmlColsAndOrdering, sortedColId, sortOrder, GetSearchPresenter(), this);
            btnToolStripCommonItemFilter.Checked = true;
            this._settings = new IndexToolSearchSettings();
            this.searchStartsWithToolStripMenuItem.Checked = this._settings.IsStartsWith;
            this.searchAnywhereToolStripMenuItem.Checked = !this._settings.IsStartsWith;
            // This is the only place that subscribes ReloadCache, so the list's virtual-mode page
            // requests reach the presenter only through this handler.
            ucDocListView.ReloadCacheEvent += ReloadCache;
        }

        /// <summary>
        /// Repeats the constructor's settings and column setup on an existing instance. It creates
        /// a fresh IndexToolSearchSettings, which resets the matching mode to that object's
        /// default. It does not subscribe ReloadCache again and does not add the Mono click
        /// handlers, so calling it more than once adds no duplicate handlers. It also leaves
        /// docTypeFilter and the existing criteria rows as they are.
        /// </summary>
        public void ReinitalizeControl()
        {
            this.btnToolStripSearchAddCriteria.DefaultItem = aNDToolStripMenuItem;
            toolStripBtnSearch.DefaultItem = btnToolStripSearch;
            btnToolStripCommonItemFilter.Checked = true;
            // Existing criteria rows keep the settings object they were given and do not receive
            // this new one, because UpdateIndexToolLinesSettings is not called here.
            this._settings = new IndexToolSearchSettings();
            this.searchStartsWithToolStripMenuItem.Checked = this._settings.IsStartsWith;
            this.searchAnywhereToolStripMenuItem.Checked = !this._settings.IsStartsWith;

            string xmlColsAndOrdering = DesktopContextBase.CurrentSession.UserProfileSettings.Search_Columns_Ordering;
            short sortedColId = Convert.ToInt16(DesktopContextBase.CurrentSession.UserProfileSettings.Search_Sort_Column);
            SortOrder sortOrder = (SortOrder)DesktopContextBase.CurrentSession.UserProfileSettings.Search_Sort_Direction;
            ucDocListView.ReinitalizeControl(xmlColsAndOrdering, sortedColId, sortOrder);
        }

        /// <summary>
        /// The cast always succeeds because the constructor passes a SearchPresenter to the base
        /// class.
        /// </summary>
        internal SearchPresenter GetSearchPresenter()
        {
            return (SearchPresenter)_presenter;
        }

        /// <summary>
        /// Prepares the value lookup on a main criteria row. It sets the property type,
        /// case-insensitive filtering, and the criteria built from this row, so the lookup can
        /// offer values that match. The lookup control sits three parents below its
        /// UcSearchCriteria row. Nothing happens until both a condition and a property type are
        /// chosen, and nothing happens for dates, which use a date picker instead.
        /// </summary>
        protected void FillCmbValueList(InfiniteLookUp.Base.UcInfiniteLookUpView cmbProperty, bool populateAll)
        {
            Cursor.Current = Cursors.WaitCursor;

            UcSearchCriteria searchCriteria = (UcSearchCriteria)cmbProperty.Parent.Parent.Parent;

            if (searchCriteria.cmbCondition.SelectedIndex == -1)
                return;

            if (searchCriteria.cmbPropertyType.SelectedIndex == -1)
                return;

            PropType propType = (PropType)searchCriteria.cmbPropertyType.SelectedItem;

            if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                return;

            string conditionText = searchCriteria.cmbCondition.SelectedItem.ToString();
            // Only these three operators take a value picked from existing data. For other
            // operators, such as numeric comparisons, the lookup keeps whatever data it already
            // had.
            if (conditionText == "CONTAINS" || conditionText == "EXACT" || conditionText == "LINKED")
            {
                List<InfiniteLookUp.Base.UcInfiniteLookUpView> cmbValues = new List<InfiniteLookUp.Base.UcInfiniteLookUpView>(new InfiniteLookUp.Base.UcInfiniteLookUpView[] {cmbProperty});
                InfiniteLookUp.Base.InfiniteLookUpData data = cmbProperty.GetLookUpData();
                data.PropType = propType;
                data.IsFilterCaseSensitive = false;
                // Passes a one-element list holding just this combo, so the presenter builds
                // criteria for this row's value box alone.
                data._searchCriteria = GetSearchPresenter().GetSearchCriterias(cmbValues, searchCriteria);
                cmbProperty.SetLookUpData(data);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sub-property version of FillCmbValueList, using the sub-property condition and type
        /// combos of the same row. The finally block restores the cursor on every exit, including
        /// the early returns.
        /// </summary>
        protected void FillCmbSubPropertyValueList(InfiniteLookUp.Base.UcInfiniteLookUpView cmbSubPropertyValue, bool populateAll)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                UcSearchCriteria searchCriteria = (UcSearchCriteria)cmbSubPropertyValue.Parent.Parent.Parent;

                if (searchCriteria.cmbSubPropertyCondition.SelectedIndex == -1)
                    return;

                if (searchCriteria.cmbSubPropertyType.SelectedIndex == -1)
                    return;

                PropType propType = (PropType)searchCriteria.cmbSubPropertyType.SelectedItem;
                if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                    return;
                string conditionText = searchCriteria.cmbSubPropertyCondition.SelectedItem.ToString();
                if (conditionText == "CONTAINS" || conditionText == "EXACT" || conditionText == "LINKED")
                {
                    List<InfiniteLookUp.Base.UcInfiniteLookUpView> cmbValues = new List<InfiniteLookUp.Base.UcInfiniteLookUpView>(new InfiniteLookUp.Base.UcInfiniteLookUpView[] { cmbSubPropertyValue });
                    InfiniteLookUp.Base.InfiniteLookUpData data = cmbSubPropertyValue.GetLookUpData();
                    data.PropType = propType;
                    data.IsFilterCaseSensitive = false;
                    data._searchCriteria = GetSearchPresenter().GetSearchCriterias(cmbValues, searchCriteria);
                    cmbSubPropertyValue.SetLookUpData(data);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it assumes the combo is bound to
        /// PropType items; a saved search or notes type in the combo would make the cast throw.
        /// </summary>
        PropType GetSelectedPropertyType(ComboBox combo)
        {
            if (combo.SelectedItem == null)
                return null;

            return (PropType)combo.SelectedItem;
        }

        /// <summary>
        /// Creates one criteria row with the given join, wires its events, and docks it at the
        /// bottom of the stack. Docking with Top after BringToFront places the row below the
        /// existing ones and makes it Controls[0]. The value lookups are initialized only after the
        /// row is in the panel.
        /// </summary>
        protected void Add_Search_Criteria(SearchCriteriaEntity.EnumJoinOperation joinOperation)
        {
            UcSearchCriteria control = new UcSearchCriteria(joinOperation, this, this._settings);
            control.CmbPropertyCategory_SelectedIndexChanged += comboPropertyCategory_SelectedIndexChanged;
            control.CmbPropertyType_SelectedIndexChanged += cmbPropertyType_SelectedIndexChanged;
            control.cmbPropertyType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            control.cmbPropertyType.AutoCompleteSource = AutoCompleteSource.ListItems;
            control.CmbCondition_SelectedIndexChanged += control_CmbCondition_SelectedIndexChanged;
            control.BtnRemove_Clicked += btnRemove_Clicked;

            control.CmbSubPropertyType_SelectedIndexChanged += Control_CmbSubPropertyType_SelectedIndexChanged;
            control.cmbSubPropertyType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            control.cmbSubPropertyType.AutoCompleteSource = AutoCompleteSource.ListItems;
            // The main and sub-property condition combos share one handler, because both only need
            // the row to refresh which value editors are visible.
            control.CmbSubPropertyCondition_SelectedIndexChanged += control_CmbCondition_SelectedIndexChanged;

            pnlSearchCriteria.Controls.Add(control);
            control.Dock = DockStyle.Top;
            control.BringToFront();
            control.cmbValue.InitalizeControl();
            control.cmbSubPropertyValue.InitalizeControl();
        }

        /// <summary>
        /// Refreshes a row's sub-property operators and value editor after a sub-property type is
        /// chosen. BETWEEN and LINKED are removed because the sub-property part of the row has no
        /// end-date picker or link value. For example, a text sub-property whose operator list
        /// holds CONTAINS, EXACT and LINKED ends up with CONTAINS and EXACT.
        /// </summary>
        private void Control_CmbSubPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcSearchCriteria searchCriteria = (UcSearchCriteria)((ComboBox)sender).Parent.Parent.Parent;

            PropType selectedPropertyType = (PropType)((ComboBox)sender).SelectedItem;
            PropType.PropertyDataTypeEnum newPropertyDataType = selectedPropertyType.Type_Data_Type;
            List<string> operators = new List<string>(SearchCriteriaEntity.GetOperatorsByDataType(newPropertyDataType, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled));
            operators.Remove("BETWEEN");
            operators.Remove("LINKED");
            searchCriteria.cmbSubPropertyCondition.DataSource = operators;
            // Clears the previous value so a value typed for the old type is not searched against
            // the new one.
            searchCriteria.cmbSubPropertyValue.Text = "";

            if (selectedPropertyType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                searchCriteria.dtpDetailsDate.Visible = true;
                searchCriteria.cmbSubPropertyValue.Visible = false;
            }
            else
            {
                searchCriteria.dtpDetailsDate.Visible = false;
                searchCriteria.cmbSubPropertyValue.Visible = true;
            }

            FillCmbSubPropertyValueList(searchCriteria.cmbSubPropertyValue, true);
        }

        /// <summary>
        /// Returns null rather than an id when no property type is selected.
        /// </summary>
        private short? GetSelectedPropertyTypeId(ComboBox combo)
        {
            if (combo.SelectedItem == null)
                return null;

            return ((PropType)combo.SelectedItem).Type_ID;
        }

        /// <summary>
        /// Runs on Load, after the constructor has passed the profile sort to the list. It shows
        /// the sort arrow and restores the case-sensitive toggle from the profile.
        /// </summary>
        private void FormDockContentSearch_Load(object sender, EventArgs e)
        {
            ucDocListView.SetSortIcon((int)ucDocListView.GetSortedColId(), ucDocListView.GetSortOrder());
            btnToolStripSearchCaseSensitive.Checked = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Case_Sensitive_On_Search);
        }

        /// <summary>
        /// Removes items from the list's context menu instead of hiding them. Removed items stay
        /// out of the menu, even though ucDocumentView_Event_Set_ContextView_Buttons sets Visible
        /// on several of them each time the menu opens. Non-super-admins lose permanent delete,
        /// empty recycler, database export and property change. Versioning-compliant sessions lose
        /// permanent delete and empty recycler, and all other sessions lose the VERS item.
        /// </summary>
        private void ChangeNewMenuVisibility()
        {
            if (!DesktopContextBase.CurrentSession.IsLoginUserSuperAdmin)
            {
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.permanentlyDeleteToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.emptyRecyclerToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.toDatabaseToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.changePropertyToolStripMenuItem);
            }

            if (DesktopContextBase.CurrentSession.IsVersCompliant)
            {
                //newgui turn off delete for versioning
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.permanentlyDeleteToolStripMenuItem);
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.emptyRecyclerToolStripMenuItem);
            }
            else
            {
                ucDocListView.contextMenuStripDocumentView.Items.Remove(ucDocListView.vERSToolStripMenuItem);
            }
        }

        /// <summary>
        /// Count of items the document list reports, which in virtual mode can exceed the rows
        /// currently cached.
        /// </summary>
        internal long GetItemCount()
        {
            return ucDocListView.Get_Item_Count();
        }

        internal void SelectAllItems(bool showPreview)
        {
            ucDocListView.Select_All_Items(showPreview);
        }

        /// <summary>
        /// Uses BeginInvoke for any control that needs it, so this can be called from a worker
        /// thread. The re-enabling is then queued rather than done before the method returns.
        /// </summary>
        private void EnableControls()
        {
            if (toolStrip1.InvokeRequired)
                toolStrip1.BeginInvoke(new Action(() => toolStrip1.Enabled = true));
            else
                toolStrip1.Enabled = true;

            if (pnlSearchAnywhere.InvokeRequired)
                pnlSearchAnywhere.BeginInvoke(new Action(() => pnlSearchAnywhere.Enabled = true));
            else
                pnlSearchAnywhere.Enabled = true;

            if (ucDocListView.InvokeRequired)
                ucDocListView.BeginInvoke(new Action(() => ucDocListView.Enabled = true));
            else
                ucDocListView.Enabled = true;

            if (pnlSearchCriteria.InvokeRequired)
                pnlSearchCriteria.BeginInvoke(new Action(() => pnlSearchCriteria.Enabled = true));
            else
                pnlSearchCriteria.Enabled = true;
        }

        /// <summary>
        /// Unlike EnableControls it does not marshal, so it must run on the UI thread.
        /// </summary>
        private void DisableControls()
        {
            toolStrip1.Enabled = false;
            pnlSearchAnywhere.Enabled = false;
            ucDocListView.Enabled = false;
            pnlSearchCriteria.Enabled = false;
        }

        /// <summary>
        /// Handles cache requests from the virtual list. With CacheItemsEventArgs it takes the
        /// range and the async flag from the event. With ResetCacheAndPopulateRangeEventArgs it
        /// takes only the range and stays async. Any other args use rows 0 to 200, async. For
        /// example, scrolling that asks for rows 400 to 600 repeats the last search for just that
        /// window without resetting the cache.
        /// </summary>
        private void ReloadCache(object sender, EventArgs eventArgs)
        {
            int startRowIndex = 0;
            int endRowIndex = 200;
            bool resetCache = false;
            bool isAsync = true;

            if (eventArgs is CacheItemsEventArgs)
            {
                CacheItemsEventArgs e = (CacheItemsEventArgs)eventArgs;
                startRowIndex = e.StartCacheRange;
                endRowIndex = e.EndCacheRange;
                isAsync = e.IsAsynch; // Moved here so that switching between a normal list view and a virtual one would not cause an error.
            }
            else if (eventArgs is ResetCacheAndPopulateRangeEventArgs)
            {
                ResetCacheAndPopulateRangeEventArgs e = (ResetCacheAndPopulateRangeEventArgs)eventArgs;
                startRowIndex = e.StartCacheRange;
                endRowIndex = e.EndCacheRange;
            }

            // The version filter is read now, so changing it between pages applies to the next
            // page fetched, not only to new searches.
            bool onlyShowActiveDocs = IsActiveDocs();
            bool showAllVersions = IsAllVersions();

            // ReloadCache repeats only the last search that was run. With None, a cache request
            // fetches nothing. The Anywhere search repeats the text that was searched, not text
            // typed into the box since.
            if (_lastSearchType == Search_Type_Enum.Advanced)
                GetSearchPresenter().SearchWithCriteria(true, this._criterias, resetCache, false, startRowIndex, endRowIndex, isAsync, onlyShowActiveDocs, showAllVersions);
            else if (_lastSearchType == Search_Type_Enum.Anywhere)
                GetSearchPresenter().SearchAnywhere(true, _lastSearchAnywhereText, resetCache, false, startRowIndex, endRowIndex, isAsync, onlyShowActiveDocs, showAllVersions);

        }
        
        /// <summary>
        /// Bound to the Save search toolbar button.
        /// </summary>
        private void toolStripLabel3_Click(object sender, EventArgs e)
        {
            GetSearchPresenter().AddNewSavedSearch();
        }
        internal void SearchAdvanced_Click(object sender, EventArgs e)
        {

            SearchWithCriteriaBtnClicked();
        }

        /// <summary>
        /// Runs the advanced search from the criteria rows. With no rows it does nothing. The cache
        /// is cleared before the criteria are built, so if building fails the list stays empty
        /// instead of showing the old results. The first request covers rows 0 to 200,
        /// asynchronously.
        /// </summary>
        private void SearchWithCriteriaBtnClicked()
        {
            if (pnlSearchCriteria.Controls.Count == 0) return;

            ucDocListView.ClearAllCacheItems_WithThreadSafety();
            if (!GetSearchPresenter().BuildSearchCriteria(null))
                return;

            bool onlyShowActiveDocs = IsActiveDocs();
            bool showAllVersions = IsAllVersions();
            GetSearchPresenter().SearchWithCriteria(true, this._criterias, false, false, 0, 200, true, onlyShowActiveDocs, showAllVersions);
        }

        /// <summary>
        /// True only for the All Versions filter.
        /// </summary>
        internal bool IsAllVersions()
        {
            return (docTypeFilter.Text == ALL_VERSIONS_FILTER_TEXT);
        }

        /// <summary>
        /// True for Top Version and All Versions, false for Deleted, so the presenter gets "active
        /// only" unless deleted items are being browsed.
        /// </summary>
        private bool IsActiveDocs()
        {
            return (docTypeFilter.Text == TOP_VERSION_FILTER_TEXT || docTypeFilter.Text == ALL_VERSIONS_FILTER_TEXT);
        }

        internal void SearchAnywhere_Click(object sender, EventArgs e)
        {
            SearchAnywhere();
        }

        /// <summary>
        /// Runs a free-text search on the box's current text. The text is first added to the
        /// drop-down history, then the cache is cleared, then the first 200 rows are requested.
        /// </summary>
        internal void SearchAnywhere()
        {
            AddRecentSearch_WithThreadSafety();
            ucDocListView.ClearAllCacheItems_WithThreadSafety();
            bool onlyShowActiveDocs = IsActiveDocs();
            bool showAllVersions = IsAllVersions();
            GetSearchPresenter().SearchAnywhere(true, toolStripCmbSearchAnywhere.Text, false, false, 0, 200, true, onlyShowActiveDocs, showAllVersions);
        }

        /// <summary>
        /// Invoke is synchronous, so when called off the UI thread the history entry exists before
        /// this method returns. Contains compares strings exactly, so texts that differ only in
        /// case are both kept.
        /// </summary>
        private void AddRecentSearch_WithThreadSafety()
        {
            if (toolStripCmbSearchAnywhere.InvokeRequired)
            {
                toolStripCmbSearchAnywhere.Invoke(new Action(() => AddRecentSearch_WithThreadSafety()));
            }
            else
            {
                if (!toolStripCmbSearchAnywhere.Items.Contains(toolStripCmbSearchAnywhere.Text))
                    toolStripCmbSearchAnywhere.Items.Add(toolStripCmbSearchAnywhere.Text);
            }
        }

        /// <summary>
        /// Resets a row when its category changes and then loads the property-type choices for that
        /// category. The reset runs before the selection check, so clearing the category still
        /// leaves a clean row with the sub-property panel hidden.
        /// </summary>
        protected void comboPropertyCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcSearchCriteria control = (UcSearchCriteria)((ComboBox)sender).Parent.Parent.Parent;
            control.cmbPropertyType.DataSource = null;
            control.cmbPropertyType.DisplayMember = "Type_Display_Name";
            control.cmbPropertyType.ValueMember = null;
            control.cmbValue.Visible = true;
            control.cmbValue.Enabled = true;
            control.cmbCondition.Visible = true;
            control.cmbCondition.Enabled = true;
            control.dtpDate.Visible = false;
            control.HideSubPropertyPanel();


            if (((ComboBox) sender).SelectedIndex == -1)
                return;

            KeyValuePair<byte, string> category = (KeyValuePair<byte, string>)((ComboBox)sender).SelectedItem;
            // These categories search text across many properties, so there is no property type to
            // pick, and the operators are the text ones, depending on whether full-text search is
            // installed.
            if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.AllIndexes ||
                    category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.FileContents ||
                    category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.Everywhere)
            {
                control.cmbPropertyType.DataSource = null;
                control.cmbPropertyType.Enabled = false;
                control.cmbCondition.DataSource = new List<string>(SearchCriteriaEntity.GetOperatorsByDataType(PropType.PropertyDataTypeEnum.TEXT, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled));
            }
            else if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.Notes)
            {
                control.cmbValue.Visible = false;
                control.cmbCondition.Visible = false;
                control.cmbPropertyType.Visible = true;
                control.cmbPropertyType.Enabled = true;
                // DataSource is cleared before DisplayMember and ValueMember change, so the
                // binding does not try to read the new member names from the previous item type.
                control.cmbPropertyType.DataSource = null;
                control.cmbPropertyType.DisplayMember = "Name";
                control.cmbPropertyType.ValueMember = "Id";
                control.cmbPropertyType.DataSource = NotesSearchPropType.GetTypes();
            }
            else if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.MySavedSearches || category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.SharedSavedSearches)
            {
                // A saved search used as a criterion has no condition or value of its own, so only
                // the search picker stays visible.
                control.cmbValue.Visible = false;
                control.cmbCondition.Visible = false;
                control.cmbPropertyType.Visible = true;
                control.cmbPropertyType.Enabled = true;
                SearchService service = new SearchService();
                TList<SavedSearch> searchList = new TList<SavedSearch>();
                if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.MySavedSearches)
                    searchList = service.GetMySavedSearchList(DesktopContextBase.CurrentSession.Current_User_ID);
                else if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.SharedSavedSearches)
                    searchList = service.GetSharedSavedSearches();

                control.cmbPropertyType.DataSource = null;
                control.cmbPropertyType.DataSource = searchList;
                control.cmbPropertyType.DisplayMember = "SearchDisplayName";
                control.cmbPropertyType.ValueMember = "SearchID";
            }
            else
            {
                // The byte key is cast to PropType.EnumPropertyCategory, so every category that
                // reaches this branch must have the same number in both enums.
                FillPropTypeCombo(((PropType.EnumPropertyCategory)(category.Key)), control.cmbPropertyType);
                control.cmbPropertyType.Enabled = true;
            }
        }

        /// <summary>
        /// Configures a row after a property type is chosen. Saved searches need nothing more.
        /// Notes types pick text or date operators by their Name. Real property types choose
        /// between the value box and the date picker, may show the sub-property panel, and get
        /// operators for their data type.
        /// </summary>
        protected void cmbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox) sender).SelectedIndex == -1)
                return;

            UcSearchCriteria control = (UcSearchCriteria)((ComboBox)sender).Parent.Parent.Parent;
            control.HideSubPropertyPanel();

            object selectedItem = ((ComboBox) sender).SelectedItem;
            if (selectedItem is SavedSearch)
                return;


            if (selectedItem is NotesSearchPropType)
            {
                NotesSearchPropType notesSearchPropType = (NotesSearchPropType)selectedItem;
                if (notesSearchPropType.Name == "Text" || notesSearchPropType.Name == "Created by")
                {
                    control.cmbValue.Visible = true;
                    control.dtpDate.Visible = false;
                    // The notes branches pass a fixed EnumSqlInstalled value to
                    // GetOperatorsByDataType instead of the session's full-text setting, so notes
                    // operators are the same on every connection.
                    control.cmbCondition.DataSource = new List<string>(SearchCriteriaEntity.GetOperatorsByDataType(PropType.PropertyDataTypeEnum.TEXT, EnumSqlInstalled.ExchangeServer2007Integrated));
                }
                else if (notesSearchPropType.Name == "Date created")
                {
                    control.cmbValue.Visible = false;
                    control.dtpDate.Visible = true;
                    control.cmbCondition.DataSource = new List<string>(SearchCriteriaEntity.GetOperatorsByDataType(PropType.PropertyDataTypeEnum.DATETIME, EnumSqlInstalled.ExchangeServer2007Integrated));
                }
                control.cmbCondition.Visible = true;
            }
            else
            {
                PropType selectedPropertyType = (PropType) ((ComboBox) sender).SelectedItem;
                PropType.PropertyDataTypeEnum newPropertyDataType = selectedPropertyType.Type_Data_Type;
                
                // Date properties take their value from dtpDate and are not checked for
                // sub-properties; every other type is.
                if (newPropertyDataType == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    control.cmbValue.Visible = false;
                    control.dtpDate.Visible = true;
                }
                else
                {
                    control.cmbValue.Visible = true;
                    control.dtpDate.Visible = false;
                    PopulateSubPropTypes(selectedPropertyType, control);
                }

                List<string> operators = new List<string>(SearchCriteriaEntity.GetOperatorsByDataType(newPropertyDataType, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled));
                control.cmbCondition.DataSource = operators;
                // Clears the text before filling the lookup, so the old value is not carried over
                // to the new property type.
                control.cmbValue.Text = "";
                FillCmbValueList(control.cmbValue, true);
            }
        }

        /// <summary>
        /// Looks up viewable, non-static DocumentInfo property types that hang under the given
        /// type, using the type's id as the last argument. The sub-property panel is shown only
        /// when at least one exists, and otherwise stays hidden from the earlier
        /// HideSubPropertyPanel call.
        /// </summary>
        private static void PopulateSubPropTypes(PropType type, UcSearchCriteria userControl)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            List<MeltaRex.Domain.PropTypes.PropType> subPropList = manager.SelectPropTypesFromCache(MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.NON_STATIC, null, null, PropType.EnumPropertyCategory.DocumentInfo, true, type.Type_ID);

            if (subPropList != null && subPropList.Count > 0)
            {
                userControl.ShowSubPropertyPanel();
                userControl.PopulateSubPropTypeCombo(subPropList);
            }
        }

        /// <summary>
        /// Cycles the combo text through its auto-complete list with Up and Down, wrapping at both
        /// ends, and then closes the drop-down. For a list a, b, c: Down from b gives c, Down from
        /// c gives a, and Up from a gives c. Text not in the list has index -1, so Down gives a and
        /// Up gives c.
        /// </summary>
        protected void control_CmbSubPropertyValue_KeyDown(object sender, KeyEventArgs e)
        {
            ComboBox comboValue = (ComboBox) sender;
            if (comboValue.AutoCompleteCustomSource.Count == 0)
                return;
            if (e.KeyCode == Keys.Down)
            {
                int indexOf = comboValue.AutoCompleteCustomSource.IndexOf(comboValue.Text);
                if (indexOf < comboValue.AutoCompleteCustomSource.Count - 1)
                    comboValue.Text = comboValue.AutoCompleteCustomSource[indexOf + 1];
                else if (indexOf == comboValue.AutoCompleteCustomSource.Count - 1)
                    comboValue.Text = comboValue.AutoCompleteCustomSource[0];
            }
            else if (e.KeyCode == Keys.Up)
            {
                int indexOf = comboValue.AutoCompleteCustomSource.IndexOf(comboValue.Text);
                if (indexOf > 0)
                    comboValue.Text = comboValue.AutoCompleteCustomSource[indexOf - 1];
                else if (indexOf <= 0)
                    comboValue.Text = comboValue.AutoCompleteCustomSource[comboValue.AutoCompleteCustomSource.Count - 1];
            }
            comboValue.DroppedDown = false;
        }

        /// <summary>
        /// The Remove button sits three parents below its row, so this removes the whole row. The
        /// topmost row is then relabelled because it may have changed.
        /// </summary>
        protected void btnRemove_Clicked(object sender, EventArgs e)
        {
            pnlSearchCriteria.Controls.Remove(((Button)sender).Parent.Parent.Parent);
            UpdateLabelOnFirstSearchCriteriaControl();

            // With no rows left there is nothing to search, so the split button is disabled until
            // a row is added again.
            if (pnlSearchCriteria.Controls.Count == 0)
                toolStripBtnSearch.Enabled = false;
        }

        /// <summary>
        /// The last control is the topmost row (see Add_Search_Criteria). A top row with AND or OR
        /// has nothing before it to join, so its join label is blanked. Only the label changes, not
        /// its JoinOperation. A NOT row keeps its label.
        /// </summary>
        private void UpdateLabelOnFirstSearchCriteriaControl()
        {
            if (pnlSearchCriteria.Controls.Count > 0 && (((UcSearchCriteria)pnlSearchCriteria.Controls[pnlSearchCriteria.Controls.Count - 1]).JoinOperation == SearchCriteriaEntity.EnumJoinOperation.AND ||
                ((UcSearchCriteria)pnlSearchCriteria.Controls[pnlSearchCriteria.Controls.Count - 1]).JoinOperation == SearchCriteriaEntity.EnumJoinOperation.OR))
                ((UcSearchCriteria)pnlSearchCriteria.Controls[pnlSearchCriteria.Controls.Count - 1]).lblJoinOperation.Text = "";
        }

        /// <summary>
        /// Clear button. It empties the text box, removes every row and clears the list cache. Only
        /// the UI is reset here; _criterias, _lastSearchType and the Anywhere history keep their
        /// values.
        /// </summary>
        private void toolStripLabel5_Click(object sender, EventArgs e)
        {
            toolStripCmbSearchAnywhere.Text = "";
            if (this.pnlSearchCriteria != null)
                this.pnlSearchCriteria.Controls.Clear();
            ucDocListView.ClearAllCacheItems_WithThreadSafety();
            toolStripBtnSearch.Enabled = false;
        }

        /// <summary>
        /// Clears the text on the very first click only; later clicks leave typed text alone.
        /// </summary>
        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
            if (_firstClick)
            {
                toolStripCmbSearchAnywhere.Text = "";
                _firstClick = false;
            }
        }

        /// <summary>
        /// Enter in the box runs the same search as the Search Anywhere button.
        /// </summary>
        private void toolStripComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SearchAnywhere();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyPasteManager.Cut_Objects_FromView();
        }

        /// <summary>
        /// Records the selection for pasting and also puts the list's text on the clipboard,
        /// honouring the list's select-all state.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyPasteManager.Copy_Objects_FromView();
            CommonFunction.CopyListViewToClipboard(ucDocListView.lvDoc, ucDocListView.IsSelectAll);
        }

        /// <summary>
        /// A double-clicked DocNode becomes the list's current node and the search is refreshed
        /// without a full refresh. A double-clicked Doc is opened, limited to its top version
        /// unless the filter is All Versions. The hit item is repainted either way.
        /// </summary>
        private void userControl_DocumentView1_Event_listViewDocument_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView listViewNav = ((UcDocListView) sender).lvDoc;
            ListViewItem myItem = listViewNav.GetItemAt(e.X, e.Y);

            if (myItem != null)
                listViewNav.Invalidate(myItem.Bounds);

            if (myItem == null)
                return;

            if (myItem.Tag is DocNode)
            {
                ucDocListView.CurrentViewNode = (DocNode)myItem.Tag;
                GetSearchPresenter().RefreshSearch(false);
            }
            else if (myItem.Tag is Doc)
            {
                // is a file
                Doc doc = (Doc) myItem.Tag;
                bool showTopVersionOnly = !IsAllVersions();
                CommonFunction.Open_Files(new List<int>{doc.Document_ID}, null, null, false, false, showTopVersionOnly, new List<KeyValuePair<string, string>>(), true);
            }
        }

        private void ucDocumentView_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the new column order XML in the session's profile settings, where the constructor
        /// and LoadSearch read it.
        /// </summary>
        private void ucDocumentView_Event_Save_Column_Ordering(object sender, UcDocListView.EventArgsSaveColumnOrdering e)
        {
            DesktopContextBase.CurrentSession.UserProfileSettings.Search_Columns_Ordering = e.ColumnsAndOrderingXml;
        }

        /// <summary>
        /// Stores the sort as numbers, the same form the constructor converts back with
        /// Convert.ToInt16 and a SortOrder cast.
        /// </summary>
        private void ucDocumentView_Event_Save_Column_Sorting(object sender, UcDocListView.EventArgsSaveColumnSorting e)
        {
            DesktopContextBase.CurrentSession.UserProfileSettings.Search_Sort_Direction = (int) e.SortOrder;
            DesktopContextBase.CurrentSession.UserProfileSettings.Search_Sort_Column = (int) e.SortOrderColumnId;
        }

        /// <summary>
        /// Decides which context-menu items show for the current selection, each time the list
        /// asks. In Details view it first records the property value and document under the mouse,
        /// which cell-specific commands use. It then resets the menu and hides items that do not
        /// apply.
        /// </summary>
        private void ucDocumentView_Event_Set_ContextView_Buttons(object sender, EventArgs e)
        {
            if (ucDocListView.lvDoc.View == View.Details)
            {
               ucDocListView._mousePointerPropValueAndType = ucDocListView.GetPropValueAndTypeFromMousePosition(Control.MousePosition);
               ucDocListView._mousePointerDocInfo = ucDocListView.GetDocInfoFromMousePosition(Control.MousePosition);
            }

            // Restore is offered only when IsActiveDocs is true, that is, for Top Version and All
            // Versions.
            ucDocListView.restoreToolStripMenuItem.Visible = IsActiveDocs();

            var hasMultipleFolderSelectionsHighLighted = false;
            var selItemCrossesMultipleItemTypes = false;
            var hasMultipleItemsSelected = false;
            var hasOnlyCategory = false;
            var hasOnlyMoveOrCopyToAreas = false;
            var hasOnlyMoveClientToAreas = false;
            var hasOnlyMoveCalendarToAreas = false;
            var hasOnlyMoveCWFToAreas = false;
            var hasOnlyMoveTrainingTypeToAreas = false;

            // Reset runs before any hiding below, so each opening starts from the list's default
            // visibility and not from the previous opening.
            ucDocListView.Reset_ContextView_Buttons();

            ucDocListView.toDatabaseToolStripMenuItem.Visible = false;
            ucDocListView.pasteToolStripMenuItem.Visible = false;

            #region Multiple Items Selected

            // Counts selected indices, so this works in virtual mode, where SelectedItems would
            // not be filled.
            if (ucDocListView.lvDoc.SelectedIndices.Count > 1)
            {
                hasMultipleItemsSelected = true;
            }
            if (ucDocListView.CurrentViewNode != null)
            {
                // A node whose system name ends in "Recycler" holds deleted items, so edit
                // commands are hidden there. Any other node hides Empty Recycler instead.
                if(ucDocListView.CurrentViewNode.Node_System_Name.EndsWith("Recycler"))
                {
                    ucDocListView.deleteToolStripMenuItem.Visible = false;
                    ucDocListView.cutToolStripMenuItem.Visible = false;
                    ucDocListView.copyToolStripMenuItem.Visible = false;
                    ucDocListView.pasteToolStripMenuItem.Visible = false;
                    ucDocListView.updateFileToolStripMenuItem.Visible = false;
                }
                else
                {
                    ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                }
            }
            else
            {
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
            }

            #endregion

            #region Open Form System Window(s)

            hasMultipleFolderSelectionsHighLighted = true;

            #endregion

            #region Item Type

            // Single-item commands such as Properties, Permissions, History, Versions and Update
            // File are hidden when more than one item is selected.
            if (hasMultipleItemsSelected)
            {
                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.propertiesToolStripMenuItem.Visible = false;
                ucDocListView.permissionsToolStripMenuItem.Visible = false;
                ucDocListView.fileHistoryToolStripMenuItem.Visible = false;
                ucDocListView.fileVersionsToolStripMenuItem.Visible = false;
                ucDocListView.updateFileToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
            }

            if (!hasMultipleFolderSelectionsHighLighted && !selItemCrossesMultipleItemTypes)
            {
                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;
                ucDocListView.highlightToolStripMenuItem.Visible = false;
                ucDocListView.propertiesToolStripMenuItem.Visible = false;
                ucDocListView.permissionsToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                ucDocListView.printToolStripMenuItem.Visible = false;
                ucDocListView.restoreToolStripMenuItem.Visible = false;
                ucDocListView.fileVersionsToolStripMenuItem.Visible = false;
                ucDocListView.updateFileToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutWithXMLToolStripMenuItem.Visible = false;
                ucDocListView.vERSToolStripMenuItem.Visible = false;
                ucDocListView.permanentlyDeleteToolStripMenuItem.Visible = false;
                ucDocListView.openToolStripMenuItem.Visible = false;
                ucDocListView.cutToolStripMenuItem.Visible = false;
                ucDocListView.copyToolStripMenuItem.Visible = false;
                ucDocListView.notesToolStripMenuItem.Visible = false;
                ucDocListView.deleteToolStripMenuItem.Visible = false;
                ucDocListView.sendToToolStripMenuItem.Visible = false;
                ucDocListView.fileHistoryToolStripMenuItem.Visible = false;
            }

            // Emptying the recycler and Set Default are hidden on this path.
            if (hasMultipleFolderSelectionsHighLighted)
            {
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.setDefaultToolStripMenuItem.Visible = false;
            }
            else
            {
                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;
                ucDocListView.highlightToolStripMenuItem.Visible = false;
                ucDocListView.printToolStripMenuItem.Visible = false;
            }

            if (selItemCrossesMultipleItemTypes)
            {
                if(hasMultipleItemsSelected)
                    ucDocListView.openToolStripMenuItem.Visible = false;
                ucDocListView.passwordProtectToolStripMenuItem.Visible = false;
                ucDocListView.highlightToolStripMenuItem.Visible = false;
                ucDocListView.emptyRecyclerToolStripMenuItem.Visible = false;
                ucDocListView.printToolStripMenuItem.Visible = false;
                ucDocListView.restoreToolStripMenuItem.Visible = false;
                ucDocListView.fileVersionsToolStripMenuItem.Visible = false;
                ucDocListView.updateFileToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutToolStripMenuItem.Visible = false;
                ucDocListView.saveFileOutWithXMLToolStripMenuItem.Visible = false;
                ucDocListView.vERSToolStripMenuItem.Visible = false;
                ucDocListView.permanentlyDeleteToolStripMenuItem.Visible = false;
                ucDocListView.notesToolStripMenuItem.Visible = false;

                if (hasOnlyMoveClientToAreas)
                {
                    ucDocListView.deleteToolStripMenuItem.Visible = false;
                    ucDocListView.cutToolStripMenuItem.Visible = false;

                    if (hasOnlyMoveCalendarToAreas)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                    if (hasOnlyMoveCWFToAreas)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                    if (hasOnlyMoveTrainingTypeToAreas)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                    if (hasOnlyMoveOrCopyToAreas || hasOnlyMoveCalendarToAreas || hasOnlyMoveCWFToAreas || hasOnlyMoveTrainingTypeToAreas)
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                    if (hasOnlyCategory)
                    {
                        ucDocListView.emptyRecyclerToolStripMenuItem.Visible = true;
                        ucDocListView.setDefaultToolStripMenuItem.Visible = false;
                        ucDocListView.restoreToolStripMenuItem.Visible = false;
                    }
                }
            }

            #endregion
            // Hiding items can leave a separator as the last visible entry; this removes it.
            CommonFunction.RemoveMenuSeperatorIfLastMenuControl(ucDocListView.contextMenuStripDocumentView);
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetSearchPresenter().Properties();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetSearchPresenter().DeleteSelection();
        }

        /// <summary>
        /// The list's full-refresh request goes to the presenter's full refresh, not to
        /// RefreshSearch.
        /// </summary>
        private void ucDocumentView_Event_Full_Refresh_Document_View_Items(object sender, UcDocListView.EventArgsSpecialRefresh e)
        {
            GetSearchPresenter().Full_Refresh_Search();
        }

        private void ucDocumentView_Event_Refresh_Document_View_Items(object sender, UcDocListView.EventArgsSpecialRefresh e)
        {
            bool fullRefresh = false;
            GetSearchPresenter().RefreshSearch(fullRefresh);
        }

        private void ucDocumentView_Event_Refresh_Document_View(object sender, EventArgs e)
        {
            bool fullRefresh = false;
            GetSearchPresenter().RefreshSearch(fullRefresh);
        }

        /// <summary>
        /// Unpacks a saved search's criteria XML, column XML and sort into the overload below.
        /// </summary>
        internal void LoadSearch(SavedSearch search)
        {
            LoadSearch(search.SearchDataXmlText, search.SearchColumnsXmlText, search.SearchSortColumnId, search.SearchSortOrder);
        }

        /// <summary>
        /// Rebuilds the criteria rows from a saved search, re-sets _criterias and applies the saved
        /// columns and sort. Layout is suspended while rows are added. A criterion directly
        /// followed by a SubProperty criterion is filled into the same row. For example, [A, A-sub,
        /// B] gives two rows: A with its sub-property, then B. A SubProperty item that does not
        /// follow a main one is loaded as a row of its own.
        /// </summary>
        internal void LoadSearch(string dataXml, string columnsXml, short sortColumnId, byte sortOrder)
        {
            pnlSearchCriteria.SuspendLayout();
            pnlSearchCriteria.Controls.Clear();
            List<SearchCriteriaEntity> criterias = DomainSearch.Get_Search_Criteria_From_XML(DesktopContextBase.CurrentSession, dataXml);
            for (int i = 0; i < criterias.Count; i++)
            {
                SearchCriteriaEntity item = criterias[i];
                PopulatePropertyControl(item);
                //SubProperty
                if (i + 1 < criterias.Count)
                {
                    SearchCriteriaEntity subItem = criterias[i+1];
                    if (subItem.Property_Type_Category == PropCategoryEnums.EnumSearchPropertyCategory.SubProperty)
                    {
                        PopulateSubPropertyControl(subItem);
                        // Skips the sub-property item so the loop's own increment moves on to the
                        // next main criterion.
                        i++;
                    }
                }
            }
            // The list keeps the items as PopulatePropertyControl rewrote them, for example with
            // LIKE turned into CONTAINS.
            _criterias = criterias;

            pnlSearchCriteria.ResumeLayout();
            // An empty saved column layout falls back to the user's current profile layout.
            if (string.IsNullOrEmpty(columnsXml)) columnsXml = DesktopContextBase.CurrentSession.UserProfileSettings.Search_Columns_Ordering.ToString();
            ucDocListView.ColsAndOrderingXml = columnsXml;

            ucDocListView.SetSortIcon(sortColumnId, (SortOrder)sortOrder);
            ucDocListView.LoadColumns(true);
        }

        /// <summary>
        /// Adds one row and fills it from a saved criterion. Values are first rewritten into the
        /// form the operator and value combos list, including BIT values TRUE/FALSE (any case)
        /// shown as Yes/No. If the saved search or index it names can no longer be found, the row
        /// keeps its operator and value with no property selected, a warning is shown, and the rest
        /// of the fill is skipped.
        /// </summary>
        private void PopulatePropertyControl(SearchCriteriaEntity item)
        {
            //fix for format change
            if (item.Operator == "=")
                item.Operator = "EXACT";
            if (item.Operator == "LIKE")
                item.Operator = "CONTAINS";
            // For dates, the inclusive and exclusive forms collapse to the same word: both > and
            // >= become AFTER, and both < and <= become BEFORE.
            if (item.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                if (item.Operator == ">" || item.Operator == ">=")
                    item.Operator = "AFTER";

                if (item.Operator == "<" || item.Operator == "<=")
                    item.Operator = "BEFORE";
            }
            if (item.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.BIT)
                if (item.Value.ToUpper() == "TRUE")
                    item.Value = "Yes";
                else if (item.Value.ToUpper() == "FALSE")
                    item.Value = "No";

            Add_Search_Criteria(item.JoinOperation);
            // The row just added is Controls[0] because Add_Search_Criteria brings it to the
            // front.
            UcSearchCriteria searchControl = (UcSearchCriteria)pnlSearchCriteria.Controls[0];
            // The lookups below expect cmbPropertyType to hold the choices for this category once
            // the category is selected.
            searchControl.cmbPropertyCategory.SelectedValue = (byte)item.Property_Type_Category;

            if (item.Property_Type_Category == PropCategoryEnums.EnumSearchPropertyCategory.MySavedSearches || item.Property_Type_Category == PropCategoryEnums.EnumSearchPropertyCategory.SharedSavedSearches)
            {
                SearchService service = new SearchService();
                SavedSearch search = service.GetSearchBySearchId(item.Property_Type_ID);
                if (search == null)
                {
                    searchControl.cmbPropertyType.SelectedIndex = -1;
                    searchControl.cmbCondition.SelectedItem = item.Operator;
                    searchControl.cmbValue.Text = item.Value;
                    MessageManager.Show_Warning("A saved search has been removed from the system that is contained in this saved search. Please remove and remake the saved search to stop getting this message.");
                    return;
                }
                else
                    searchControl.cmbPropertyType.SelectedIndex = searchControl.cmbPropertyType.Items.IndexOf(search);
            }
            else if (item.Property_Type_ID != InvalidValueConsts.InvalidValueInt32)
            {
                // With no property list bound, the row keeps only its category and the rest of the
                // fill is skipped.
                if (searchControl.cmbPropertyType.DataSource == null)
                    return;
                // Finds the saved type by id, not by reference, so the entry selected is the
                // instance in the freshly loaded list.
                PropType propType = ((List<PropType>)searchControl.cmbPropertyType.DataSource).Find(dpt => dpt.Type_ID == item.Property_Type_ID);
                if (propType == null)
                {
                    searchControl.cmbPropertyType.SelectedIndex = -1;
                    searchControl.cmbCondition.SelectedItem = item.Operator;
                    searchControl.cmbValue.Text = item.Value;
                    MessageManager.Show_Warning("An index has been removed from the system that is contained in this saved search. Please remove and remake the saved search to stop getting this message.");
                    return;
                }
                else
                    searchControl.cmbPropertyType.SelectedIndex = searchControl.cmbPropertyType.Items.IndexOf(propType);
            }

            // Set after the property type, whose selection replaces the operator list. Expiry
            // operators also restore their values into the matching expiry control.
            searchControl.cmbCondition.SelectedItem = item.Operator;
            if (item.Operator == "EXPIRING ON" || item.Operator == "EXPIRING AFTER" || item.Operator == "EXPIRING BEFORE" || item.Operator == "ALL EXPIRED ON" || item.Operator == "ALL EXPIRED AFTER" || item.Operator == "ALL EXPIRED BEFORE")
                searchControl.userControlSelectExpiryWithDate1.SetValue(item.Value);
            else if (item.Operator == "EXPIRING TODAY" || item.Operator == "EXPIRING THIS WEEK" || item.Operator == "EXPIRING THIS MONTH" || item.Operator == "EXPIRING THIS YEAR" || item.Operator == "ALL EXPIRED TODAY" || item.Operator == "ALL EXPIRED THIS WEEK" || item.Operator == "ALL EXPIRED THIS MONTH" || item.Operator == "ALL EXPIRED THIS YEAR")
                searchControl.userControlSelectExpiry1.SetValue(item.Value);

            // Defined and NotDefined searches keep no value, so the row shows the marker text that
            // GetSearchCriteria reads back as the same choice.
            if (item.ValueSearchByType == ValueSearchByTypeEnum.Defined)
                searchControl.cmbValue.Text = ConstsToRefactor.String_Defined;
            else if (item.ValueSearchByType == ValueSearchByTypeEnum.NotDefined)
                searchControl.cmbValue.Text = ConstsToRefactor.String_Not_Defined;
            else
                searchControl.cmbValue.Text = item.Value;
        }

        /// <summary>
        /// Fills the sub-property part of the row loaded just before it, which is still
        /// Controls[0]. It normalises operators and BIT values the same way as
        /// PopulatePropertyControl and expects cmbSubPropertyType to hold the sub-property list for
        /// that row's property. A missing sub-property type leaves the operator and value in place
        /// and shows a warning.
        /// </summary>
        private void PopulateSubPropertyControl(SearchCriteriaEntity item)
        {
            //fix for format change
            if (item.Operator == "=")
                item.Operator = "EXACT";
            if (item.Operator == "LIKE")
                item.Operator = "CONTAINS";
            if (item.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                if (item.Operator == ">" || item.Operator == ">=")
                    item.Operator = "AFTER";

                if (item.Operator == "<" || item.Operator == "<=")
                    item.Operator = "BEFORE";
            }
            if (item.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.BIT)
                if (item.Value.ToUpper() == "TRUE")
                    item.Value = "Yes";
                else if (item.Value.ToUpper() == "FALSE")
                    item.Value = "No";

            UcSearchCriteria searchControl = (UcSearchCriteria)pnlSearchCriteria.Controls[0];

            if (item.Property_Type_ID != InvalidValueConsts.InvalidValueInt32)
            {
                if (searchControl.cmbSubPropertyType.DataSource == null)
                    return;
                PropType propType = ((List<PropType>)searchControl.cmbSubPropertyType.DataSource).Find(dpt => dpt.Type_ID == item.Property_Type_ID);
                if (propType == null)
                {
                    searchControl.cmbSubPropertyType.SelectedIndex = -1;
                    searchControl.cmbSubPropertyCondition.SelectedItem = item.Operator;
                    searchControl.cmbSubPropertyValue.Text = item.Value;
                    MessageManager.Show_Warning("An index has been removed from the system that is contained in this saved search. Please remove and remake the saved search to stop getting this message.");
                    return;
                }
                else
                    searchControl.cmbSubPropertyType.SelectedIndex = searchControl.cmbSubPropertyType.Items.IndexOf(propType);
            }

            searchControl.cmbSubPropertyCondition.SelectedItem = item.Operator;

            if (item.ValueSearchByType == ValueSearchByTypeEnum.Defined)
                searchControl.cmbSubPropertyValue.Text = ConstsToRefactor.String_Defined;
            else if (item.ValueSearchByType == ValueSearchByTypeEnum.NotDefined)
                searchControl.cmbSubPropertyValue.Text = ConstsToRefactor.String_Not_Defined;
            else
                searchControl.cmbSubPropertyValue.Text = item.Value;

        }

        /// <summary>
        /// Binds the viewable, non-static property types of one category, excluding the file and
        /// email index types on the ignore lists. Every category except DocumentInfo is sorted by
        /// display name. DisplayMember is set before DataSource, so the first binding already shows
        /// display names.
        /// </summary>
        private static void FillPropTypeCombo(PropType.EnumPropertyCategory category, ComboBox comboBox)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            string[] Combined_Document_Type_Ignore = CommonFunction.Get_File_Index_Type_Ignore_List();
            string[] Combined_Email_Type_Ignore = CommonFunction.Get_Email_Index_Type_Ignore_List();
            
            List<PropType> propertyTypes = docManager.SelectPropTypesFromCache(MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.NON_STATIC, Combined_Document_Type_Ignore, Combined_Email_Type_Ignore, category, false, null);

            if (category != PropType.EnumPropertyCategory.DocumentInfo)
                propertyTypes.Sort((PropType first, PropType second) => first.Type_Display_Name.CompareTo(second.Type_Display_Name));
            comboBox.Text = string.Empty;
            comboBox.DisplayMember = "Type_Display_Name";
            comboBox.DataSource = propertyTypes;
        }

        /// <summary>
        /// Turns one row's inputs into a SearchCriteriaEntity, or returns null when the row cannot
        /// be used. Null comes back for no saved search, no property type, a blank condition, a
        /// FORMS OF value with more than one word, or a number or Yes/No value that does not parse.
        /// An unknown data type throws. The first matching operator branch below decides how Value
        /// is stored.
        /// </summary>
        internal SearchCriteriaEntity GetSearchCriteria(KeyValuePair<byte, string> category, string condition, object propertyType, SearchCriteriaEntity.EnumJoinOperation joinOperation, string value, DateTimePicker dateTimePicker, DateTimePicker dateTimePickerBetweenEndDate, UcSelectExpiry selectExpiry, UcSelectExpiryWithDate selectExpiryWithDate)
        {
            SearchCriteriaEntity crit = null;
            if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.AllIndexes ||
                    category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.FileContents ||
                    category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.Everywhere)
            {
                // These categories always search as TEXT.
                crit = new SearchCriteriaEntity(DesktopContextBase.CurrentSession, (PropCategoryEnums.EnumSearchPropertyCategory)category.Key, PropType.PropertyDataTypeEnum.TEXT, condition);
            }
            else if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.Notes)
            {
                NotesSearchPropType notesType = (NotesSearchPropType) propertyType;
                if (notesType.Name == "Text" || notesType.Name == "Created by")
                    crit = new SearchCriteriaEntity(DesktopContextBase.CurrentSession, (PropCategoryEnums.EnumSearchPropertyCategory)category.Key, PropType.PropertyDataTypeEnum.TEXT, condition);
                else if (notesType.Name == "Date created")
                    crit = new SearchCriteriaEntity(DesktopContextBase.CurrentSession, (PropCategoryEnums.EnumSearchPropertyCategory)category.Key, PropType.PropertyDataTypeEnum.DATETIME, condition);
                crit.Property_Type_ID = notesType.Id;
            }
            else if (category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.MySavedSearches || category.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.SharedSavedSearches)
            {
                if (((SavedSearch)propertyType) == null)
                    return null;
                crit = new SearchCriteriaEntity(DesktopContextBase.CurrentSession, (SavedSearch)propertyType, category.Key);
            }
            else
            {
                // Ordinary property rows need both a property type and a non-blank condition,
                // otherwise the row is skipped by returning null.
                if (propertyType == null || string.IsNullOrWhiteSpace(condition))
                    return null;
                crit = new SearchCriteriaEntity(DesktopContextBase.CurrentSession, propertyType, condition);
            }
            crit.JoinOperation = joinOperation;

            //String_Defined or String_Not_Defined
            PropValue propValue = null;
            // Only the Defined and Not Defined marker texts create a blank property value. The
            // branches below also check its id and display name to recognise those choices.
            if (!string.IsNullOrWhiteSpace(value))
                switch (value)
                {
                    case ConstsToRefactor.String_Defined:
                        propValue = PropValue.CreateBlankFolderPropertyValue(DesktopContextBase.CurrentSession, crit.Property_Type_ID);
                        propValue.Value_Display_Name = ConstsToRefactor.String_Defined;
                        break;
                    case ConstsToRefactor.String_Not_Defined:
                        propValue = PropValue.CreateBlankFolderPropertyValue(DesktopContextBase.CurrentSession, crit.Property_Type_ID);
                        propValue.Value_Display_Name = ConstsToRefactor.String_Not_Defined;
                        break;
                }

            if (crit.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                // Sends a Right-arrow keystroke to whichever date picker has focus before its
                // Value is read below.
                if (dateTimePicker.Focused)
                    SendKeys.SendWait("{RIGHT}");
                if (dateTimePickerBetweenEndDate != null && dateTimePickerBetweenEndDate.Focused)
                    SendKeys.SendWait("{RIGHT}");
            }

            // BETWEEN needs the end picker. Value holds the start date and TextDateSearchEndValue
            // holds the end date, both in the ISO date-only format, with an empty end operator.
            if (dateTimePickerBetweenEndDate != null && crit.Operator == "BETWEEN")
            {
                crit.Operator = condition;
                crit.Value = dateTimePicker.Value.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                crit.TextDateSearchEndOperator = string.Empty;
                crit.TextDateSearchEndValue = dateTimePickerBetweenEndDate.Value.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
            }
            else if (crit.Operator == "EXPIRING TODAY" || crit.Operator == "EXPIRING THIS WEEK" || crit.Operator == "EXPIRING THIS MONTH" || crit.Operator == "EXPIRING THIS YEAR" || crit.Operator == "ALL EXPIRED TODAY" || crit.Operator == "ALL EXPIRED THIS WEEK" || crit.Operator == "ALL EXPIRED THIS MONTH" || crit.Operator == "ALL EXPIRED THIS YEAR")
            {
                crit.Operator = condition;
                crit.Value = selectExpiry.GetValue();
            }
            else if (crit.Operator == "EXPIRING ON" || crit.Operator == "EXPIRING AFTER" || crit.Operator == "EXPIRING BEFORE" || crit.Operator == "ALL EXPIRED ON" || crit.Operator == "ALL EXPIRED AFTER" || crit.Operator == "ALL EXPIRED BEFORE")
            {
                crit.Operator = condition;
                crit.Value = selectExpiryWithDate.GetValue();
            }
            else if (crit.Operator == "EXACT" && crit.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                crit.Operator = condition;
                crit.Value = dateTimePicker.Value.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                crit.TextDateSearchEndValue = dateTimePicker.Value.AddDays(1).ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
            }
            else if (crit.Operator == "DATE=" || crit.Operator == "DATE>" || crit.Operator == "DATE>=" || crit.Operator == "DATE<" || crit.Operator == "DATE<=")
            {
                crit.Operator = condition;
                crit.Value = dateTimePicker.Value.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);

                // DATE= gets the same one-day end value as EXACT. The other DATE comparisons need
                // only the start date.
                if (crit.Operator == "DATE=")
                {
                    crit.TextDateSearchEndValue = dateTimePicker.Value.AddDays(1).ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                }
            }
            else if (propValue!=null && propValue.Value_ID== InvalidValueConsts.InvalidValueInt64 && propValue.Value_Display_Name== ConstsToRefactor.String_Not_Defined)
            {
                crit.ValueSearchByType = ValueSearchByTypeEnum.NotDefined;
                crit.Value = string.Empty;
            }
            else if (propValue != null && propValue.Value_ID == InvalidValueConsts.InvalidValueInt64 && propValue.Value_Display_Name == ConstsToRefactor.String_Defined)
            {
                crit.ValueSearchByType = ValueSearchByTypeEnum.Defined;
                crit.Value = string.Empty;
            }
            else if (condition == "DUPLICATES")
            {
                crit.ValueSearchByType = ValueSearchByTypeEnum.Duplicates;
                crit.Value = string.Empty;
            }
            else if (condition == "CONTAINS")
            {
                crit.Operator = "LIKE";
                crit.Value = value;
            }
            else if (condition == "FORMS OF")
            {
                crit.Operator = "FORMS OF";
                // Leading and trailing spaces are trimmed first, so " run " is accepted and "run
                // fast" is rejected after the message is shown.
                if (value.Trim().Contains(" "))
                {
                    MessageManager.Show_Information("FORMS OF can only be a single word.");
                    return null;
                }
                crit.Value = value;
            }
            else if (condition == "CSV Filter")
            {
                crit.Operator = "CSV Filter";
                crit.Value = value;
            }
            else if (condition == "IN LIST")
            {
                crit.Operator = "IN LIST";
                crit.Value = value;
            }
            else
            {

                // The remaining operators store the value according to the property's data type.
                // Numbers are parsed and written back in canonical form, so "0042" becomes "42"
                // for INT. Float and decimal values are parsed and formatted with the current
                // culture.
                switch (crit.Property_Type_Data_Type)
                {
                    case PropType.PropertyDataTypeEnum.USER_LIST:
                        crit.Value = value;
                        break;

                    case PropType.PropertyDataTypeEnum.TEXT:
                        crit.Value = value;
                        break;

                    case PropType.PropertyDataTypeEnum.FILE:
                        crit.Value = value;
                        break;

                    case PropType.PropertyDataTypeEnum.HISTORY:
                        crit.Value = value;
                        break;

                    case PropType.PropertyDataTypeEnum.BIT:
                        // Yes and No from the row, in any case, become True and False.
                        // bool.TryParse then also accepts true or false in any case and stores
                        // "True" or "False"; anything else drops the row.
                        if (value.ToUpper() == "YES")
                            value = "True";
                        else if (value.ToUpper() == "NO")
                            value = "False";
                        bool bValue;
                        if (bool.TryParse(value, out bValue))
                            crit.Value = bValue.ToString();
                        else
                            return null;
                        break;

                    case PropType.PropertyDataTypeEnum.INT:
                        int iValue;
                        if (int.TryParse(value, out iValue))
                            crit.Value = iValue.ToString();
                        else
                            return null;
                        break;

                    case PropType.PropertyDataTypeEnum.BIGINT:
                        long lValue;
                        if (long.TryParse(value, out lValue))
                            crit.Value = lValue.ToString();
                        else
                            return null;
                        break;

                    case PropType.PropertyDataTypeEnum.FLOAT:
                        double dValue;
                        if (double.TryParse(value, out dValue))
                            crit.Value = dValue.ToString();
                        else
                            return null;
                        break;

                    case PropType.PropertyDataTypeEnum.DECIMAL:
                        decimal decValue;
                        if (decimal.TryParse(value, out decValue))
                            crit.Value = decValue.ToString();
                        else
                            return null;
                        break;

                    case PropType.PropertyDataTypeEnum.DATETIME:
                        crit.Value = dateTimePicker.Value.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        break;

                    default:
                        throw new Exception("Unknown Data Type.");
                }
            }

            // The category is set last so that every successful path, whichever operator branch
            // ran, carries the row's category and is enabled.
            crit.Property_Type_Category = (PropCategoryEnums.EnumSearchPropertyCategory)category.Key;
            crit.Enabled = true;
            return crit;
        }

        /// <summary>
        /// Shared by the main and sub-property condition combos. The combo is three parents below
        /// its row. Each change lets the row show only the value editors that the chosen operator
        /// needs.
        /// </summary>
        protected void control_CmbCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox) sender;
            ((UcSearchCriteria) combo.Parent.Parent.Parent).ChangeDateVisibility();
            ((UcSearchCriteria)combo.Parent.Parent.Parent).ChangeDuplicateVisiblity();
            ((UcSearchCriteria)combo.Parent.Parent.Parent).ChangeCSVFilterVisiblity();
        }

        /// <summary>
        /// Public entry point that runs the same advanced search as the toolbar. It passes null
        /// sender and args, which SearchAdvanced_Click does not use.
        /// </summary>
        public void SearchAdvanced()
        {
            SearchAdvanced_Click(null, null);
        }

        /// <summary>
        /// The first row always gets NONE because nothing precedes it; only later rows get OR.
        /// </summary>
        private void oRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pnlSearchCriteria.Controls.Count == 0)
                Add_Search_Criteria(SearchCriteriaEntity.EnumJoinOperation.NONE);
            else
                Add_Search_Criteria(SearchCriteriaEntity.EnumJoinOperation.OR);

            toolStripBtnSearch.Enabled = true;
        }

        /// <summary>
        /// NOT is applied even to the first row, unlike AND and OR.
        /// </summary>
        private void nOTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add_Search_Criteria(SearchCriteriaEntity.EnumJoinOperation.NOT);
            toolStripBtnSearch.Enabled = true;
        }

        /// <summary>
        /// AND menu item, which is also the split button's default item. It follows the same
        /// first-row rule as OR.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (pnlSearchCriteria.Controls.Count == 0)
                Add_Search_Criteria(SearchCriteriaEntity.EnumJoinOperation.NONE);
            else
                Add_Search_Criteria(SearchCriteriaEntity.EnumJoinOperation.AND);
            
            toolStripBtnSearch.Enabled = true;
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchWithCriteriaBtnClicked();
        }


        /// <summary>
        /// Builds the criteria and opens the disk export without running a search or touching the
        /// list. The flag passed as onlyShowActiveDocs is IsAllVersions(), so it is true only for
        /// the All Versions filter. Case sensitivity is read from the profile and then overwritten,
        /// so the export always receives false.
        /// </summary>
        private void documentsToDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GetSearchPresenter().BuildSearchCriteria(null))
                return;

            bool onlyShowActiveDocs = IsAllVersions();
            bool caseSensitive = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Case_Sensitive_On_Search);
            caseSensitive = false;
            FormManager.Open_FormExportDocumentsToDisk(_criterias, onlyShowActiveDocs, caseSensitive);
        }
        
        /// <summary>
        /// Exports to CSV from the presenter's current AdvSearchMaker, without rebuilding criteria
        /// from the rows.
        /// </summary>
        private void toCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AdvSearchMaker advSearch = GetSearchPresenter().GetAdvSearch();
            FormManager.OpenFrmExportToCsv(advSearch);
        }

        /// <summary>
        /// Both menu items share this handler, and either click toggles the pair, whichever item
        /// was clicked. The new mode is stored in _settings and pushed to every existing row.
        /// </summary>
        private void searchTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.searchStartsWithToolStripMenuItem.Checked = !this.searchStartsWithToolStripMenuItem.Checked;
            this.searchAnywhereToolStripMenuItem.Checked = !this.searchAnywhereToolStripMenuItem.Checked;
            this._settings.IsStartsWith = this.searchStartsWithToolStripMenuItem.Checked;
            UpdateIndexToolLinesSettings();
        }

        /// <summary>
        /// Walks the rows from last to first by index and hands each the same settings object.
        /// </summary>
        private void UpdateIndexToolLinesSettings()
        {
            for (int x = pnlSearchCriteria.Controls.Count; x > 0; x--)
            {
                var ctrl = (UcSearchCriteria)pnlSearchCriteria.Controls[x - 1];
                ctrl.UpdateSettings(this._settings);
            }
        }

        public void UpdateStatusStripInfo()
        {
            ucDocListView.UpdateStatusStripInfo();
        }

        internal ListView GetListView()
        {
            return this.ucDocListView.lvDoc;
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base class dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The Anywhere panel is docked at the top, the toolbar sits below
        /// it, the criteria panel fills the rest of the upper split, and the document list takes
        /// the lower split. The search split button starts disabled until a criteria row is added.
        /// docTypeFilter's items are the three filter constants in the order the constructor's
        /// SelectedIndex 0 relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSearchView));
            this.contextMenuStripDocumentView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fileVersionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlSearchCriteria = new System.Windows.Forms.Panel();
            this.toolStrip1 = new ToolStripEx();
            this.toolStripBtnSearch = new System.Windows.Forms.ToolStripSplitButton();
            this.btnToolStripSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.btnToolStripSearchExport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnToolStripSearchExportToCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.btnToolStripSearchExportToDisk = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripSearchAddCriteria = new System.Windows.Forms.ToolStripSplitButton();
            this.aNDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nOTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripSearchClearCriteria = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripSearchSavedSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripCommonItemFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripSearchCaseSensitive = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSearchType = new System.Windows.Forms.ToolStripDropDownButton();
            this.searchStartsWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchAnywhereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.docTypeFilter = new System.Windows.Forms.ToolStripComboBox();
            this.pnlSearchAnywhere = new System.Windows.Forms.Panel();
            this.toolStripCmbSearchAnywhere = new System.Windows.Forms.ComboBox();
            this.btnToolStripSearchAnywhere = new System.Windows.Forms.Button();
            this.ucDocListView = new UcDocListView();
            this.contextMenuStripDocumentView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlSearchAnywhere.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripDocumentView
            // 
            this.contextMenuStripDocumentView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.toolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.fileVersionsToolStripMenuItem,
            this.updateFileToolStripMenuItem,
            this.saveFileOutToolStripMenuItem,
            this.permissionsToolStripMenuItem,
            this.fileHistoryToolStripMenuItem,
            this.sendToToolStripMenuItem,
            this.changePropertyToolStripMenuItem});
            this.contextMenuStripDocumentView.Name = "contextMenuStrip1";
            this.contextMenuStripDocumentView.ShowImageMargin = false;
            this.contextMenuStripDocumentView.Size = new System.Drawing.Size(152, 280);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.openToolStripMenuItem.Text = "Open";
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(148, 6);
            // 
            // fileVersionsToolStripMenuItem
            // 
            this.fileVersionsToolStripMenuItem.Name = "fileVersionsToolStripMenuItem";
            this.fileVersionsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.fileVersionsToolStripMenuItem.Text = "Document Versions";
            // 
            // updateFileToolStripMenuItem
            // 
            this.updateFileToolStripMenuItem.Name = "updateFileToolStripMenuItem";
            this.updateFileToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.updateFileToolStripMenuItem.Text = "Update File";
            // 
            // saveFileOutToolStripMenuItem
            // 
            this.saveFileOutToolStripMenuItem.Name = "saveFileOutToolStripMenuItem";
            this.saveFileOutToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.saveFileOutToolStripMenuItem.Text = "Save File Out";
            // 
            // permissionsToolStripMenuItem
            // 
            this.permissionsToolStripMenuItem.Name = "permissionsToolStripMenuItem";
            this.permissionsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.permissionsToolStripMenuItem.Text = "Permissions";
            // 
            // fileHistoryToolStripMenuItem
            // 
            this.fileHistoryToolStripMenuItem.Name = "fileHistoryToolStripMenuItem";
            this.fileHistoryToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.fileHistoryToolStripMenuItem.Text = "History";
            // 
            // sendToToolStripMenuItem
            // 
            this.sendToToolStripMenuItem.Name = "sendToToolStripMenuItem";
            this.sendToToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.sendToToolStripMenuItem.Text = "Send To";
            // 
            // changePropertyToolStripMenuItem
            // 
            this.changePropertyToolStripMenuItem.Name = "changePropertyToolStripMenuItem";
            this.changePropertyToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.changePropertyToolStripMenuItem.Text = "Change Property";
            // 
            // contextMenuColumns
            // 
            this.contextMenuColumns.Name = "contextMenuColumns";
            this.contextMenuColumns.Size = new System.Drawing.Size(61, 4);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.splitContainer1.Panel1.Controls.Add(this.pnlSearchCriteria);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.pnlSearchAnywhere);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ucDocListView);
            this.splitContainer1.Size = new System.Drawing.Size(760, 549);
            this.splitContainer1.SplitterDistance = 133;
            this.splitContainer1.TabIndex = 6;
            // 
            // pnlSearchCriteria
            // 
            this.pnlSearchCriteria.AutoScroll = true;
            this.pnlSearchCriteria.BackColor = System.Drawing.Color.White;
            this.pnlSearchCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchCriteria.Location = new System.Drawing.Point(0, 50);
            this.pnlSearchCriteria.Name = "pnlSearchCriteria";
            this.pnlSearchCriteria.Size = new System.Drawing.Size(760, 83);
            this.pnlSearchCriteria.TabIndex = 10;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowItemReorder = true;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnSearch,
            this.toolStripSeparator3,
            this.btnToolStripSearchAddCriteria,
            this.toolStripSeparator,
            this.btnToolStripSearchClearCriteria,
            this.toolStripSeparator4,
            this.btnToolStripSearchSavedSearch,
            this.toolStripSeparator5,
            this.btnToolStripCommonItemFilter,
            this.toolStripSeparator7,
            this.btnToolStripSearchCaseSensitive,
            this.toolStripSeparator6,
            this.btnSearchType,
            this.docTypeFilter});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.SuppressHighlighting = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnSearch
            // 
            this.toolStripBtnSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolStripSearch,
            this.btnToolStripSearchExport});
            this.toolStripBtnSearch.Enabled = false;
            this.toolStripBtnSearch.ForeColor = System.Drawing.Color.Black;
            this.toolStripBtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSearch.Image")));
            this.toolStripBtnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripBtnSearch.Name = "toolStripBtnSearch";
            this.toolStripBtnSearch.Size = new System.Drawing.Size(130, 22);
            this.toolStripBtnSearch.Text = "Search Advanced";
            this.toolStripBtnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripBtnSearch.ToolTipText = "Search with criteria";
            // 
            // btnToolStripSearch
            // 
            this.btnToolStripSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearch.Image")));
            this.btnToolStripSearch.Name = "btnToolStripSearch";
            this.btnToolStripSearch.Size = new System.Drawing.Size(148, 22);
            this.btnToolStripSearch.Text = "Search criteria";
            this.btnToolStripSearch.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // btnToolStripSearchExport
            // 
            this.btnToolStripSearchExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolStripSearchExportToCsv,
            this.btnToolStripSearchExportToDisk});
            this.btnToolStripSearchExport.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchExport.Image")));
            this.btnToolStripSearchExport.Name = "btnToolStripSearchExport";
            this.btnToolStripSearchExport.Size = new System.Drawing.Size(148, 22);
            this.btnToolStripSearchExport.Text = "Export results";
            // 
            // btnToolStripSearchExportToCsv
            // 
            this.btnToolStripSearchExportToCsv.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchExportToCsv.Image")));
            this.btnToolStripSearchExportToCsv.Name = "btnToolStripSearchExportToCsv";
            this.btnToolStripSearchExportToCsv.Size = new System.Drawing.Size(109, 22);
            this.btnToolStripSearchExportToCsv.Text = "to csv";
            this.btnToolStripSearchExportToCsv.Click += new System.EventHandler(this.toCSVToolStripMenuItem_Click);
            // 
            // btnToolStripSearchExportToDisk
            // 
            this.btnToolStripSearchExportToDisk.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchExportToDisk.Image")));
            this.btnToolStripSearchExportToDisk.Name = "btnToolStripSearchExportToDisk";
            this.btnToolStripSearchExportToDisk.Size = new System.Drawing.Size(109, 22);
            this.btnToolStripSearchExportToDisk.Text = "to disk";
            this.btnToolStripSearchExportToDisk.Click += new System.EventHandler(this.documentsToDiskToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripSearchAddCriteria
            // 
            this.btnToolStripSearchAddCriteria.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripSearchAddCriteria.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aNDToolStripMenuItem,
            this.oRToolStripMenuItem,
            this.nOTToolStripMenuItem});
            this.btnToolStripSearchAddCriteria.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchAddCriteria.Image")));
            this.btnToolStripSearchAddCriteria.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripSearchAddCriteria.Name = "btnToolStripSearchAddCriteria";
            this.btnToolStripSearchAddCriteria.Size = new System.Drawing.Size(32, 22);
            this.btnToolStripSearchAddCriteria.Text = "Add search criteria";
            // 
            // aNDToolStripMenuItem
            // 
            this.aNDToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aNDToolStripMenuItem.Image")));
            this.aNDToolStripMenuItem.Name = "aNDToolStripMenuItem";
            this.aNDToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.aNDToolStripMenuItem.Text = "AND";
            this.aNDToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // oRToolStripMenuItem
            // 
            this.oRToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("oRToolStripMenuItem.Image")));
            this.oRToolStripMenuItem.Name = "oRToolStripMenuItem";
            this.oRToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.oRToolStripMenuItem.Text = "OR";
            this.oRToolStripMenuItem.Click += new System.EventHandler(this.oRToolStripMenuItem_Click);
            // 
            // nOTToolStripMenuItem
            // 
            this.nOTToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nOTToolStripMenuItem.Image")));
            this.nOTToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.nOTToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.nOTToolStripMenuItem.Name = "nOTToolStripMenuItem";
            this.nOTToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.nOTToolStripMenuItem.Text = "NOT";
            this.nOTToolStripMenuItem.Click += new System.EventHandler(this.nOTToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripSearchClearCriteria
            // 
            this.btnToolStripSearchClearCriteria.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripSearchClearCriteria.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnToolStripSearchClearCriteria.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchClearCriteria.Image")));
            this.btnToolStripSearchClearCriteria.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolStripSearchClearCriteria.Name = "btnToolStripSearchClearCriteria";
            this.btnToolStripSearchClearCriteria.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripSearchClearCriteria.Text = "Clear";
            this.btnToolStripSearchClearCriteria.ToolTipText = "Clear search";
            this.btnToolStripSearchClearCriteria.Click += new System.EventHandler(this.toolStripLabel5_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripSearchSavedSearch
            // 
            this.btnToolStripSearchSavedSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripSearchSavedSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnToolStripSearchSavedSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchSavedSearch.Image")));
            this.btnToolStripSearchSavedSearch.Name = "btnToolStripSearchSavedSearch";
            this.btnToolStripSearchSavedSearch.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripSearchSavedSearch.Text = "Save search";
            this.btnToolStripSearchSavedSearch.ToolTipText = "Save search";
            this.btnToolStripSearchSavedSearch.Click += new System.EventHandler(this.toolStripLabel3_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator5.Visible = false;
            // 
            // btnToolStripCommonItemFilter
            // 
            this.btnToolStripCommonItemFilter.Checked = true;
            this.btnToolStripCommonItemFilter.CheckOnClick = true;
            this.btnToolStripCommonItemFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnToolStripCommonItemFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripCommonItemFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripCommonItemFilter.Image")));
            this.btnToolStripCommonItemFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripCommonItemFilter.Name = "btnToolStripCommonItemFilter";
            this.btnToolStripCommonItemFilter.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripCommonItemFilter.Text = "toolStripButton3";
            this.btnToolStripCommonItemFilter.ToolTipText = "Filter out properties which have no documents";
            this.btnToolStripCommonItemFilter.Visible = false;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripSearchCaseSensitive
            // 
            this.btnToolStripSearchCaseSensitive.CheckOnClick = true;
            this.btnToolStripSearchCaseSensitive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripSearchCaseSensitive.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchCaseSensitive.Image")));
            this.btnToolStripSearchCaseSensitive.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnToolStripSearchCaseSensitive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripSearchCaseSensitive.Name = "btnToolStripSearchCaseSensitive";
            this.btnToolStripSearchCaseSensitive.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripSearchCaseSensitive.Text = "toolStripButton4";
            this.btnToolStripSearchCaseSensitive.ToolTipText = "Case sensitive search";
            this.btnToolStripSearchCaseSensitive.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator6.Visible = false;
            // 
            // btnSearchType
            // 
            this.btnSearchType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearchType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchStartsWithToolStripMenuItem,
            this.searchAnywhereToolStripMenuItem});
            this.btnSearchType.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchType.Image")));
            this.btnSearchType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchType.Name = "btnSearchType";
            this.btnSearchType.Size = new System.Drawing.Size(29, 22);
            this.btnSearchType.Text = "Type of search when using advanced search";
            this.btnSearchType.ToolTipText = "Type of search when using advanced search";
            // 
            // searchStartsWithToolStripMenuItem
            // 
            this.searchStartsWithToolStripMenuItem.Name = "searchStartsWithToolStripMenuItem";
            this.searchStartsWithToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.searchStartsWithToolStripMenuItem.Text = "Filter by starting text";
            this.searchStartsWithToolStripMenuItem.ToolTipText = "Filter by starting text";
            this.searchStartsWithToolStripMenuItem.Click += new System.EventHandler(this.searchTypeToolStripMenuItem_Click);
            // 
            // searchAnywhereToolStripMenuItem
            // 
            this.searchAnywhereToolStripMenuItem.Name = "searchAnywhereToolStripMenuItem";
            this.searchAnywhereToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.searchAnywhereToolStripMenuItem.Text = "Filter anywhere";
            this.searchAnywhereToolStripMenuItem.ToolTipText = "Filter anywhere";
            this.searchAnywhereToolStripMenuItem.Click += new System.EventHandler(this.searchTypeToolStripMenuItem_Click);
            // 
            // docTypeFilter
            // 
            this.docTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.docTypeFilter.DropDownWidth = 50;
            this.docTypeFilter.Items.AddRange(new object[] {
            TOP_VERSION_FILTER_TEXT,
            ALL_VERSIONS_FILTER_TEXT,
            DELETED_FILTER_TEXT});
            this.docTypeFilter.Name = "docTypeFilter";
            this.docTypeFilter.Size = new System.Drawing.Size(90, 25);
            // 
            // pnlSearchAnywhere
            // 
            this.pnlSearchAnywhere.BackColor = System.Drawing.Color.Snow;
            this.pnlSearchAnywhere.Controls.Add(this.toolStripCmbSearchAnywhere);
            this.pnlSearchAnywhere.Controls.Add(this.btnToolStripSearchAnywhere);
            this.pnlSearchAnywhere.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchAnywhere.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchAnywhere.Name = "pnlSearchAnywhere";
            this.pnlSearchAnywhere.Size = new System.Drawing.Size(760, 25);
            this.pnlSearchAnywhere.TabIndex = 11;
            // 
            // toolStripCmbSearchAnywhere
            // 
            this.toolStripCmbSearchAnywhere.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripCmbSearchAnywhere.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic);
            this.toolStripCmbSearchAnywhere.FormattingEnabled = true;
            this.toolStripCmbSearchAnywhere.Location = new System.Drawing.Point(125, 0);
            this.toolStripCmbSearchAnywhere.Name = "toolStripCmbSearchAnywhere";
            this.toolStripCmbSearchAnywhere.Size = new System.Drawing.Size(635, 23);
            this.toolStripCmbSearchAnywhere.TabIndex = 1;
            this.toolStripCmbSearchAnywhere.Click += new System.EventHandler(this.toolStripComboBox1_Click);
            this.toolStripCmbSearchAnywhere.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBox1_KeyDown);
            // 
            // btnToolStripSearchAnywhere
            // 
            this.btnToolStripSearchAnywhere.BackColor = System.Drawing.Color.Transparent;
            this.btnToolStripSearchAnywhere.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnToolStripSearchAnywhere.FlatAppearance.BorderSize = 0;
            this.btnToolStripSearchAnywhere.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolStripSearchAnywhere.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSearchAnywhere.Image")));
            this.btnToolStripSearchAnywhere.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnToolStripSearchAnywhere.Location = new System.Drawing.Point(0, 0);
            this.btnToolStripSearchAnywhere.Name = "btnToolStripSearchAnywhere";
            this.btnToolStripSearchAnywhere.Size = new System.Drawing.Size(125, 25);
            this.btnToolStripSearchAnywhere.TabIndex = 0;
            this.btnToolStripSearchAnywhere.Text = "Search Anywhere";
            this.btnToolStripSearchAnywhere.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnToolStripSearchAnywhere.UseVisualStyleBackColor = false;
            this.btnToolStripSearchAnywhere.Click += new System.EventHandler(this.SearchAnywhere_Click);
            // 
            // ucDocListView
            // 
            this.ucDocListView.BackColor = System.Drawing.Color.White;
            this.ucDocListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocListView.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ucDocListView.IsSelectAll = false;
            this.ucDocListView.Location = new System.Drawing.Point(0, 0);
            this.ucDocListView.Name = "ucDocListView";
            this.ucDocListView.Size = new System.Drawing.Size(760, 412);
            this.ucDocListView.TabIndex = 9;
            this.ucDocListView.Event_listViewDocument_MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.userControl_DocumentView1_Event_listViewDocument_MouseDoubleClick);
            this.ucDocListView.Event_Refresh_Document_View += new System.EventHandler(this.ucDocumentView_Event_Refresh_Document_View);
            this.ucDocListView.Event_Set_ContextView_Buttons += new System.EventHandler(this.ucDocumentView_Event_Set_ContextView_Buttons);
            this.ucDocListView.Event_Refresh_Document_View_Items += new UcDocListView.MyEventHandler(this.ucDocumentView_Event_Refresh_Document_View_Items);
            this.ucDocListView.Event_Full_Refresh_Document_View_Items += new UcDocListView.MyEventHandler(this.ucDocumentView_Event_Full_Refresh_Document_View_Items);
            this.ucDocListView.Event_Save_Column_Ordering += new UcDocListView.EventHandlerSaveColumnOrdering(this.ucDocumentView_Event_Save_Column_Ordering);
            this.ucDocListView.Event_Save_Column_Sorting += new UcDocListView.EventHandlerSaveColumnSorting(this.ucDocumentView_Event_Save_Column_Sorting);
            this.ucDocListView.Load += new System.EventHandler(this.ucDocumentView_Load);
            // 
            // UcSearchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UcSearchView";
            this.Size = new System.Drawing.Size(760, 549);
            this.Load += new System.EventHandler(this.FormDockContentSearch_Load);
            this.contextMenuStripDocumentView.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlSearchAnywhere.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ToolStripEx toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Holds the criteria rows. The newest row is at index 0 and the topmost row is at the last
        /// index.
        /// </summary>
        protected internal System.Windows.Forms.Panel pnlSearchCriteria;
        private System.Windows.Forms.ToolStripButton btnToolStripSearchClearCriteria;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDocumentView;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem permissionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileVersionsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuColumns;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveFileOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSplitButton btnToolStripSearchAddCriteria;
        private System.Windows.Forms.ToolStripMenuItem aNDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nOTToolStripMenuItem;
        /// <summary>
        /// Internal so code outside this class can enable or disable the advanced search button
        /// along with the rows.
        /// </summary>
        internal System.Windows.Forms.ToolStripSplitButton toolStripBtnSearch;
        internal System.Windows.Forms.ToolStripMenuItem btnToolStripSearch;
        private System.Windows.Forms.ToolStripMenuItem btnToolStripSearchExport;
        private System.Windows.Forms.ToolStripMenuItem btnToolStripSearchExportToCsv;
        private System.Windows.Forms.ToolStripMenuItem btnToolStripSearchExportToDisk;
        private System.Windows.Forms.ToolStripButton btnToolStripCommonItemFilter;
        private System.Windows.Forms.ToolStripButton btnToolStripSearchCaseSensitive;
        /// <summary>
        /// The paged document list. Its own context menu is the one ChangeNewMenuVisibility and the
        /// context handler edit, not the contextMenuStripDocumentView field of this class.
        /// </summary>
        internal UcDocListView ucDocListView;
        private System.Windows.Forms.Panel pnlSearchAnywhere;
        private System.Windows.Forms.ComboBox toolStripCmbSearchAnywhere;
        private System.Windows.Forms.Button btnToolStripSearchAnywhere;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnToolStripSearchSavedSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem changePropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton btnSearchType;
        private System.Windows.Forms.ToolStripMenuItem searchStartsWithToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchAnywhereToolStripMenuItem;
        /// <summary>
        /// A drop-down list, so its Text is always one of the three filter constants or empty.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox docTypeFilter;

        /// <summary>
        /// Which search ReloadCache repeats. None makes cache requests fetch nothing, and the field
        /// starts at None.
        /// </summary>
        public enum Search_Type_Enum
        {
            None = 0,
            Anywhere = 1,
            Advanced = 2
        }
    }
}
