/*
 * Acts as the desktop implementation of IUiController, turning calls from domain code into
 * WinForms dialogs, docked views and log output. Views are built by the CreateView switch from a
 * DesktopViewsEnum value and docked into the main window's DockPanel, which is found through the
 * open MainView form. No registry of views is kept: every lookup scans Application.OpenForms by
 * form name, so open forms are the only shared state. The Open methods differ only in whether they
 * reuse an open instance and whether that instance must be activated. Dialog and message methods
 * are virtual so a subclass can replace user prompts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendaRex.Helper.List;
using ZendaRex.Helper.Logger;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.AddFiles.V001;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.AdminGeneral;
using MeltaRex.Desktop.Ui.Views.AdminIndexes;
using MeltaRex.Desktop.Ui.Views.AdminSuper;
using MeltaRex.Desktop.Ui.Views.AdminSystem;
using MeltaRex.Desktop.Ui.Views.Console;
using MeltaRex.Desktop.Ui.Views.CsvAutoComplete;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.ExportToCsv;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Views.MultiDb;
using MeltaRex.Desktop.Ui.Views.Notes;
using MeltaRex.Desktop.Ui.Views.Notifications;
using MeltaRex.Desktop.Ui.Views.Notifications.Messages;
using MeltaRex.Desktop.Ui.Views.NewDatabase;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.SavedSearches;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Desktop.Ui.Views.SubProps;
using MeltaRex.Desktop.Ui.Views.Toolbar;
using MeltaRex.Desktop.Ui.Views.InfoLink;
using MeltaRex.Desktop.Ui.Views.ShowReadme;
using MeltaRex.Desktop.Ui.Views.VersSeriesIdentifier;
using MeltaRex.Desktop.Ui.Views.ToDatabase;
using MeltaRex.Desktop.Ui.Views.ExportDocumentsToDisk;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.UserManagement;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Desktop.Ui.Views.AuditHistory;
using MeltaRex.Desktop.Ui.Views.ImportIO7Data;
using MeltaRex.Desktop.Ui.Views.SavedViews;
using MeltaRex.Desktop.Ui.Views.WindowsExplorer;
using MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard;
using MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard.Presenters;
using MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard.Views;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.ProgressBar;
using MeltaRex.Domain.UiViews;
using MeltaRex.NetTiers.Entities;
using WeifenLuo.WinFormsUI.Docking;

using MeltaRex.Desktop.Ui.Views.WorkflowProps;

namespace MeltaRex.Desktop.Ui.Context {
    /// <summary>
    /// Finds dockable views by form name in Application.OpenForms, so each view's Name must equal
    /// its DesktopViewsEnum name.
    /// </summary>
    public class DesktopUiController:IUiController {
        /// <summary>
        /// Writes to the text log first, so the message is kept even when no console view is open.
        /// </summary>
        public void Log(string message,ConsoleTypeEnum typeEnum) {
            // The enum's name, such as "Error" for a value named Error, becomes the log category
            // string passed to the file logger.
            TxtFileLogger.Log(message,typeEnum.ToString());
            // The presenter is null when no ConsoleView is open, and the message then goes only to
            // the file.
            var presenter=GetPresenter(DesktopViewsEnum.ConsoleView);
            ((ConsolePresenter) presenter)?.WriteMessage(message,typeEnum);
        }

        /// <summary>
        /// The string overload lets callers refresh any form by name, not only DesktopViewsEnum
        /// names; only the first open form with that name is refreshed, and nothing happens when
        /// none is open.
        /// </summary>
        public void RefreshView(string viewName) {
            var presenter=GetPresenter(viewName);
            presenter?.RefreshControl();

        }

        /// <summary>
        /// Virtual so the test controller can answer without showing a dialog.
        /// </summary>
        public virtual bool AskYesNoQuestion(string question) {
            // Only an explicit Yes counts as true, so No, closing the box or any other
            // DialogResult all return false.
            return MessageManager.Show_Question_YesNo(question)==DialogResult.Yes;
        }
        /// <summary>
        /// Same as the one-argument overload but passes a caption through to the message box.
        /// </summary>
        public virtual bool AskYesNoQuestion(string question, string title) {
            return MessageManager.Show_Question_YesNo(question, title) == DialogResult.Yes;
        }

        /// <summary>
        /// Each call returns a new progress bar; nothing is cached or reused between calls.
        /// </summary>
        public IUiProgressBar CreateLoadingDialog() {
            return new UiProgressBar();
        }

        /// <summary>
        /// The view is created directly instead of through CreateView, and its ChangeText is read
        /// from the same instance once the dialog call returns.
        /// </summary>
        public string OpenFormChangeDetailsHistory() {
            var view=new ChangeDetailsHistoryView();
            FormManager.OpenFormDialogInCenterOfMainForm(view);
            return view.ChangeText;
        }

        /// <summary>
        /// CreateView gets null args here, so views whose constructors take args receive null.
        /// </summary>
        public void OpenDialogView(DesktopViewsEnum viewEnum) {
            var view=CreateView(viewEnum,null);
            FormManager.OpenFormDialogInCenterOfMainForm(view);
        }

        /// <summary>
        /// Passes straight through to FormManager, which gives the result.
        /// </summary>
        public bool CheckSequenceOnDocument(MeltaRex.NetTiers.Entities.Sequence sequence) {
            return FormManager.CheckSequenceOnDocument(sequence);
        }

        /// <summary>
        /// Goes through ShowMessage, so an override of ShowMessage also changes how information
        /// messages appear.
        /// </summary>
        public virtual void Show_Information(string s) {
            ShowMessage(s);
        }

        /// <summary>
        /// Warnings reuse ShowMessage and are shown as an information message, not through a
        /// separate warning dialog.
        /// </summary>
        public virtual void Show_Warning(string errorMessage) {
           ShowMessage(errorMessage);
        }

        /// <summary>
        /// Errors bypass ShowMessage and go straight to MessageManager's error dialog.
        /// </summary>
        public virtual void ShowError(string error) {
            MessageManager.Show_Error(error);
        }

        /// <summary>
        /// Both Show_Information and Show_Warning end here in this class.
        /// </summary>
        public virtual void ShowMessage(string message) {
            MessageManager.Show_Information(message);
        }

        /// <summary>
        /// Reuses the first open form with this view name, or creates and docks a new one.
        /// </summary>
        public MeltaRexDockableView  OpenSingleInstanceView(DesktopViewsEnum viewEnum) {
            // Passes null args, so a newly created view gets no arguments.
            return OpenSingleInstanceView(viewEnum,null);
        }

        /// <summary>
        /// Null args are used only if no instance is open and a new one must be created.
        /// </summary>
        public MeltaRexDockableView OpenActiveInstanceView(DesktopViewsEnum viewEnum) {
            return OpenActiveInstanceView(viewEnum, null);
        }

        /// <summary>
        /// Always creates a new view, even if one with the same name is already open.
        /// </summary>
        public MeltaRexDockableView OpenMultiInstanceView(DesktopViewsEnum viewEnum) {
            // The dock panel comes from the controller held in DesktopContext, not from this
            // instance, and a new instance is made on every call even when one with the same name
            // is open.
            MeltaRexDockableView view=CreateView(viewEnum, null);
            view.ShowDockableWindow(DesktopContext.DesktopUiController.GetMainDockPanel());
            view.Focus();
            view.Activate();
            return view;
        }

        /// <summary>
        /// Prefers an activated instance, then any open instance by name, and creates a new view
        /// only when none is open.
        /// </summary>
        public MeltaRexDockableView OpenActiveInstanceView(DesktopViewsEnum viewEnum,object args) {
            // When several instances share the name, the first activated one in OpenForms order
            // wins, and it is returned as is, without calls to Focus or Activate.
            var viewsList = GetViews(viewEnum);
            foreach (var item in viewsList) {
                if (item.IsActivated) return item;
            }
            // GetView returns the first open form whose name matches, activated or not.
            MeltaRexDockableView view = GetView(viewEnum);
            // An open but inactive view is shown on the main dock panel again before being
            // focused, which the single-instance path skips for existing views.
            if (view != null) {
                view.ShowDockableWindow(DesktopContext.DesktopUiController.GetMainDockPanel());
                view.Focus();
                view.Activate();
                return view;
            }
            // args are used only here; an existing view keeps the arguments it was created with.
            MeltaRexDockableView view2 = CreateView(viewEnum, args);
            view2.ShowDockableWindow(DesktopContext.DesktopUiController.GetMainDockPanel());
            view2.Focus();
            view2.Activate();
            return view2;
        }

        /// <summary>
        /// Returns null both when no view of this type is open and when none of the open ones is
        /// activated.
        /// </summary>
        public MeltaRexAbstractPresenter GetActivatePresenter(DesktopViewsEnum viewsEnum) {
            MeltaRexDockableView activatedView=GetActivateView(viewsEnum);
            return activatedView?.GetPresenter();
        }

        /// <summary>
        /// Returns the first activated dockable form in open order, or null when none is activated.
        /// </summary>
        public MeltaRexDockableView GetActivateView() {
            // Forms that are not MeltaRexDockableView, such as message boxes or plain dialogs, are
            // skipped rather than cast.
            for (int i = 0; i < Application.OpenForms.Count; i++) {
                var f = Application.OpenForms[i];
                if (!(f is MeltaRexDockableView)) {
                    continue;
                }
                var view = (MeltaRexDockableView)f;
                if (view.IsActivated) {
                    return view;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the parameterless overload, only forms named after viewsEnum are considered.
        /// </summary>
        public MeltaRexDockableView GetActivateView(DesktopViewsEnum viewsEnum) {
            var views=GetViews(viewsEnum);
            foreach (var item in views) {
                if (item.IsActivated) return item;
            }
            return null;
        }

        /// <summary>
        /// args only reach a newly created view; an already open view is just brought to the front.
        /// </summary>
        public MeltaRexDockableView OpenSingleInstanceView(DesktopViewsEnum viewEnum,object args) {
            // For example, a second call for SearchView while one is open returns that same form;
            // only the first call creates and docks it.
            MeltaRexDockableView view = GetView(viewEnum);
            if (view==null) {
                view = CreateView(viewEnum,args);
                // Only a new view is docked; an existing one keeps its current dock position and
                // is just focused, activated and brought to the front.
                view.ShowDockableWindow(DesktopContext.DesktopUiController.GetMainDockPanel());
            }
            view.Focus();
            view.Activate();
            // BringToFront is used only in this open path; the other Open methods stop at
            // Activate.
            view.BringToFront();
            return view;
        }
        /// <summary>
        /// Maps each enum value to a new view; a value with no case throws
        /// ArgumentOutOfRangeException, so new views need a case here.
        /// </summary>
        protected MeltaRexDockableView CreateView(DesktopViewsEnum viewEnum, object args) {
            // Each call constructs a fresh instance, so callers that want reuse must check GetView
            // first. Only some constructors take args; for the others, the args value is dropped.
            // MainView has no case and throws here.
            switch (viewEnum) {
                // The wizard needs its whole chain built here: the domain interactor goes into the
                // presenter, the presenter into the user control, and the control into the outer
                // view together with args.
                case DesktopViewsEnum.SetupWizard: {
                    var gateway=new SetupWizardDomainInteractor();
                    var setupWizardUc=new UcSetupWizardView(new SetupWizardPresenter(gateway));
                    return new SetupWizardView(args,setupWizardUc);
                }
                case DesktopViewsEnum.AdditionalXmlView:
                    return new AdditionalXmlView(args);
                case DesktopViewsEnum.AboutView:
                    return new AboutView();
                case DesktopViewsEnum.AddValueView:
                    return new AddValueView(args);
                case DesktopViewsEnum.AssignILinkKeyView:
                    return new AssignILinkKeyView();
                // Matches the instance OpenFormChangeDetailsHistory builds by hand, so either path
                // yields a view with the same constructor.
                case DesktopViewsEnum.ChangeDetailsHistoryView:
                    return new ChangeDetailsHistoryView();
                case DesktopViewsEnum.AddFolderView:
                    return new AddFolderView(args);
                case DesktopViewsEnum.AuditHistoryView:
                    return new AuditHistoryView();
                case DesktopViewsEnum.PermissionsView:
                    return new PermissionsView();
                case DesktopViewsEnum.EnterILinkView:
                    return new EnterILinkView();
                case DesktopViewsEnum.EulaView:
                    return new EulaView();
                case DesktopViewsEnum.ExportDocumentsToDiskView:
                    return new ExportDocumentsToDiskView();
                case DesktopViewsEnum.FolderSelectorView:
                    return new FolderSelectorView(args);
                case DesktopViewsEnum.ICareExpiredForUpdatesView:
                    return new ICareExpiredForUpdatesView(args);
                case DesktopViewsEnum.IndexTypeToolTipView:
                    return new IndexTypeToolTipView(args);
                case DesktopViewsEnum.IndexValueToolTipView:
                    return new IndexValueToolTipView(args);
                case DesktopViewsEnum.InstallNet4View:
                    return new InstallNet4View();
                case DesktopViewsEnum.LoadIndexesFromFileView:
                    return new LoadIndexesFromFileView();
                case DesktopViewsEnum.NewDatabaseView:
                    return new NewDatabaseView(args);
                case DesktopViewsEnum.PermissionOptionsView:
                    return new PermissionOptionsView();
                case DesktopViewsEnum.ReadmeNotesView:
                    return new ReadmeNotesView();
                case DesktopViewsEnum.ReportView:
                    return new ReportView();
                case DesktopViewsEnum.RtfTestView:
                    return new RtfTestView();
                case DesktopViewsEnum.SecurityRulesView:
                    return new SecurityRulesView();
                case DesktopViewsEnum.SelectIconView:
                    return new SelectIconView(args);
                case DesktopViewsEnum.SavedSearchView:
                    return new SavedSearchView();
                case DesktopViewsEnum.SelectTestEmailAddressView:
                    return new SelectTestEmailAddressView();
                case DesktopViewsEnum.SequenceView:
                    return new SequenceView();
                case DesktopViewsEnum.SetIndexValueGradeView:
                    return new SetIndexValueGradeView(args);
                case DesktopViewsEnum.ShowReadmeView:
                    return new ShowReadmeView(args);
                case DesktopViewsEnum.ToolbarView:
                    return new ToolbarView();
                case DesktopViewsEnum.FileVersionHistoryView:
                    return new FileVersionHistoryView();
                case DesktopViewsEnum.StatusView:
                    return new StatusView();
                case DesktopViewsEnum.UpdateDocumentView:
                    return new UpdateDocumentView();
                case DesktopViewsEnum.VersSeriesIdentifierView:
                    return new VersSeriesIdentifierView();
                case DesktopViewsEnum.WebBrowserPrintView:
                    return new WebBrowserPrintView(args);
                case DesktopViewsEnum.DocPropsView:
                    return new DocPropsView();
                case DesktopViewsEnum.WorkflowPropsView:
                    return new WorkflowPropsView();
                case DesktopViewsEnum.MultiDbView:
                    return new MultiDbView();
                case DesktopViewsEnum.UserDefinedPropsView:
                    return new UserDefinedPropsView();
                case DesktopViewsEnum.AddDocView:
                    return new AddDocView();
                case DesktopViewsEnum.SmartDocsView:
                    return new SmartDocsView();
                case DesktopViewsEnum.SearchView:
                    return new SearchView();
                case DesktopViewsEnum.PreviewerView:
                    return new PreviewerView();
                case DesktopViewsEnum.SmartFoldersView:
                    return new SmartFoldersView();
                case DesktopViewsEnum.NoteView:
                    return new NoteView();
                case DesktopViewsEnum.OfficePropsView:
                    return new OfficePropsView();
                case DesktopViewsEnum.AdminGeneralView:
                    return new AdminGeneralView();
                case DesktopViewsEnum.AdminSystemView:
                    return new AdminSystemView();
                case DesktopViewsEnum.UserManagementView:
                    return new UserManagementView();
                case DesktopViewsEnum.ConsoleView:
                    return new ConsoleView();
                case DesktopViewsEnum.AddUserView:
                    return new AddUserView();
                case DesktopViewsEnum.AddGroupView:
                    return new AddGroupView();
                case DesktopViewsEnum.AdminIndexesView:
                    return new AdminIndexesView();
                case DesktopViewsEnum.AdminSuperView:
                    return new AdminSuperView();
                case DesktopViewsEnum.ImportIO7DataView:
                    return new ImportIO7DataView();
                case DesktopViewsEnum.ToDatabaseView:
                    return new ToDatabaseView();
                case DesktopViewsEnum.SubPropsView:
                    return new SubPropsView();
                case DesktopViewsEnum.ExportToCsvView:
                    return new ExportToCsvView(args);
                case DesktopViewsEnum.WindowsExplorerView:
                    return new WindowsExplorerView();
                case DesktopViewsEnum.SavedViewsView:
                    return new SavedViewsView();
                case DesktopViewsEnum.NotificationsView:
                    return new NotificationsView();
                // OpenLicenseForm reaches this case with its session as args.
                case DesktopViewsEnum.LicenseView:
                    return new LicenseView(args);
                case DesktopViewsEnum.CsvAutoCompleteView:
                    return new CsvAutoCompleteView(args);
                case DesktopViewsEnum.MessageView:
                    return new MessageView();
                default:
                    // The enum value is passed as the actual value, so the exception message shows
                    // which view had no case.
                    throw new ArgumentOutOfRangeException(nameof(viewEnum), viewEnum, null);
            }
        }

        /// <summary>
        /// Lookup uses the enum name as the form name.
        /// </summary>
        public MeltaRexDockableView GetView(DesktopViewsEnum viewsEnum) {
            // ToString gives the member name, so DesktopViewsEnum.ConsoleView looks up the form
            // named "ConsoleView".
            var viewName = viewsEnum.ToString();
            return GetView(viewName);
        }

        /// <summary>
        /// The OpenForms indexer returns null when no form has this name, and the cast throws if
        /// the form is not a MeltaRexDockableView.
        /// </summary>
        static MeltaRexDockableView GetView(string view) {
            return (MeltaRexDockableView) Application.OpenForms[view];
        }

        /// <summary>
        /// Same name rule as GetView, but every matching open form is returned rather than only the
        /// first.
        /// </summary>
        public List<MeltaRexDockableView> GetViews(DesktopViewsEnum viewsEnum) {
            var viewName = viewsEnum.ToString();
            return GetViews(viewName);
        }

        /// <summary>
        /// Collects every open form with the name; the cast throws if a matching form is not a
        /// MeltaRexDockableView.
        /// </summary>
        static List<MeltaRexDockableView> GetViews(string view) {
            // The list is returned as List<MeltaRexDockableView>, so it is empty, not null, when
            // no form has the name.
            var views=new ZendaRexList<MeltaRexDockableView>();
            // The name test uses ==, an exact ordinal match on the form's Name.
            for (int i = 0; i < Application.OpenForms.Count; i++)
                if (Application.OpenForms[i].Name == view)
                    views.Add((MeltaRexDockableView) Application.OpenForms[i]);
            return views;
        }

        /// <summary>
        /// Uses only the first open view with this name; for every instance, use GetPresenters.
        /// </summary>
        public MeltaRexAbstractPresenter GetPresenter(DesktopViewsEnum viewsEnum) {
            var view=this.GetView(viewsEnum);
            return view?.GetPresenter();
        }

        /// <summary>
        /// One presenter per open view of that name; the list is empty when none is open.
        /// </summary>
        public List<MeltaRexAbstractPresenter> GetPresenters(DesktopViewsEnum viewsEnum) {
            // Presenters are added in OpenForms order, matching the order of GetViews.
            var presenters=new ZendaRexList<MeltaRexAbstractPresenter>();
            var views=this.GetViews(viewsEnum);
            foreach (MeltaRexDockableView view in views) presenters.Add(view.GetPresenter());
            return presenters;
        }

        /// <summary>
        /// Used by RefreshView so a form name string can be resolved without an enum value.
        /// </summary>
        public MeltaRexAbstractPresenter GetPresenter(string viewName) {
            var view=GetView(viewName);
            return view?.GetPresenter();
        }

        /// <summary>
        /// Returns null when MainView is not open, which makes views being docked get a null panel.
        /// </summary>
        internal DockPanel GetMainDockPanel() {
            // The cast throws if a form named "MainView" is not a MainView, and the result is null
            // when MainView is closed.
            var view=(MainView) this.GetView(DesktopViewsEnum.MainView);
            return view?.Dock_Panel_Main;
        }

        /// <summary>
        /// Closes every form but MainView; when MainView is first in OpenForms the second form is
        /// closed, so the loop stops with one form left.
        /// </summary>
        public void CloseAll() {
            // For example, with OpenForms as [MainView, SearchView, ConsoleView], SearchView is
            // closed first, then ConsoleView, leaving Count at 1. With [SearchView, MainView],
            // SearchView is closed directly.
            while (Application.OpenForms.Count>1)
                if (Application.OpenForms[0].Name=="MainView")
                    Application.OpenForms[1].Close();
                else
                    Application.OpenForms[0].Close();
        }

        /// <summary>
        /// Opening and placing the preview is left wholly to FormManager.
        /// </summary>
        public void OpenMainPreview() {
            FormManager.OpenMainPreview();
        }

        /// <summary>
        /// o must be a Control or the cast throws.
        /// </summary>
        public void ShowMainPreview(object o,Doc doc) {
            // The control and the document are passed on unchanged after the cast.
            FormManager.ShowMainPreview((Control) o,doc);
        }

        /// <summary>
        /// The session is passed to LicenseView as its args, and the view is shown as a dialog.
        /// </summary>
        public void OpenLicenseForm(SessionBase session) {
            // Built through CreateView, so the LicenseView case passes the session as its args; it
            // is then shown as a centred dialog rather than docked.
            var l=this.CreateView(DesktopViewsEnum.LicenseView,session);
            FormManager.OpenFormDialogInCenterOfMainForm(l);
        }
    }
}
