using MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.SavedViews.SavedViewTabs
{
    /// <summary>
    /// The current user's saved window layouts, which can be renamed, shared, ordered and deleted.
    /// </summary>
    public class UcSelectMySavedViewsView : UcSavedItemsGridView
    {
        public UcSelectMySavedViewsView()
            : base(new SelectMySavedViewsPresenter())
        {
        }

        internal override void LoadControls()
        {
            ((SelectMySavedViewsPresenter) GetPresenter()).LoadControls(GetDataGrid());
        }

        internal void AddNewSavedView(SavedView savedView)
        {
            ((SelectMySavedViewsPresenter) GetPresenter()).AddNewSavedView(GetDataGrid(), savedView);
        }
    }
}
