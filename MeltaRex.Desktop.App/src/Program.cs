using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.App
{
    static class Program
    {
        /// <summary>
        /// Opens the login window and, after a login, the main window. The data layer
        /// (MeltaRex.Data.MsSql.dll) is loaded from the program's own folder.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception that a window lets through shows the exception dialog, as .NET does by
            // default; Mono (not user-interactive there) would end the program. Its Abort quits.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                Application.ThreadException += (sender, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
            var context = new DesktopContext(args, Application.StartupPath, true, true);
            // No session means the login window was closed without a login.
            if (DesktopContextBase.CurrentSession == null)
                return;
            Application.Run(context);
        }
    }
}
