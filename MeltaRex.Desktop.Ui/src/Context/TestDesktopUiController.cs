/*
 * Desktop UI controller variant that replaces dialogs with debug output, so the code can run
 * without a user. Yes/no questions are written to the debug listeners and answered with a fixed
 * value chosen at construction, which is false by default. Information, warnings, errors and plain
 * messages are all written to the debug output instead of being shown.
 */
using System.Diagnostics;
using System.Windows.Forms;
using ZendaRex.Helper.List;
using ZendaRex.Helper.Logger;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Desktop.Ui.Views.AdminIndexes;
using MeltaRex.Desktop.Ui.Views.AdminSuper;
using MeltaRex.Desktop.Ui.Views.Console;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Views.MultiDb;
using MeltaRex.Desktop.Ui.Views.Notes;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Desktop.Ui.Views.SubProps;
using MeltaRex.Desktop.Ui.Views.ToDatabase;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.UserManagement;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Context {
    public class TestDesktopUiController:DesktopUiController {
        /// <summary>
        /// Every yes/no question returns this value. Only the second constructor can set it to
        /// true.
        /// </summary>
        bool _isAutoAnswerDialogsYes=false;

        public TestDesktopUiController() {}

        public TestDesktopUiController(bool isAutoAnswerDialogsYes) {
            _isAutoAnswerDialogsYes=isAutoAnswerDialogsYes;
        }

        public override bool AskYesNoQuestion(string question) {
            Debug.WriteLine(question);
            return _isAutoAnswerDialogsYes;
        }

        /// <summary>
        /// The title is ignored, and only the question text is logged.
        /// </summary>
        public override bool AskYesNoQuestion(string question,string title) {
            Debug.WriteLine(question);
            return _isAutoAnswerDialogsYes;
        }

        /// <summary>
        /// Information and warnings both go through ShowMessage, so overriding ShowMessage changes
        /// both.
        /// </summary>
        public override void Show_Information(string s) {
            ShowMessage(s);
        }

        public override void Show_Warning(string errorMessage) {
            ShowMessage(errorMessage);
        }

        public override void ShowError(string error) {
            Debug.WriteLine(error);
        }

        public override void ShowMessage(string message) {
            Debug.WriteLine(message);
        }
    }
}
