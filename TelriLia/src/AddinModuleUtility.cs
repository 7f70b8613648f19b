/*
 * Static helpers shared by the host managers. They launch the desktop application from its
 * shortcut, run two login flows that show the login dialog and load the resulting session into the
 * desktop context, test whether a session is loaded, and compare the host's version.
 * HostMajorVersion starts at 0, so every version check returns false until it is set.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Views.Console;
using MeltaRex.Desktop.Ui.Views.Login;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Domain.AddFile.Exceptions;
using MeltaRex.Domain.Connection;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Registry;
using MeltaRex.Domain.UiViews;
using MeltaRex.Desktop.Ui.Managers;
using log4net;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using MSProject = Microsoft.Office.Interop.MSProject;
// ReSharper disable InconsistentNaming
using FrontPage = Microsoft.Office.Interop.FrontPage;
using Visio = Microsoft.Office.Interop.Visio;
using Publisher = Microsoft.Office.Interop.Publisher;
// ReSharper restore InconsistentNaming
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using ZendaRex.Helper.Desktop;

namespace TelriLia
{
	internal class AddinModuleUtility
	{
        /// <summary>
        /// Does nothing if the shortcut file is missing. Otherwise it starts the shortcut path in a
        /// normal window.
        /// </summary>
        internal static void OpenPelsaRio()
        {
            if (File.Exists(ConstsToRefactor.ApplicationShortcutPath))
            {
                Process ps = new Process();
                ps.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

                ps.StartInfo.FileName = ConstsToRefactor.ApplicationShortcutPath;

                ps.StartInfo.ErrorDialog = false;

                ps.Start();
            }
        }

        /// <summary>
        /// Unlike LoginToPelsaRio, this blocks auto sign-in so the user always sees the login
        /// form to enter new details.
        /// </summary>
        internal static void ChangeLoginDetails()
        {
            string sOfficeAddinPath = FolderUtility.GetExecutingDirectoryName();

            RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            var currentConSettings = (IConnectionSettings)current;

            var loginView = new LoginView(currentConSettings, sOfficeAddinPath, false);
            loginView.IsBlockAppExitOnCLose = true;
            loginView.IsBlockAutoSignIn = true;
            DialogResult result = loginView.ShowDialog();

            // On OK, any current session is stopped and the session list cleared before the new
            // session is added and loaded, so exactly one session is left.
            if (result == DialogResult.OK)
            {
                if (DesktopContext.CurrentSession != null)
                {
                    OfficeDesktopContext.StopSession();
                    DesktopContext.Sessions.Clear();
                }
                DesktopContext.Sessions.Add(loginView.GetSessionState());
                DesktopContext.LoadSession(loginView.GetSessionState());
            }
        }

        /// <summary>
        /// "Logged in" means only that a current session object exists. The session itself is not
        /// checked.
        /// </summary>
        internal static bool IsUserLoggedIn()
        {
            return DesktopContext.CurrentSession != null;
        }

        /// <summary>
        /// The checks compare with &gt;=. So a host major version of 15 passes all three checks, 14
        /// passes the 2007 and 2010 checks, and 12 passes only the 2007 check.
        /// </summary>
        public static int OFFICE_2007 = 12;
        public static int OFFICE_2010 = 14;
        public static int OFFICE_2013 = 15;

        public static int HostMajorVersion { get; set; }


        internal static bool IsOfficeVersion2007OrAbove()
        {
            return HostMajorVersion >= OFFICE_2007;
        }

        internal static bool IsOfficeVersion2010OrAbove()
        {
            return HostMajorVersion >= OFFICE_2010;
        }

        internal static bool IsOfficeVersion2013OrAbove()
        {
            return HostMajorVersion >= OFFICE_2013;
        }

        /// <summary>
        /// Leaves existing sessions in place and adds the new one on OK. Both TryLoginToPelsaRio
        /// versions call this only when no session is loaded. Returning the raw dialog result lets
        /// callers tell a cancel apart from a success.
        /// </summary>
        internal static DialogResult LoginToPelsaRio()
        {
            string sOfficeAddinPath = FolderUtility.GetExecutingDirectoryName();

            RegistrySettings current = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            var currentConSettings = (IConnectionSettings)current;

            var loginView = new LoginView(currentConSettings, sOfficeAddinPath, false);
            loginView.IsBlockAppExitOnCLose = true;
            DialogResult result = loginView.ShowDialog();

            if (result == DialogResult.OK)
            {
                DesktopContext.Sessions.Add(loginView.GetSessionState());
                DesktopContext.LoadSession(loginView.GetSessionState());
            }

            return result;
        }

        private static string GetOfficeDebugDirectoryName()
        {
            string exeFolder =
                "C:\\Projects\\Git\\PelsaRio\\Code\\PelsaRio\\PelsaRio.WinUI\\bin\\Debug";
            return exeFolder;
        }
	}
}
