/*
 * Shows saved searches in a grid and turns grid actions into search-service calls. LoadGridList
 * fills the rows and stores each Search entity in its row's Tag. Every other method casts that Tag
 * back to find the record to reorder, delete, update or open. Reorders, deletes and edits go
 * through a new SearchService each time, and then the view or the form manager is asked to
 * refresh. The move and open actions do nothing unless exactly one row is selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs
{
    using Search = MeltaRex.NetTiers.Entities.Search;
    public class SavedSearchDataGridManagementPresenter : DataGridManagementAbstractPresenter
    {
        /// <summary>
        /// Clears and refills the grid with one row per search. The cell values follow the column
        /// order name, shared flag, creator login, creation time, so columns 0 and 1 match what
        /// SaveRowChanges reads back.
        /// </summary>
        internal void LoadGridList( MyDataGridView grid, TList<Search> list)
        {
            grid.Rows.Clear();
            foreach (Search search in list)
            {
                DataGridViewRow row = new DataGridViewRow();
                var rowIndex = grid.Rows.Add(row);
                grid.Rows[rowIndex].SetValues( new object[] { search.SearchDisplayName, search.IsShared, search.UserIdCreatorSource.UserLoginName, search.CreatedOn});
                // The Tag is the only link from a row back to its entity.
                grid.Rows[rowIndex].Tag = search;
            }
            // Leaves no row selected, so the single-selection checks in the move and open actions
            // do nothing until the user picks a row.
            grid.ClearSelection();
        }



        public override void MoveRowDown(MyDataGridView dataGridSavedSearch)
        {
            if (dataGridSavedSearch.SelectedRows.Count == 1)
            {
                var index = dataGridSavedSearch.SelectedRows[0].Index;
                // The last row cannot move further down: with 5 rows, index 4 is skipped.
                if( index < dataGridSavedSearch.Rows.Count-1)
                {
                    Search search = (Search)(dataGridSavedSearch.Rows[index].Tag);
                    Search search2 = (Search)(dataGridSavedSearch.Rows[index + 1].Tag);

                    SearchService service = new SearchService();
                    // The lower row's search goes first and the selected one second, while
                    // MoveRowUp passes the selected search first.
                    service.SwapOrderingOfSearches(search2, search);  
      

                    View.RefreshControls();
                    // After the refresh, selects the position that the moved search swapped into.
                    dataGridSavedSearch.Rows[index + 1].Selected = true;
                }

            }
        }


        public override void DeleteRow(MyDataGridView grid)
        {
            if (grid.SelectedRows.Count == 0)            
                return;

            // Deletes each selected search one call at a time, and refreshes the view and menu
            // only once after the loop.
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                var search = (Search)row.Tag;

                SearchService service = new SearchService();
                service.DeleteSearch(search);
            }
            View.RefreshControls();         
            FormManager.RefreshUiMenuLayout();
        }

        public override void MoveRowUp(MyDataGridView dataGridSavedSearch)
        {
            if (dataGridSavedSearch.SelectedRows.Count == 1)
            {
                var index = dataGridSavedSearch.SelectedRows[0].Index;
                // Row 0 cannot move up.
                if (index != 0)
                {
                    Search search = (Search)(dataGridSavedSearch.Rows[index].Tag);
                    Search search2 = (Search)(dataGridSavedSearch.Rows[index - 1].Tag);

                    SearchService service = new SearchService();
                    service.SwapOrderingOfSearches(search, search2);

                    View.RefreshControls();
                    dataGridSavedSearch.Rows[index - 1].Selected = true;
                }

            }
        }

        public override void SaveRowChanges(MyDataGridView dataGridSavedSearch, DataGridViewCellEventArgs e)
        {
            // A negative row index comes from the header row, which has no Tag.
            if (e.RowIndex < 0)                
                return;

            SearchService service = new SearchService();

            Search search = (Search)dataGridSavedSearch.Rows[e.RowIndex].Tag;
            // Only the name and shared columns change the entity. An edit in any other column
            // still calls UpdateSearch, with the entity unchanged.
            if (e.ColumnIndex == dataGridSavedSearch.Columns[0].Index)
            {
                var value = ((DataGridViewTextBoxCell)dataGridSavedSearch.Rows[e.RowIndex].Cells[0]).Value.ToString();
                search.SearchDisplayName = value;                
            }
            else if (e.ColumnIndex == dataGridSavedSearch.Columns[1].Index)
            {
                // Convert.ToBoolean turns a null cell value into false.
                var value = Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridSavedSearch.Rows[e.RowIndex].Cells[1]).Value);
                search.IsShared = value;
            } 
            service.UpdateSearch(search);            
            FormManager.RefreshUiMenuLayout();
        }


        public override void OpenRow(MyDataGridView dataGridSavedSearch)
        {
            if (dataGridSavedSearch.SelectedRows.Count == 1)
            {
                Search search = (Search)(dataGridSavedSearch.SelectedRows[0].Tag);
               
                // Opens the search by its id rather than by passing the entity.
                FormManager.OpenSavedSearch(search.SearchId);

            }
        }


        

        internal void HideMySearchToolBarControls()
        {
           this.View.HideToolBarControls();
        }
    }
}
