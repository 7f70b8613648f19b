namespace MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs
{
    /// <summary>
    /// The current user's saved searches, which can be renamed, shared, ordered and deleted.
    /// </summary>
    public class UcSelectMySavedSearchView : UcSavedItemsGridView
    {
        public UcSelectMySavedSearchView()
            : base(new SelectMySavedSearchPresenter())
        {
        }

        internal override void LoadControls()
        {
            ((SelectMySavedSearchPresenter) GetPresenter()).LoadControls(GetDataGrid());
        }

        internal void AddNewSearch(MeltaRex.NetTiers.Entities.Search newSearch)
        {
            ((SelectMySavedSearchPresenter) GetPresenter()).AddNewSearch(GetDataGrid(), newSearch);
        }
    }
}
