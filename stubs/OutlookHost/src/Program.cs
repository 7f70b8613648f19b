// Stand-in for Outlook loading the add-in, for the README's example: Outlook is a host program that
// can't run here, so this does the host's part and no more. It holds a mailbox in memory with one
// mail in its Inbox, creates the add-in registered as TelriLia.AddinModule as Outlook would, tells it
// that Outlook has started, selects the mail in the explorer and clicks the add-in's menu button
// with the caption given ("File to IO Add (Copy)" when none is). Everything after that is the
// add-in's own code; this prints the files that it wrote into its Outlook filing folders (direct and
// take-up), and the mail's categories. When a task pane is open, the host raises the explorer's selection
// change, as Outlook does when the user clicks the mail, and stays while one is open, as Outlook does.
// Before that it sets up what the user would have: the connection settings as the login window saves
// them, "Sign me in automatically" ticked, so that the add-in's own login window signs the first user
// in. A host never creates the database: it must be one that the program made with New Database.
// Arguments: server, SQL login, SQL password, database name and, optionally, the caption of the button
// to click.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using AddinExpress.MSO;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Registry;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    internal static class Program
    {
        private const string AddinProgId = "TelriLia.AddinModule";
        private const string FilingButtonCaption = "File to IO Add (Copy)";

        private const string FirstUser = "office", FirstUserPassword = "PASSWORD_PLACEHOLDER";

        [STAThread]
        private static int Main(string[] args)
        {
            string server = args[0], sqlLogin = args[1], sqlPassword = args[2], database = args[3];
            string caption = args.Length > 4 && args[4] != "" ? args[4] : FilingButtonCaption;
            if (!DatabaseExists(server, database, sqlLogin, sqlPassword))
            {
                Console.Error.WriteLine("No database " + database + " on " + server + ": make it with the program's New Database first");
                return 2;
            }
            SaveLoginSettings(server, database, sqlLogin, sqlPassword);

            var outlook = new MemoryApplication("user@mailbox.example");
            MemoryMailItem mail = outlook.MemorySession.Inbox.Add(new MemoryMailItem
            {
                Subject = "Invoice 1042 for March",
                SenderName = "Accounts",
                SenderEmailAddress = "accounts@supplier.example",
                To = "user@mailbox.example",
                Body = "Please find the invoice for March attached.",
                SentOn = DateTime.Now.AddMinutes(-5),
                ReceivedTime = DateTime.Now.AddMinutes(-4)
            });
            mail.AddAttachment("Invoice 1042.txt", System.Text.Encoding.UTF8.GetBytes("Invoice 1042: 3 items, 120.00"));

            // Outlook creates each registered add-in from its ProgId and hands it the application.
            Type addinType = Type.GetType(AddinProgId + ", TelriLia", true);
            var addin = (ADXAddinModule)Activator.CreateInstance(addinType);
            addin.ConnectToHost(outlook, ADXOfficeHostApp.ohaOutlook, 16);

            outlook.Explorer.Select(mail);
            string[] filingFolders = { FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder, FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder };
            string[] before = filingFolders.SelectMany(FilesIn).ToArray();

            ADXCommandBarButton button = addin.GetContainer().Components.OfType<ADXCommandBarButton>()
                .First(control => control.Caption == caption);
            Console.WriteLine("Clicking \"" + caption + "\" with \"" + mail.Subject + "\" selected");
            button.RaiseClick();
            // With a pane shown, the mail's selection is told as Outlook tells of a user's click on it.
            if (addin.TaskPanes.Any(pane => pane.Visible))
                addin.GetContainer().Components.OfType<ADXOutlookAppEvents>().First().RaiseExplorerSelectionChange(outlook.Explorer);
            while (addin.TaskPanes.Any(pane => pane.Visible))
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }

            string[] filed = filingFolders.SelectMany(FilesIn).Except(before).ToArray();
            foreach (string file in filed)
                Console.WriteLine("Filed: " + file.Replace('\\', Path.DirectorySeparatorChar));
            Console.WriteLine("Categories of the mail: " + mail.Categories);

            addin.BeginShutdown();
            addin.Dispose();
            return filed.Any() || !string.IsNullOrEmpty(mail.Categories) ? 0 : 1;
        }

        private static string ConnectionString(string server, string database, string sqlLogin, string sqlPassword)
        {
            string error;
            return BLSystemInformationManager.Format_ConnectionString(EnumDatabaseType.MSSQL, server, database, false, sqlLogin, sqlPassword, out error);
        }

        private static bool DatabaseExists(string server, string database, string sqlLogin, string sqlPassword)
        {
            using (var connection = new SqlConnection(ConnectionString(server, "master", sqlLogin, sqlPassword)))
            using (var command = new SqlCommand("SELECT DB_ID(@name)", connection))
            {
                command.Parameters.AddWithValue("@name", database);
                connection.Open();
                return command.ExecuteScalar() != DBNull.Value;
            }
        }

        /// <summary>
        /// The settings that the login window saves when the first user signs in with "Remember my
        /// password" and "Sign me in automatically" ticked, in the user's registry where the add-in reads them.
        /// </summary>
        private static void SaveLoginSettings(string server, string database, string sqlLogin, string sqlPassword)
        {
            RegistrySettings settings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            settings.UseConnectionFile = false;
            settings.ServerName = server;
            settings.Database = database;
            settings.UseWindowsAuthentication = false;
            settings.UserName = sqlLogin;
            settings.Password = sqlPassword;
            settings.IsSettingConfigured = true;
            settings.IsRememberUserName = settings.IsRememberPassword = settings.IsSignInAutomatically = true;
            settings.RememberedUserName = FirstUser;
            settings.RememberedPassword = FirstUserPassword;
        }

        private static string[] FilesIn(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        }
    }
}
