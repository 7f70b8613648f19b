/*
 * Static helpers shared by the UI integration fixtures. SetupTest prepares a fresh test
 * environment, registry logon values and a DesktopContext, after which views are opened, refreshed
 * and closed through the static DesktopContext.DesktopUiController. Waiting is done by pumping
 * Application.DoEvents for a fixed number of seconds, not by polling any condition.
 * PressAllMainMenuButtons invokes public parameterless ButtonClickHandler methods by reflection
 * and relies on a shared Windows Forms timer to close any modal dialog a handler opens.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.Main;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.Registry;
using MeltaRex.Desktop.Ui.Views.Login;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Desktop.Ui.Base;
using System.Threading;
using ZendaRex.Helper.Reflection;
using Timer = System.Windows.Forms.Timer;
using ZendaRex.Helper.UnManagedCode;
using System.Reflection;
using NUnit.Framework;
using ZendaRex.Helper.Attributes;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests
{
    public class QuickUiTests 
    {
        /// <summary>
        /// Seconds that OpenView pumps events after opening a view.
        /// </summary>
        private static int _uiEventTimeWait = 3;
        /// <summary>
        /// Seconds that WaitForCacheToUpdate pumps events; the fixtures use it between most steps.
        /// </summary>
        private static int _cacheUpdateTimeWait = 2;
        /// <summary>
        /// Shared by StartDialogWindowAutoCloser and Timer_Tick; as a Windows Forms timer it ticks
        /// only while a message loop on this thread is running.
        /// </summary>
        private static Timer timer = new Timer();
        public static void SetupTest()
        {

            QuickTests.DeleteDocsInMeltaRexFolders();
            Standard.Setup.TestEnvironmentV11 testEnv = new Standard.Setup.TestEnvironmentV11();
            testEnv.CreateWithNoSessionState();
            QuickUiTests.SetRegistryForUiLogon();
            TestSettingsBase tsb = TestSettingsBase.GetTestSettings();
            // The instance is not kept; later calls go through the static
            // DesktopContext.DesktopUiController.
            DesktopContext dc = new DesktopContext(null,
                tsb.DAMSSQL_PATH, false, false);
            QuickUiTests.WaitForCacheToUpdate();
        }
        public static void TearDownTest()
        {
            QuickTests.TearDownTest();
        }
        public static void LoadEmptyView()
        {
            DockPanelUtility.LoadEmptyView();
        }
        public static void OpenPropsViews()
        {
            OpenView(DesktopViewsEnum.DocPropsView);
            OpenView(DesktopViewsEnum.WorkflowPropsView);
            OpenView(DesktopViewsEnum.UserDefinedPropsView);
        }

        public static void CloseAllViews()
        {
            QuickUiTests.CloseAllViews(new List<Form>());
        }

        public static void CloseAllViews(List<Form> formExclusions)
        {
           // Forms are first gathered into a separate list, because closing a form removes it from
           // Application.OpenForms, and changing that collection inside the foreach would throw.
           List<Form> pendingFormsToClose = new ZendaRexList<Form>();
           foreach (Form form in Application.OpenForms)
           {
                   // Exclusions are matched by reference and are never added, so they are never
                   // closed.
                   if (formExclusions.Exists(val => val == form))
                       continue;
                   pendingFormsToClose.Add(form);
               }
            // The loop stops at one form, so one is always left open. A form named MainView is
            // never closed: once it reaches index 0, the form behind it is closed instead.
            // Example: [A, MainView, B] closes A, then B, leaving MainView; [A, B] closes A and
            // leaves B.
            while (pendingFormsToClose.Count > 1)
            {
                if (pendingFormsToClose[0].Name=="MainView")
                {
                    pendingFormsToClose[1].Close();
                    pendingFormsToClose.Remove(pendingFormsToClose[1]);

                }
                else
                {
                    CloseView(pendingFormsToClose[0]);
                    pendingFormsToClose.Remove(pendingFormsToClose[0]);
                }
            }
        }

        private static void CloseView(Form openForm)
        {
            // When called from another thread, the close is marshalled onto the thread that owns
            // the form's handle and runs there.
            if (openForm.InvokeRequired)
                openForm.Invoke(new Action(() => CloseView(openForm)));
            else
                openForm.Close();
        }

        public static void CheckReinitalizesSuccessfully(DesktopViewsEnum viewEnum)
        {
            MeltaRexDockableView idv = DesktopContext.DesktopUiController.GetView(viewEnum);
            // No assertion follows; the check fails only if the call or the events pumped for one
            // second afterwards throw.
            idv.ReInitalizeControl();
            QuickUiTests.WaitForUiEvents(0, 1);
        }

        public static void CheckRefreshesSuccessfully(DesktopViewsEnum viewEnum)
        {
            MeltaRexDockableView idv = DesktopContext.DesktopUiController.GetView(viewEnum);
            // As with reinitialising, success here means only that nothing threw during the call
            // or the one-second pump.
            idv.RefreshControl();
            QuickUiTests.WaitForUiEvents(0, 1);
        }

        public static MeltaRexDockableView OpenView(DesktopViewsEnum viewEnum)
        {
            MeltaRexDockableView idv = DesktopContext.DesktopUiController.OpenSingleInstanceView(viewEnum);
            QuickUiTests.WaitForUiEvents(0, _uiEventTimeWait);
            Assert.IsTrue(idv != null);
            // Reading Handle makes Windows Forms create the window handle if it does not exist
            // yet.
            IntPtr iPtr = idv.Handle;
            Assert.IsTrue(true);
            Assert.IsTrue(idv.Visible);
            return idv;
        }
        internal static void WaitForCacheToUpdate()
        {
            WaitForUiEvents(0, _cacheUpdateTimeWait);
        }
        internal static void WaitForUiEvents(int minutes, int seconds)
        {
            TimeSpan ts = new TimeSpan(0, minutes, seconds);
            // For example, (0, 5) sets a deadline five seconds ahead; the loop keeps the UI thread
            // processing messages until that time passes.
            DateTime dt = DateTime.Now + ts;
            while (dt>DateTime.Now)
                System.Windows.Forms.Application.DoEvents();
        }
        public static void LogonThroughUi()
        {
            RegistrySettings registrySettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            LoginView mainView = new LoginView(registrySettings, QuickTests.GetFactoryPath(), false);
            MeltaRex.Domain.Connection.IConnectionSettings connSettings = mainView.GetConnectionSettings();
            TestSettingsBase tsb = TestSettingsBase.GetTestSettings();
            // Server and database come from the test settings and TestEnvironmentV11, replacing
            // whatever the registry held.
            connSettings.ServerName = tsb.INSTANCE_NAME;
            connSettings.Database = Standard.Setup.TestEnvironmentV11.databaseName;

            connSettings.UserName = "office";
            connSettings.Password = "PASSWORD_PLACEHOLDER";
            connSettings.UseWindowsAuthentication = true;
            connSettings.IsSignInAutomatically = true;
            mainView.SetConnectionSettings(connSettings);
            mainView.Login("office", "PASSWORD_PLACEHOLDER");
        }
        public static void SetRegistryForUiLogon()
        {
            // Stores a remembered user name and password, with automatic sign-in and Windows
            // authentication turned on, pointing at the test instance and database.
            RegistryConnector.User_Is_Remember_Password = true;
            RegistryConnector.User_Is_Remember_User_Name = true;
            RegistryConnector.User_Remembered_Password = "PASSWORD_PLACEHOLDER";
            RegistryConnector.User_Remembered_User_Name = "office";
            TestSettingsBase tsb = TestSettingsBase.GetTestSettings();
            RegistryConnector.Connection_Database_Name = Standard.Setup.TestEnvironmentV11.databaseName;
            RegistryConnector.Connection_Server_Name = tsb.INSTANCE_NAME;
            RegistryConnector.User_Is_Sign_In_Automatically = true;
            RegistryConnector.Connection_Use_Windows_Authentication = true;
        }
        public static void PressAllMainMenuButtons()
        {
            PressAllMainMenuButtons(null);
        }
    public static void PressAllMainMenuButtons(Form formToKeepFocus)
        {
            
            // DeclaredOnly leaves out inherited methods such as those of object, so only methods
            // declared on ButtonClickHandler itself are tried.
            MethodInfo[] methods = typeof(ButtonClickHandler).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            ButtonClickHandler obj = new ButtonClickHandler();
            foreach (var method in methods)
            {
                if (method.DoesMethodHaveParameters())
                    continue;
                if (method.DoesMethodHaveAttribute(typeof(IgnoreReflectionTest)))
                    continue;
                // Started before each Invoke because a handler that shows a modal dialog blocks
                // here; the dialog's own message loop lets the timer fire and close it.
                StartDialogWindowAutoCloser();
                method.Invoke(obj, null); 
                
                // Focus returns to the given form after each handler; the parameterless overload
                // passes null and skips this.
                if (formToKeepFocus != null)
                    formToKeepFocus.Focus();
            }
        }

       internal static void StartDialogWindowAutoCloser()
        {
            timer.Interval = 2000;
            timer.Tick+=new EventHandler(Timer_Tick);
            timer.Start();
        }

        static void Timer_Tick(object sender, EventArgs e)
        {
            // The timer stops only after it has closed something, so it keeps ticking every two
            // seconds until a modal form appears.
            if (QuickUiTests.IsDialogViewOpen())
            {
                QuickUiTests.CloseDialogView();
                timer.Stop();
            }
        }

        internal static void CloseDialogView()
        {
            for (int i= 0;i< Application.OpenForms.Count; i++)
                if (Application.OpenForms[i].Modal)
                    Application.OpenForms[i].Close();
        }

        internal static bool IsDialogViewOpen()
        {
            // Only forms listed in Application.OpenForms with Modal set count as dialogs.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal)
                    return true;
            }
            IntPtr wPtr = UnManagedCodeManager.FindWindow(null, "");
            return false;

        }

    }


}
