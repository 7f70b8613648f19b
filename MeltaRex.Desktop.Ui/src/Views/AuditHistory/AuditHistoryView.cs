/*
 * Lets a user filter the audit log by entity type, entity id, user, operation type and a date
 * range, and shows the matching rows page by page in a virtual list view. Each filter is turned on
 * by its checkbox, whose handler enables the matching input, and only ticked filters reach the
 * query. The search button and the list view's cache events all go through
 * ResetCacheAndPopulateRange, which reads the filter controls, asks the user-log view service for
 * one page plus the total count, and loads that page into the list view's cache. ReloadCacheRow
 * refetches a single row by its log id when the list view asks for it. Columns are created on
 * Load, and searches sort by looking up a column by index, so Load must run before any search.
 */
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.Enums;
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.Exceptions;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Domain.UserInfo;
using UserInfo = MeltaRex.Domain.UserInfo.UserInfo;

namespace MeltaRex.Desktop.Ui.Views.AuditHistory
{
    public partial class AuditHistoryView : MeltaRexDockableView 
    {
        #region Constructors
        /// <summary>
        /// Fills the filter drop-downs, sets up the date pickers and wires the virtual list view's
        /// events. The entity and operation combos hold enum descriptions in list order, and the
        /// code below turns a SelectedIndex into an enum value by adding one.
        /// </summary>
        public AuditHistoryView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);

            BLUserManager userManager = new BLUserManager(DesktopContextBase.CurrentSession);

            //Load entity types
            List<string> lstEnums = Helper.ConvertEnumToDescriptionAtrributeArray(typeof(UserLogObjectTypeEnumList));
            lstEnums.RemoveAll(val => val == "Document Legacy Id"); // Easier to remove than write an Enum parser
            this.cmbEntityType.DataSource = lstEnums;

            //Load entity operation types
            List<string> lstEnums2 = Helper.ConvertEnumToDescriptionAtrributeArray(typeof(UserLogOperationTypeEnumList));
            this.cmbEntityOperationType.DataSource = lstEnums2;

            //Load users
            List<UserInfo> lstUserInfo = userManager.Select_User_Info_List(UserInfo.IsActive_Enum.ALL);
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them as
            // soon as the list is attached.
            this.cmbUserName.DisplayMember = "User_Login_Name";
            this.cmbUserName.ValueMember = "User_ID";
            this.cmbUserName.DataSource = lstUserInfo;

            //Init datetime pickers
            this.dtpStartDate.Format = DateTimePickerFormat.Custom;
            // Replaces the designer's fixed date format with the session's date-time format so
            // both pickers show dates the way the session expects.
            this.dtpStartDate.CustomFormat = DesktopContextBase.CurrentSession.DateTime_Format;
            this.dtpStartDate.Value = DateTime.Now;
            this.dtpEndDate.Format = DateTimePickerFormat.Custom;
            this.dtpEndDate.CustomFormat = DesktopContextBase.CurrentSession.DateTime_Format;
            this.dtpEndDate.Value = DateTime.Now;

            // The designer turns OwnerDraw on, so items are only drawn through this handler.
            this.listViewLogs.DrawItem += ListViewLogs_DrawItem;

