/*
 * Presenter behind the friendly error view: it keeps one exception, shows its message when the
 * control initialises, expands the full error text on Details, hands the exception to
 * MessageManager before closing the view on Send, or closes the hosting form on Continue.
 * SetException must be called before InitalizeControl, since exc.Message is read without a null
 * check.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;

namespace MeltaRex.Desktop.Ui.Views.FriendlyError
{
    class FriendlyErrorPresenter : MeltaRexAbstractPresenter
    {
        private Exception exc;

        public FriendlyErrorPresenter()
        {
        }

        public void SetException(Exception exception)
        {
            exc = exception;
        }

        public void SetErrorMessage(string errorMEssage)
        {
            ((UcFriendlyErrorView)View).SetErrorMessage(errorMEssage);
        }

        public void DetailsClicked()
        {
            string exceptionMessage = MessageManager.GetFullErrorText(exc);
            ((UcFriendlyErrorView)View).ShowDetails(exceptionMessage);
        }

        public void SendToMeltaRexClicked()
        {
            MessageManager.SendFileToRestServer(exc);
            ((UcFriendlyErrorView)View).Close();
        }

        /// <summary>
        /// Closes the whole parent Form rather than only the view; the cast requires the view to
        /// sit directly on a Form.
        /// </summary>
        public void ContinueClicked()
        {
           ((Form)((UcFriendlyErrorView)View).Parent).Close();
        }

        public override void InitalizeControl()
        {
            SetErrorMessage(exc.Message);
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }
    }
}
