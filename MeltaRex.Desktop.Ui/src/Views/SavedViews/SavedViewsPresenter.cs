/*
 * Presenter for the saved-views view whose one operation moves its view to tab index 0 and passes
 * a new saved view to the nested my-saved-views view.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.SavedViews
{
    internal class SavedViewsPresenter : MeltaRexAbstractPresenter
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
        /// View is cast to UcSavedViewsView on both calls, so this presenter must be attached to
        /// that view type or an InvalidCastException is thrown.
        /// </summary>
        internal void AddNewSavedView(SavedView savedView)
        {
            ((UcSavedViewsView)View).SetTabIndex(0);
            ((UcSavedViewsView)View)._mySavedViewView.AddNewSavedView(savedView);
        }
        #endregion Operations
    }
}