            // Set virtual mode for lv log
            this.listViewLogs.VirtualMode = true;
            // These are the list view's requests to refetch one row, to reset and reload a range,
            // and to fill a range into its cache; each handler unpacks its event args and calls a
            // method below.
            this.listViewLogs.ReloadCacheRowEvent += new EventHandler(listViewLogs_ReloadCacheRow);
            this.listViewLogs.ResetCacheAndPopulateRangeEvent += new EventHandler(listViewLogs_ResetCacheAndPopulateRange);
            this.listViewLogs.CacheItems += new EventHandler(listViewLogs_CacheItems);
        }

        private void ListViewLogs_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true; //Do the default draw
        }


        #endregion

        #region Events
        /// <summary>
        /// Each checkbox handler keeps its input enabled exactly while the box is ticked; the query
        /// itself reads only the checkbox state.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpStartDate.Enabled = this.chkStartDate.Checked;
        }

        private void chkEntityType_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbEntityType.Enabled = this.chkEntityType.Checked;
        }

        private void chkEntityID_CheckedChanged(object sender, EventArgs e)
        {
            this.txtEntityID.Enabled = this.chkEntityID.Checked;
        }

        private void chkUserName_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbUserName.Enabled = this.chkUserName.Checked;
        }

        private void chkOperationType_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbEntityOperationType.Enabled = this.chkOperationType.Checked;
        }

        private void chkEndDate_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpEndDate.Enabled = this.chkEndDate.Checked;
        }

        private void Form_DockContent_AuditHistory_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a new search over rows 0 to 200, sorted ascending on column index 1, the second
        /// column added on Load. The finally block closes the loading dialog even if the query
        /// throws.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Managers.LoadingDialog.UiProgressBar loadingDialog = new Managers.LoadingDialog.UiProgressBar();
            loadingDialog.ShowLoadingDialog("Searching history...");

            try
            {
                // Populate the range for initial search
                ResetCacheAndPopulateRange(0, 200, 1, "ASC", isNewSearch : true);
            }
            finally
            {
                loadingDialog.Close();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds the filter values, fetches one page and reloads the list view cache. The page
        /// length is endIndex minus startIndex, so 0 and 200 ask for 200 rows starting at row 0.
        /// isNewSearch is passed through to PopulateCache.
        /// </summary>
        public void ResetCacheAndPopulateRange(int startIndex, int endIndex, int sortColumnIndex, string sortOrder, bool isNewSearch)
        {
            #region Get column parameters
            // Adding one to SelectedIndex maps the first list entry, index 0, to enum value 1, the
            // second to 2, and so on.
            UserLogObjectTypeEnumList? entityType = (chkEntityType.Checked) ? (UserLogObjectTypeEnumList?)cmbEntityType.SelectedIndex + 1 : null;

            long? entityID = null;
            
            if (this.chkEntityID.Checked)
            {
                long entityIdVal;
                // If Entity Id is ticked but its text is not a whole number, such as "12a" or
                // empty, the method returns without querying, so the list and the count keep their
                // previous contents.
                if (long.TryParse(this.txtEntityID.Text, out entityIdVal))
                    entityID = entityIdVal;
                else
                    return; // entityId value not a long value
            }

            long? orgId = null;
            
            // A Statement filter is queried as PayStatement with the typed id moved to orgId; for
            // example Statement with id 42 sends PayStatement, entityID null and orgId 42.
            if (entityType == UserLogObjectTypeEnumList.Statement)
            {
                entityType = UserLogObjectTypeEnumList.PayStatement;
                orgId = entityID;
                entityID = null;
            }

            // Reads User_ID from the selected UserInfo, so a user must be selected when this box
            // is ticked.
            int? userID = (chkUserName.Checked) ? (int)((UserInfo)this.cmbUserName.SelectedItem).User_ID : (int?)null;
            UserLogOperationTypeEnumList? operationType = (chkOperationType.Checked) ? (UserLogOperationTypeEnumList?)this.cmbEntityOperationType.SelectedIndex + 1 : null;
            DateTime? startDate = (chkStartDate.Checked) ? this.dtpStartDate.Value : (DateTime?)null;
            DateTime? endDate = (chkEndDate.Checked) ? this.dtpEndDate.Value : (DateTime?)null;   
            #endregion

            string EntityId = null;
            int totalRecorCount = 0;

            //Pagine results - NetTiers manual
            int startRow = startIndex;
            int pageLength = (endIndex - startIndex);
            // The sort expression is the column's Name, a space, then the order, so a column named
            // X with "ASC" gives "X ASC".
            string sortExpression = this.listViewLogs.Columns[sortColumnIndex].Name.ToString() + " " + sortOrder.ToString();

            IoViewUserLogService userLogViewService = new IoViewUserLogService();
            // For an unticked entity type or operation type, ToString on the empty nullable gives
            // an empty string rather than null.
            VList<IoViewUserLog> userLogs = userLogViewService.GetIoViewUserLogWithPaging(
                sortExpression, startIndex, pageLength, userID,
                entityType.ToString(), entityID, orgId, operationType.ToString(), startDate, endDate, EntityId, out totalRecorCount);

            // The cache is reset to the full result count before this page is loaded, so the list
            // is sized for every matching row while holding only the fetched range.
            this.listViewLogs.ResetCache(totalRecorCount);
            this.lblNoOfItems.Text = "Log items: " + totalRecorCount;
            List<CacheObject> lviList = GetListViewItemList(userLogs);

            this.listViewLogs.PopulateCache(lviList, startIndex, isNewSearch: isNewSearch);
        }

        // ReloadCacheRow is called by ZendaRexVirtualListView when RetrieveVirtualItem event is hit in the view
        public void ReloadCacheRow(int index, int id) 
        {
            // Fetches the row whose Log_ID equals id inside a transaction, converts it and
            // replaces the cache entry at index. If no row has that id the list is empty and
            // lviList[0] throws.
            VList<IoViewUserLog> retrievedLogs = new VList<IoViewUserLog>();
            using (TransactionManager tm = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                tm.BeginTransaction();
                string sortExpression = IoViewUserLogColumn.LogId.ToString() + " ASC";
                retrievedLogs = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().IoViewUserLogProvider.Get(tm, string.Format("Log_ID = {0}", id), sortExpression);
                tm.Commit();
            }

            List<CacheObject> lviList = GetListViewItemList(retrievedLogs);
            this.listViewLogs.UpdateCacheItem(index, lviList[0]);
        }

        // Events from ZendaRexVirtualListView
        private void listViewLogs_CacheItems(object sender, EventArgs e)
        {
            // A cache fill passes isNewSearch false, while the reset handler below passes true;
            // each cast throws InvalidCastException if the event arrives with a different args
            // type.
            CacheItemsEventArgs args = (CacheItemsEventArgs)e;
            ResetCacheAndPopulateRange(args.StartCacheRange, args.EndCacheRange, args.SortedColumnIndex, args.SortOrder, false);
        }

        private void listViewLogs_ResetCacheAndPopulateRange(object sender, EventArgs e)
        {
            ResetCacheAndPopulateRangeEventArgs args = (ResetCacheAndPopulateRangeEventArgs)e;
            ResetCacheAndPopulateRange(args.StartCacheRange, args.EndCacheRange, args.SortedColumnIndex, args.SortOrder, true);
        }

        private void listViewLogs_ReloadCacheRow(object sender, EventArgs e)
        {
            ReloadCacheRowEventArgs args = (ReloadCacheRowEventArgs)e;
            this.ReloadCacheRow(args.ItemIndex, args.CacheId);
        }

        /// <summary>
        /// Inverse of the index-plus-one mapping: enum value 3 selects index 2. Ticking the
        /// checkbox fires its handler, which enables the combo.
        /// </summary>
        internal void SetEntityType(UserLogObjectTypeEnumList type)
        {
            this.cmbEntityType.SelectedIndex = (int)type - 1;
            this.chkEntityType.Checked = true;
        }

        /// <summary>
        /// Fills the id box and ticks its filter, so a later search filters on this id.
        /// </summary>
        internal void SetEntityId(long entityId)
        {
            this.txtEntityID.Text = entityId.ToString();
            this.chkEntityID.Checked = true;
        }

        /// <summary>
        /// The columns built here are the ones ResetCacheAndPopulateRange indexes into for its sort
        /// expression.
        /// </summary>
        private void Form_DockContent_AuditHistory_Load(object sender, EventArgs e)
        {
            // Add columns to view - using KeyValuePair for column order, (column name/column text)
            List<KeyValuePair<string, string>> lstColumnOrder = GetListViewColumns();
            listViewLogs.Initalize(lstColumnOrder);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Each pair is a column key and its header text. The order must match the order of the
        /// sub-items built in GetListViewItemList.
        /// </summary>
        private List<KeyValuePair<string, string>> GetListViewColumns()
        {
            return new List<KeyValuePair<string, string>>()
            { 
                new KeyValuePair<string, string>(IoViewUserLogColumn.LogId.ToString(), "Log Id"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.UserId.ToString(), "User Id"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.UserLoginName.ToString(), "User name"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.LogDateTime.ToString(), "Log DateTime"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.ObjectId.ToString(), "Object Id"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.ObjectType.ToString(), "Object Type"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.OperationType.ToString(), "Operation Type"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.ValueFrom.ToString(), "Value From"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.ValueTo.ToString(), "Value To"),
                new KeyValuePair<string, string>(IoViewUserLogColumn.Details.ToString(), "Details"),
            };
        }

        /// <summary>
        /// Turns each log row into a list item whose text is LogId and whose nine sub-items follow
        /// the column order, with null text shown as empty. The cache object's Id is the LogId, the
        /// value ReloadCacheRow looks rows up by.
        /// </summary>
        private List<CacheObject> GetListViewItemList(VList<IoViewUserLog> list)
        {
            List<CacheObject> lviList = new List<CacheObject>();

            foreach (IoViewUserLog log in list)
            {
                ListViewItem lvi = new ListViewItem(log.LogId.ToString());

                lvi.SubItems.Add(log.UserId.ToString() ?? string.Empty);
                lvi.SubItems.Add(log.UserLoginName ?? string.Empty);
                lvi.SubItems.Add(log.LogDateTime.ToString() ?? string.Empty);
                // A missing ObjectId is shown as an empty cell.
                lvi.SubItems.Add(log.ObjectId.HasValue ? log.ObjectId.ToString() : string.Empty);
                lvi.SubItems.Add(log.ObjectType ?? string.Empty);
                lvi.SubItems.Add(log.OperationType ?? string.Empty);
                lvi.SubItems.Add(log.ValueFrom ?? string.Empty);
                lvi.SubItems.Add(log.ValueTo ?? string.Empty);
                lvi.SubItems.Add(log.Details ?? string.Empty);

                CacheObject co = new CacheObject();
                co.Lvi = lvi;
                co.Id = log.LogId;

                lviList.Add(co);
            }

            return lviList;
        }
        #endregion
    }
}
