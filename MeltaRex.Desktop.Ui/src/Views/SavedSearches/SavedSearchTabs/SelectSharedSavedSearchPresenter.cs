/*
 * Shows shared saved searches in a read-only grid and hides the toolbar controls used to manage
 * one's own searches.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs
{
    class SelectSharedSavedSearchPresenter : SavedSearchDataGridManagementPresenter
    {
        /// <summary>
        /// Loads the grid that the view exposes, going through the grid overload below.
        /// </summary>
        public void InitalizeControl()
        {
            var v = (UcSelectSharedSavedSearchView)View;
            LoadControls(v.GetDataGrid());           
        }

        public void LoadControls( MyDataGridView dataGridSavedSearch)
        {
            HideMySearchToolBarControls();
            dataGridSavedSearch.ReadOnly = true;

            SearchService service = new SearchService();
            var list = service.GetSharedSavedSearches();
            LoadGridList(dataGridSavedSearch, list);
        }

        /// <summary>
        /// Unlike the overload above, this hands loading back to the view, which supplies its own
        /// grid.
        /// </summary>
        public void LoadControls()
        {
            var v = (UcSelectSharedSavedSearchView) View;
            v.LoadControls();
        }
    }
}
