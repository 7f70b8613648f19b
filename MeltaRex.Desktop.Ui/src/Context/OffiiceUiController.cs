/*
 * Implements the desktop UI callbacks: log lines go to the text-file logger, yes/no questions go
 * through MessageManager dialogs and become booleans, and messages and errors appear in a plain
 * message box. The class keeps no state, so each call stands on its own.
 */
using System.Windows.Forms;
using MeltaRex.Domain.Context;
using ZendaRex.Helper.Logger;
using MeltaRex.Desktop.Resources;

using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.ProgressBar;
using MeltaRex.Domain.UiViews;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.Desktop.Ui.Context
{
    public class OffiiceUiController : IUiController
    {
        public void Log(string message, ConsoleTypeEnum typeEnum)
        {
            // The enum member's name, not its numeric value, becomes the category text passed to
            // the logger.
            TxtFileLogger.Log(message, typeEnum.ToString());
        }

        public void RefreshView(string viewName)
        {
        }

        public bool AskYesNoQuestion(string question)
        {
            // Only DialogResult.Yes gives true; any other dialog result gives false.
            return MeltaRex.Desktop.Ui.Managers.MessageManager.Show_Question_YesNo(question) == DialogResult.Yes;
        }

        public bool AskYesNoQuestion(string question, string title)
        {
            return MessageManager.Show_Question_YesNo(question,title) == DialogResult.Yes;
        }

        public IUiProgressBar CreateLoadingDialog()
        {

            // Each call returns a new dialog, and the caller shows and closes it, as LoadSession
            // does with ShowLoadingDialog and Close.
            return new UiProgressBar();
        }

        public void Show_Information(string s)
        {
        }

        public void Show_Warning(string errorMessage)
        {
        }

        public string OpenFormChangeDetailsHistory()
        {
            return string.Empty;
        }

        public bool CheckSequenceOnDocument(Sequence sequence)
        {
            return true;
        }

        public void OpenMainPreview()
        {
        }


        public void ShowMainPreview(object o, Doc doc)
        {
        }


        public void OpenLicenseForm()
        {
        }

        public void ShowMessage(string message)
        {
            // ShowMessage and ShowError both call MessageBox.Show with no caption or icon, so the
            // two look the same.
            MessageBox.Show(message);
        }

        public void ShowError(string error)
        {
            MessageBox.Show(error);
        }


        public void OpenLicenseForm(SessionBase session)
        {
        }
    }
}
