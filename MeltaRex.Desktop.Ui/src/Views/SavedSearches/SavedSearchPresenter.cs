/*
 * Presenter for the saved-search view whose one operation moves its view to tab index 0 and hands
 * a new search to the nested saved-search view held by that control.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches
{
    using Search = MeltaRex.NetTiers.Entities.Search;
    internal class SavedSearchPresenter : MeltaRexAbstractPresenter
    {

        #region MVC methods

        public override void InitalizeControl()
        {

        }

        public override void RefreshControl()
        {
            throw new System.NotImplementedException();
        }

        public override void ReInitalizeControl()
        {
            throw new System.NotImplementedException();
        }

        #endregion MVC methods

        #region Operations
        /// <summary>
        /// View is cast to UcSavedSearchView on both calls, so this presenter must be attached to
        /// that view type or an InvalidCastException is thrown.
        /// </summary>
        internal void AddNewSearch(Search newSearch)
        {
            ((UcSavedSearchView)View).SetTabIndex(0);
            ((UcSavedSearchView)View)._mySavedSearchView.AddNewSearch(newSearch);
        }
        #endregion Operations
    }
}
