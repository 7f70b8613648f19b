namespace MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs
{
    /// <summary>
    /// The searches that users have shared, read only.
    /// </summary>
    public class UcSelectSharedSavedSearchView : UcSavedItemsGridView
    {
        public UcSelectSharedSavedSearchView()
            : base(new SelectSharedSavedSearchPresenter())
        {
        }

        internal override void LoadControls()
        {
            ((SelectSharedSavedSearchPresenter) GetPresenter()).LoadControls(GetDataGrid());
        }
    }
}
