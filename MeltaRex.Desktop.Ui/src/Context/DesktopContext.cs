/*
 * Runs the desktop application from login to shutdown. The constructor sets up file logging from
 * the registry settings and adds a global mouse-down message filter. It then shows the login
 * dialog and, on OK, loads the session, shows the main window, starts file watchers for the
 * take-up folders and handles the start-up arguments. Static members hold the shared UI gateways
 * and controller and the active selectable presenter, and they route database switching, log-off,
 * exit and restart through the base class's session list and current session. Switching saves the
 * old session's profile and stops its watchers before the new provider and UI load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context.PropsUi;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Theme;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.Login;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Domain;
using MeltaRex.Domain.Registry;
using MeltaRex.NetTiers.Services;
using ZendaRex.Helper.Logger;

namespace MeltaRex.Desktop.Ui.Context
{
    public class DesktopContext : DesktopContextBase
    {
        /// <summary>
        /// Exit calls ExitApplication on this property without a null check, so it must be assigned
        /// before Exit is used.
        /// </summary>
        public static DesktopContextBase Context { get; set; }
        public static PropsUiGateway PropsUiGateway = new PropsUiGateway();
        public static DesktopUiController DesktopUiController = new DesktopUiController();
        public static UiGateway UiGateway = new UiGateway();
        /// <summary>
        /// Collects the start-up arguments that name existing files, so they can be handed to the
        /// take-up manager in one call.
        /// </summary>
        private readonly List<string> _listSendToPath = new List<string>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Logging is set up before LoadApplication, which blocks on the modal login dialog and
        /// then loads the session; the mouse filter is registered before that dialog opens.
        /// </summary>
        public DesktopContext(IEnumerable<string> arguments, string damssqlPath, bool showEula, bool isShowReadmeIfNewVersion)
        {
            InitializeComponent();
            SetupLogger();
            GlobalMouseDownEventFilter filter = new GlobalMouseDownEventFilter();
            Application.AddMessageFilter(filter);
            LoadApplication(damssqlPath, showEula, isShowReadmeIfNewVersion, arguments);
        }

        /// <summary>
        /// Sets the runtime flag and writes it to the registry settings object; the logger is
        /// recreated only when enabling, while disabling keeps the existing logger and only clears
        /// the flag.
        /// </summary>
        internal static void ToggleLoggerEnabled(bool isEnabled)
        {
            TxtFileLogger.LoggingEnabled = isEnabled;
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            registrySettings.DesktopLoggingEnabled = isEnabled;
            if (isEnabled)
                ZendaRex.Helper.Logger.TxtFileLogger.CreateTxtFileLogger(registrySettings.DesktopLogFolder);
        }

        /// <summary>
        /// Recreates the logger at the new folder whatever the value of LoggingEnabled, which is
        /// left unchanged.
        /// </summary>
        internal static void ToggleLoggerPath(string path)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            registrySettings.DesktopLogFolder = path;
            ZendaRex.Helper.Logger.TxtFileLogger.CreateTxtFileLogger(path);
        }

        /// <summary>
        /// The logger is created even when logging is disabled, so turning logging on later only
        /// needs the flag and a recreate.
        /// </summary>
        internal void SetupLogger()
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            TxtFileLogger.LoggingEnabled = registrySettings.DesktopLoggingEnabled;
            ZendaRex.Helper.Logger.TxtFileLogger.CreateTxtFileLogger(registrySettings.DesktopLogFolder);
        }

        /// <summary>
        /// Holds the last presenter given to SetActivePresenter that implements
        /// IDocOrNodeSelectable.
        /// </summary>
        public static IDocOrNodeSelectable ActiveDocOrNodeSelectablePresenter { get; set; }

        /// <summary>
        /// A null presenter, or one that does not implement the interface, is ignored and leaves
        /// the previous value in place, so the property can still point to a presenter that is no
        /// longer active.
        /// </summary>
        public static void SetActivePresenter(MeltaRexAbstractPresenter presenter)
        {
            if (presenter == null) return;
            if (presenter is IDocOrNodeSelectable)
                ActiveDocOrNodeSelectablePresenter = (IDocOrNodeSelectable)presenter;
        }

        /// <summary>
        /// A null session only clears the current session, without saving its profile or stopping
        /// its watchers, and leaves it in Sessions. The Contains check keeps each session in the
        /// list once.
        /// </summary>
        public static void SwitchDatabase(DesktopSession newSession)
        {
            if (newSession == null)
            {
                _currentSession = null;
                return;
            }

            if (!Sessions.Contains(newSession))
                Sessions.Add(newSession);

            var progressBar = new Managers.LoadingDialog.UiProgressBar();
            progressBar.ShowLoadingDialog("Switching Database...");

            try
            {
                // The old session's profile is saved and its watchers are deleted while
                // _currentSession still refers to it; after the reassignment below, this method
                // can no longer reach it.
                if (_currentSession != null)
                {
                    _currentSession.SaveUserProfile();
                    _currentSession.TakeUpManager.StopAndDeleteAllFileWatchers();
                }
                _currentSession = newSession;
                // Points NetTiers at the new session's connection before the image lists and UI
                // are reloaded.
                _currentSession.DbConnSettings.SwitchNetTiersProvider();

                ImageListManager.InitalizeLists();

                newSession.LoadNewUi();
                _currentSession.TakeUpManager.SetupFileWatchersForTakeupFolders();

                _currentSession.OpenFileManager.SetupTimers();
                _currentSession.OpenFileManager.StartAllTimers();
            }
            finally
            {
                // Closes the progress dialog even if a step throws; the exception then propagates
                // and skips the log line, with _currentSession possibly already set to the new
                // session.
                progressBar.Close();
            }

            DesktopUiController.Log("Switched Db to: " + ConnectionScope.Current.DataProvider.Name, MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Sql);
        }

        /// <summary>
        /// Unlike LoadApplication, this also runs the on-login workflow triggers, but it neither
        /// clears temp directories nor processes arguments; it returns null when the dialog is
        /// cancelled.
        /// </summary>
        public Form OpenLogin(bool loggingOff, bool isShowReadmeIfNewVersion)
        {
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            LoginView loginView = new LoginView(registrySettings);
            loginView.IsBlockAutoSignIn = loggingOff;
            if (FormManager.OpenFormDialogInCenterOfMainForm(loginView) == DialogResult.OK)
            {
                var sessionStateFromLoginView = loginView.GetSessionState();
                LoadSession(sessionStateFromLoginView);

                var mainView = ShowMainView(isShowReadmeIfNewVersion);
                CommonFunction.InitalizeOnLoginWorkflowTriggers();

                _currentSession.TakeUpManager.SetupFileWatchersForTakeupFolders();
                return mainView;
            }
            //if logged off but didnt log back in
            return null;
        }

        private void ShowSetupWzard()
        {
            DesktopUiController.OpenDialogView(DesktopViewsEnum.SetupWizard);
        }

        public Form ShowMainView(bool isShowReadmeIfNewVersion)
        {
            CommonFunction.TestNetTiersAndIOOutOfSync();
            // Reuses an already open form named "MainView" if there is one, otherwise creates it;
            // bounds and the maximized state are applied after Show.
            MainView view = (MainView)Application.OpenForms["MainView"] ?? new MainView();
            view.InitalizeUiLayout();
            view.Show();
            view.SetWindowBounds();
            view.SetWindowState_Maximized();

            if (isShowReadmeIfNewVersion)
                ShowReadMeNotesIfNewMinorVersion();
            return view;
        }

        /// <summary>
        /// Shows the readme when the stored last client version differs in minor version from
        /// SessionBase.ClientVersion, or on the first run for this Windows profile. Both markers
        /// are updated before the notes open, so they appear once per version.
        /// </summary>
        private void ShowReadMeNotesIfNewMinorVersion()
        {
            string lastClientVersion = CurrentSession.UserProfileSettings.LastClientVersionUserHasLoggedInto;
            string serverBuildVersion = MeltaRex.Domain.Context.SessionBase.ClientVersion;
            bool isVersionNew = SqlUpdateManager.HasDatabaseMinorVersionChanged(lastClientVersion, serverBuildVersion);
            bool firstRun = RegistryConnector.IsFirstTimeRunOnWindowsProfileAfterInstall;
            if (isVersionNew || firstRun)
            {
                RegistryConnector.IsFirstTimeRunOnWindowsProfileAfterInstall = false;
                CurrentSession.UserProfileSettings.LastClientVersionUserHasLoggedInto = MeltaRex.Domain.Context.SessionBase.ClientVersion;
                FormManager.OpenReadmeNotes();
            }
        }

        internal static void Exit()
        {
            Context.ExitApplication();
        }

        /// <summary>
        /// Ends the process at once with exit code 1, skipping TidyUpUserSession, so no profile is
        /// saved and no license slot is released.
        /// </summary>
        public static void KillApplication()
        {
            Environment.Exit(1);
        }

        /// <summary>
        /// Cleanup runs before Application.Exit. TidyUpUserSession does not reset the current
        /// session, so the TakeUpManager check below can still see it.
        /// </summary>
        internal override void ExitApplication()
        {
            TidyUpUserSession();

            if (CurrentSession != null && CurrentSession.TakeUpManager != null)
                CurrentSession.TakeUpManager.StopTimers();
            DocPropsView.ApplicationClosing = true;
            Application.Exit();
        }

        /// <summary>
        /// Handles the current session first: it stops timers, clears temp directories and checks
        /// the user's checked-out files. It then tears down every entry in Sessions, sets each to
        /// null and empties the list.
        /// </summary>
        internal static void TidyUpUserSession()
        {
            if (CurrentSession != null)
            {
                CurrentSession.OpenFileManager.StopAllTimers();
                CurrentSession.TakeUpManager.StopTimers();
                CommonFunction.ClearOpenFilesAndPreviewFilesFromTempDirectories();
                CommonFunction.CheckIfFilesCheckedOutForUserId(CurrentSession.Current_User_ID);
            }
            for (int i = 0; i < Sessions.Count; i++)
            {
                // Points NetTiers at this session's database before its profile is saved and its
                // license slot is released.
                Sessions[i].DbConnSettings.SwitchNetTiersProvider();
                Sessions[i].SaveUserProfile();
                Sessions[i].TakeUpManager.StopTimers();
                Sessions[i].OpenFileManager.StopAllTimers();
                Sessions[i].DomainGateway.Licensor.RemoveCurrentUserFromLicenseSlot();
                Sessions[i].OpenFileManager.OpenedFiles.Clear();
                Sessions[i].TakeUpManager.ComDocumentsIn.Clear();
                Sessions[i].DbConnSettings.SqlDataCache.StopCache();
                Sessions[i].DbConnSettings.SqlDataCache = null;
                Sessions[i] = null;
            }
            Sessions.Clear();
        }

        /// <summary>
        /// Cleans up only the current session before Application.Restart; other entries in Sessions
        /// are not saved or released.
        /// </summary>
        public override void RestartApplication()
        {
            CurrentSession.DbConnSettings.SqlDataCache.ClearCache();
            CurrentSession.DbConnSettings.SqlDataCache.StopCache();
            CommonFunction.ClearOpenFilesAndPreviewFilesFromTempDirectories();
            CurrentSession.SaveUserProfile();
            MeltaRex.Domain.Licensing.ILicensable licensor = CurrentSession.DomainGateway.Licensor;
            licensor.RemoveCurrentUserFromLicenseSlot();
            DocPropsView.ApplicationClosing = true;
            Application.Restart();
        }

        internal static void LogOffMeltaRex()
        {
            // Does nothing when the controller has no main view registered.
            var view = DesktopUiController.GetView(DesktopViewsEnum.MainView);
            if (view == null) return;
            ((MainView)view).LogOffMeltaRex();
        }

        internal static void LogOff()
        {
            TidyUpUserSession();
        }

        #region KeyboardListenerStuff

        /// <summary>
        /// Forwards every global key event to IrlLinkManager.
        /// </summary>
        internal void KeyboardListener_s_KeyEventHandler(object sender, EventArgs e)
        {
            IrlLinkManager.ProcessKeyboardInput(e);
        }

        internal void AddKeyboardListnerHandler()
        {
            KeyboardListenerManager.s_KeyEventHandler += new EventHandler(KeyboardListener_s_KeyEventHandler);
        }

        internal void RemoveKeyboardListnerHandler()
        {
            // Removal works with a new delegate because delegates compare equal by target and
            // method; Add and Remove calls must be balanced to avoid duplicate handling.
            KeyboardListenerManager.s_KeyEventHandler -= new EventHandler(KeyboardListener_s_KeyEventHandler);
        }

        #endregion

        #region Load
        /// <summary>
        /// If the login dialog is not confirmed, no session is loaded and no main view is shown.
        /// </summary>
        public void LoadApplication(string factoryPath, bool isShowEula, bool isShowReadmeIfNewVersion, IEnumerable<string> arguments)
        {
            AddKeyboardListnerHandler();
            var registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            var loginView = new LoginView(registrySettings, factoryPath, isShowEula);
            if (FormManager.OpenFormDialogInCenterOfMainForm(loginView) == DialogResult.OK)
            {
                var sessionStateFromLoginView = loginView.GetSessionState();
                LoadSession(sessionStateFromLoginView);
                CommonFunction.ClearOpenFilesAndPreviewFilesFromTempDirectories();
                ShowMainView(isShowReadmeIfNewVersion);

                // Arguments are processed after the main view and watchers exist, since they open
                // searches and feed the take-up manager.
                _currentSession.TakeUpManager.SetupFileWatchersForTakeupFolders();
                ProcessAppStartArguments(arguments);
            }
        }

        private void ProcessAppStartArguments(IEnumerable<string> arguments)
        {
            if (arguments != null)
            {
                foreach (var item in arguments)
                {
                    // Prefixes are matched without regard to case. For example, "meltarex:123"
                    // becomes "MELTAREX:123", then "123", and opens document 123. A suffix that
                    // does not parse as an int is ignored.
                    if (item != null)
                        if (item.ToUpper().StartsWith("meltarex:".ToUpper()))
                        {
                            // Replace removes every occurrence of the prefix, not just the leading
                            // one, so "MELTAREX:MELTAREX:5" also yields 5.
                            var docIdString = item.ToUpper().Replace("meltarex:".ToUpper(), string.Empty);
                            int number = -1;
                            if (int.TryParse(docIdString, out number))
                                IrlLinkManager.OpenIrLSearch(number, "Document_ID");
                        }
                        else if (item.ToUpper().StartsWith("/DocumentId:".ToUpper()))
                        {
                            var docIdString = item.ToUpper().Replace("/DocumentId:".ToUpper(), string.Empty);
                            int number = -1;
                            if (int.TryParse(docIdString, out number))
                                IrlLinkManager.OpenIrLSearch(number, "Document_ID");
                        }
                        else if (item.ToUpper().StartsWith("/LegacyId:".ToUpper()))
                        {
                            var legacyIdString = item.ToUpper().Replace("/LegacyId:".ToUpper(), string.Empty);
                            int number = -1;
                            if (int.TryParse(legacyIdString, out number))
                                IrlLinkManager.OpenIrLSearch(number, "Legacy_ID");
                        }
                        else
                        {
                            // Any other argument is treated as a file path: only existing files
                            // are kept, and an exception during the check skips that argument
                            // silently.
                            try
                            {
                                if (File.Exists(item))
                                    _listSendToPath.Add(item);
                            }
                            catch (Exception)
                            {
                            }
                        }
                }
                // Send-to files are added in one batch after all arguments are read.
                if (_listSendToPath.Any())
                    _currentSession.TakeUpManager.AddComInFilesFromSendTo(_listSendToPath);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates a resource manager but registers no components, so components stays null and
        /// Dispose skips it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesktopContext));

        }

        #endregion
    }
}
