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
            var context = new DesktopContext(args, Application.StartupPath, true, true);
            // No session means the login window was closed without a login.
            if (DesktopContextBase.CurrentSession == null)
                return;
            Application.Run(context);
        }
    }
}
