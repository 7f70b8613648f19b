/*
 * Base presenter for notification grids, where derived classes supply how the grid is set up and
 * how it is refreshed. InitalizeControl and ReInitalizeControl both run setup before refresh,
 * while RefreshControl only refreshes. Every grid operation reaches the grid by casting the view
 * to UcNotificationsGridBase. LoadGridList clears the grid, adds one row per notification and then
 * clears the selection. ArrangeColumnOrder moves columns to the requested order by their enum
 * position.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases
{
    abstract class NotificationsPresenterBase : MeltaRex.Desktop.Ui.Base.MeltaRexAbstractPresenter
    {
        /// <summary>
        /// Each member's numeric value is used as an index into the grid's columns in their created
        /// order, so the member order must match the order in which the columns are created.
        /// </summary>
        public enum NotificationColumns
        {
            SentOn,
            Sender,
            Message,
            Read,
            Opened,
            Attachement,
            RecievedOn
        }

        #region abstract member definitions
        /// <summary>
        /// Derived classes fill the grid here; on initialization this runs only after
        /// IntializeGrid.
        /// </summary>
        internal abstract void RefreshGrid();

        internal abstract void IntializeGrid();
        #endregion

        public override void InitalizeControl()
        {
            IntializeGrid();
            RefreshGrid();
        }

        public override void RefreshControl()
        {
            RefreshGrid();
        }

        public override void ReInitalizeControl()
        {
            IntializeGrid();
            RefreshGrid();
        }

       

        /// <summary>
        /// Each column is looked up by its enum value, removed, and then inserted again at the
        /// next position in the requested order.
        /// </summary>
        public void ArrangeColumnOrder(List<NotificationColumns> columns)
        {
            MeltaRex.Desktop.Ui.Base.MyDataGridView dataGrid = ((UcNotificationsGridBase)this.View).grid;
            int added = 0;
            // The columns are looked up in their created order, which moving them would change.
            var createdColumns = new DataGridViewColumn[dataGrid.Columns.Count];
            dataGrid.Columns.CopyTo(createdColumns, 0);
            // Example: for [Message, SentOn], Message (created index 2) moves to position 0, then
            // SentOn moves to position 1; unlisted columns keep their relative order after them.
            for (int i = 0; i < columns.Count; ++i)
            {
                // This assumes the grid has at least as many columns as the enum has members.
                DataGridViewColumn col = createdColumns[(int)columns[added]];
                dataGrid.Columns.Remove(col);
                dataGrid.Columns.Insert(added++, col);
            }
        }


        internal void DeleteRow()
        {
            MeltaRex.Desktop.Ui.Base.MyDataGridView dataGrid = ((UcNotificationsGridBase)this.View).grid;

            NotificationService notificationService = new NotificationService();

            foreach (DataGridViewRow row in dataGrid.SelectedRows)
            {
            }
        }

        internal void SaveRowChanges(MeltaRex.Desktop.Ui.Base.MyDataGridView dataGridSavedSearch, DataGridViewCellEventArgs e)
        {
        }

        internal void OpenRow(MeltaRex.Desktop.Ui.Base.MyDataGridView dataGridSavedSearch)
        {
            MeltaRex.Desktop.Ui.Base.MyDataGridView dataGrid = ((UcNotificationsGridBase)this.View).grid;
        }


        internal void LoadGridList(TList<Notification> notifications)
        {
			((UcNotificationsGridBase)this.View).ClearGrid();

            // Rows are added in the list's order.
            foreach (Notification notification in notifications)
                ((UcNotificationsGridBase)this.View).AddRow(notification);

		    ((UcNotificationsGridBase)this.View).ClearSelection();
        }


    }
}
