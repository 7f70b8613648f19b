/*
 * Fills the grid with saved views owned by the current session's user and adds new ones, reusing
 * the base presenter's grid loading and row operations.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.SavedViews.SavedViewTabs
{
    internal class SelectMySavedViewsPresenter : SavedViewsDataGridManagementPresenter
    {
        internal void LoadControls(MyDataGridView dataGridSavedView)
        {
            SavedViewService service = new SavedViewService();

            TList<SavedView> list = service.GetMySavedViews(DesktopContextBase.CurrentSession.Current_User_ID);

            LoadGridList(dataGridSavedView, list);

        }

        public void AddNewSavedView(MyDataGridView grid, SavedView savedView)
        {

            SavedViewService service = new SavedViewService();

            service.AddNewSavedView(savedView);

            LoadControls(grid);

            // The main view's menu layout is refreshed after the new view is stored.
            MainView view = (MainView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.MainView);
            view.RefreshUiMenuLayout();

            // The last row holds the new view only if GetMySavedViews returns it last; an empty
            // grid is left unselected.
            if (grid.Rows.Count == 0) return;

            grid.Rows[grid.Rows.Count - 1].Selected = true;
        }
    }


}
