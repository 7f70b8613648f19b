/*
 * Drives a message view: the constructor hands the given text to the view at once, and Continue
 * closes the view. The base presenter's initialize, refresh and reinitialize hooks are overridden
 * to do nothing, so calling them changes no state.
 */
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.FriendlyMessage
{
    class FriendlyMessagePresenter : MeltaRexAbstractPresenter
    {
        private string _errorMessage;
        private UcFriendlyMessageView _view;

        public FriendlyMessagePresenter(UcFriendlyMessageView view, string message)
        {
            _view = view;
            SetMessage(message);
        }

        public void SetMessage(string message )
        {
            _view.SetMessage(message);
        }

        public void Continue()
        {
            _view.Close();
        }

        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }

    }
}
