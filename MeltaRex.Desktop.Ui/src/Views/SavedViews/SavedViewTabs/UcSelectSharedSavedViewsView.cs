using MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs;

namespace MeltaRex.Desktop.Ui.Views.SavedViews.SavedViewTabs
{
    /// <summary>
    /// The window layouts that users have shared, read only.
    /// </summary>
    public class UcSelectSharedSavedViewsView : UcSavedItemsGridView
    {
        public UcSelectSharedSavedViewsView()
            : base(new SelectSharedSavedViewsPresenter())
        {
        }

        internal override void LoadControls()
        {
            ((SelectSharedSavedViewsPresenter) GetPresenter()).LoadControls(GetDataGrid());
        }
    }
}
