/*
 * Grid logic shared by the saved-view tabs: rows carry their SavedView entity in Tag, which every
 * operation reads back to call SavedViewService. Reordering, deleting and editing write through
 * the service and then ask the view and menu layout to refresh, so the grid reflects stored data
 * rather than being edited in place. LoadGridList is the one place that fills the grid and sets
 * those tags.
 */
using System.Windows.Forms;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.NetTiers.Services;
using Convert = System.Convert;

namespace MeltaRex.Desktop.Ui.Views.SavedViews.SavedViewTabs
{
    public class SavedViewsDataGridManagementPresenter : DataGridManagementAbstractPresenter
    {

        /// <summary>
        /// Swaps the stored order of the selected view with the row below, then reselects that
        /// lower position; for example, with row 2 of 5 selected, rows 2 and 3 swap and row 3 is
        /// selected.
        /// </summary>
        public override void MoveRowDown(MyDataGridView grid)
        {
            if (grid.SelectedRows.Count != 1) return;
            int selectedItemIndex = grid.SelectedRows[0].Index;

            // The last row has nothing below it, so it is left where it is.
            if (selectedItemIndex >= grid.Rows.Count - 1) return;
            SavedView currSavedView = (SavedView)grid.Rows[selectedItemIndex].Tag;
            SavedView prevSavedView = (SavedView)grid.Rows[selectedItemIndex + 1].Tag;

            SavedViewService logic = new SavedViewService();
            logic.SwapOrderingOfSavedViews(prevSavedView, currSavedView);

            View.RefreshControls();

            // This relies on RefreshControls having redrawn the rows in the swapped order, so the
            // moved view now sits one row lower.
            grid.Rows[selectedItemIndex + 1].Selected = true;
        }

        /// <summary>
        /// Unlike the move operations, this accepts any number of selected rows and deletes each
        /// one's SavedView.
        /// </summary>
        public override void DeleteRow(MyDataGridView grid)
        {
            if (grid.SelectedRows.Count == 0) return;

            foreach (DataGridViewRow dataGridViewRow in grid.SelectedRows)
            {
                SavedView reportGeneration = (SavedView)dataGridViewRow.Tag;

                SavedViewService logic = new SavedViewService();
                logic.DeleteSavedView(reportGeneration);
            }

            // The menu layout is refreshed as well, so the removed views no longer appear there.
            View.RefreshControls();
            FormManager.RefreshUiMenuLayout();
        }

        /// <summary>
        /// Mirror of MoveRowDown: row 0 cannot move up, and otherwise the selection follows the
        /// view to index minus one.
        /// </summary>
        public override void MoveRowUp(MyDataGridView dataGridSavedSavedView)
        {
            if (dataGridSavedSavedView.SelectedRows.Count != 1) return;
            int selectedItemIndex = dataGridSavedSavedView.SelectedRows[0].Index;
            if (selectedItemIndex == 0) return;

            SavedView currSavedView = (SavedView)dataGridSavedSavedView.Rows[selectedItemIndex].Tag;
            SavedView prevSavedView = (SavedView)dataGridSavedSavedView.Rows[selectedItemIndex - 1].Tag;

            SavedViewService logic = new SavedViewService();
            logic.SwapOrderingOfSavedViews(currSavedView, prevSavedView);

            View.RefreshControls();

            dataGridSavedSavedView.Rows[selectedItemIndex - 1].Selected = true;
        }
        /// <summary>
        /// Writes back the cell edit for the given row: column 0 maps to DisplayName and column 1
        /// to IsShared, while edits in any other column still save the entity unchanged.
        /// </summary>
        public override void SaveRowChanges(MyDataGridView dataGridSavedSavedView, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, which has no SavedView tag.
            if (e.RowIndex < 0) return;

            SavedViewService service = new SavedViewService();

            SavedView objectChanged = (SavedView)dataGridSavedSavedView.Rows[e.RowIndex].Tag;

            if (e.ColumnIndex == dataGridSavedSavedView.Columns[0].Index)
            {
                string value = ((DataGridViewTextBoxCell)dataGridSavedSavedView.Rows[e.RowIndex].Cells[0])
                    .Value.ToString();

                objectChanged.DisplayName = value;
            }
            else if (e.ColumnIndex == dataGridSavedSavedView.Columns[1].Index)
            {
                // Convert.ToBoolean turns a null checkbox value into false.
                var value = Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridSavedSavedView.Rows[e.RowIndex].Cells[1])
                    .Value);

                objectChanged.IsShared = value;
            }
            service.UpdateSavedView(objectChanged);

            FormManager.RefreshUiMenuLayout();
        }

        /// <summary>
        /// Only a single selected row is opened, by passing its view's Id to the dock panel.
        /// </summary>
        public override void OpenRow(MyDataGridView dataGridSavedSavedView)
        {
            if (dataGridSavedSavedView.SelectedRows.Count != 1) return;
            SavedView currSavedView = (SavedView)dataGridSavedSavedView.SelectedRows[0].Tag;

            Main.DockPanelUtility.LoadSavedView(currSavedView.Id);
        }

        /// <summary>
        /// Rebuilds the grid from the list; the value order must match the columns: name, shared
        /// flag, creator login name, creation time.
        /// </summary>
        public void LoadGridList(MyDataGridView grid, TList<SavedView> list)
        {
            grid.Rows.Clear();
            foreach (SavedView savedViewEntity in list)
            {
                DataGridViewRow row = new DataGridViewRow();

                int index = grid.Rows.Add(row);

                grid.Rows[index].SetValues(new object[] 
                                               {                                                                                                   
                                                   savedViewEntity.DisplayName,
                                                   savedViewEntity.IsShared,
                                                   savedViewEntity.UserIdCreatorSource.UserLoginName,
                                                   savedViewEntity.CreatedOn,
                                               });

                // The entity stored here is what the move, delete, save and open methods cast back
                // from Tag.
                grid.Rows[index].Tag = savedViewEntity;
            }
            // Adding rows can leave one selected, so the selection is cleared.
            grid.ClearSelection();
        }

        public void HideMySavedViewToolBarControls()
        {
            View.HideToolBarControls();
        }
    }
}
