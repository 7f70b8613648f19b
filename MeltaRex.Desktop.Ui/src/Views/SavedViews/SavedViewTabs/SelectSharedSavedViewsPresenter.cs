/*
 * Shows every shared saved view in a read-only grid with the toolbar controls hidden, reusing the
 * base presenter's row loading.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.SavedViews.SavedViewTabs
{
    internal class SelectSharedSavedViewsPresenter : SavedViewsDataGridManagementPresenter
    {
        public void LoadControls(MyDataGridView dataGridSavedView)
        {
            HideMySavedViewToolBarControls();
            dataGridSavedView.ReadOnly = true;
            
            SavedViewService service = new SavedViewService();

            TList<SavedView> list = service.GetSharedSavedViews();

            LoadGridList(dataGridSavedView, list);
        }

        /// <summary>
        /// This overload asks the UcSelectSharedSavedViewsView to reload, so View must be of that
        /// type.
        /// </summary>
        public void LoadControls()
        {
            ((UcSelectSharedSavedViewsView)View).LoadControls();
        }
    }
}
