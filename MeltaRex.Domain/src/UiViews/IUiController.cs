/*
 * Lets domain code use the user interface without referring to a concrete one: it can log to a
 * console, refresh a named view, show messages, errors and warnings, ask yes/no questions, create
 * progress dialogs, and open preview, change-history and license forms.
 */
using System;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.ProgressBar;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.UiViews
{
    public interface IUiController
    {
        void Log(string message, ConsoleTypeEnum typeEnum);
        void RefreshView(string viewName);
        void ShowMessage(string message);
        void ShowError(string error);
        bool AskYesNoQuestion(string question);

        bool AskYesNoQuestion(string question, string title);

        void Show_Information(string s);

        void Show_Warning(string errorMessage);


        /// <summary>
        /// Returns a new IUiProgressBar for the caller to show, step and close.
        /// </summary>
        IUiProgressBar CreateLoadingDialog();

        string OpenFormChangeDetailsHistory();

        bool CheckSequenceOnDocument(NetTiers.Entities.Sequence sequence);

        void OpenMainPreview();

        void ShowMainPreview(Object o, Docs.Entities.Doc doc);

        void OpenLicenseForm(SessionBase session);
    }
}
