/*
 * Fills a grid with the current session user's saved searches and adds new ones, reusing the base
 * presenter's grid loading and row actions.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs
{
    using Search = MeltaRex.NetTiers.Entities.Search;
    class SelectMySavedSearchPresenter : SavedSearchDataGridManagementPresenter
    {
        internal void LoadControls( MyDataGridView dataGridSavedSearch)
        {
            SearchService service = new SearchService();
            var list = service.GetMySavedSearchList(DesktopContextBase.CurrentSession.Current_User_ID);
            LoadGridList(dataGridSavedSearch, list);    
        }

        /// <summary>
        /// Saves the search, rebuilds the grid from the service, and refreshes the main view's menu
        /// layout. It then selects the last row, and the row-count check skips this when the grid
        /// is empty.
        /// </summary>
        public void AddNewSearch(MyDataGridView dataGridSavedSearch, Search newSearch)
        {
            SearchService service = new SearchService();
            service.AddNewSearch(newSearch);

            LoadControls(dataGridSavedSearch);

            

            Views.Main.MainView view = (Views.Main.MainView)DesktopContext.DesktopUiController.GetView(Context.DesktopViewsEnum.MainView);
            view.RefreshUiMenuLayout();
        
            if( dataGridSavedSearch.Rows.Count>0)            
                dataGridSavedSearch.Rows[dataGridSavedSearch.Rows.Count-1].Selected = true;
        }

        

    }
}
