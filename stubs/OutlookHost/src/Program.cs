// Stand-in for Outlook loading the add-in, for the README's example: Outlook is a host program that
// can't run here, so this does the host's part and no more. It holds a mailbox in memory with one
// mail in its Inbox, creates the add-in registered as TelriLia.AddinModule as Outlook would, tells it
// that Outlook has started, selects the mail in the explorer and clicks the add-in's menu button
// with the caption given ("File to IO Add (Copy)" when none is). Everything after that is the
// add-in's own code; this prints the files that it wrote into its Outlook filing folders (direct and
// take-up), and the mail's categories. While a task pane is open, the host stays, as Outlook does.
// Before that it sets up what the user would have: the database that the login window's New Database
// makes (006's scripts, as NewDatabaseView runs them), when the server lacks it, and the user's
// connection settings as the login window saves them, "Sign me in automatically" ticked, so that the
// add-in's own login window signs the first user in. Arguments: server, SQL login, SQL password and,
// optionally, the caption of the button to click.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using AddinExpress.MSO;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Desktop.Resources;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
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

        private const string DatabaseName = ConstsToRefactor.Default_Database_Name;
        private const string FirstUser = "office", FirstUserPassword = "PASSWORD_PLACEHOLDER";

        [STAThread]
        private static int Main(string[] args)
        {
            string server = args[0], sqlLogin = args[1], sqlPassword = args[2];
            string caption = args.Length > 3 && args[3] != "" ? args[3] : FilingButtonCaption;
            if (!DatabaseExists(server, sqlLogin, sqlPassword))
                CreateDatabase(server, sqlLogin, sqlPassword);
            SaveLoginSettings(server, sqlLogin, sqlPassword);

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

        private static bool DatabaseExists(string server, string sqlLogin, string sqlPassword)
        {
            using (var connection = new SqlConnection(ConnectionString(server, "master", sqlLogin, sqlPassword)))
            using (var command = new SqlCommand("SELECT DB_ID(@name)", connection))
            {
                command.Parameters.AddWithValue("@name", DatabaseName);
                connection.Open();
                return command.ExecuteScalar() != DBNull.Value;
            }
        }

        /// <summary>
        /// As the login window's New Database does it: the create script on master, then the tables and
        /// data script, one batch per "\r\nGO". A host makes no licence key: the database gets none, and the
        /// add-in's session (OfficeDesktopContext) runs with the licensing that its code sets.
        /// </summary>
        private static void CreateDatabase(string server, string sqlLogin, string sqlPassword)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "MeltaRexDataFiles");
            Directory.CreateDirectory(folder);
            RunScript(server, "master", sqlLogin, sqlPassword, "CreateStandardDatabase.sql",
                new Dictionary<string, string> { ["-DATABASE_DIRECTORY-"] = folder, ["-DATABASE_NAME-"] = DatabaseName });
            RunScript(server, DatabaseName, sqlLogin, sqlPassword, "CreateStandardTablesAndData.sql",
                new Dictionary<string, string> { ["-DATABASE_DIRECTORY-"] = folder, ["-DATABASE_NAME-"] = DatabaseName, ["-TRIAL_LICENSE_KEY-"] = string.Empty });
            Console.WriteLine("Created the database " + DatabaseName + " on " + server);
        }

        private static void RunScript(string server, string database, string sqlLogin, string sqlPassword, string scriptName, Dictionary<string, string> replacements)
        {
            string script = replacements.Aggregate(ResourceGetter.GetSqlCreateDatabaseResource(scriptName), (text, pair) => text.Replace(pair.Key, pair.Value));
            var factory = new BLFactory(AppDomain.CurrentDomain.BaseDirectory, EnumDatabaseType.MSSQL);
            var connection = new DbConn(factory, ConnectionString(server, database, sqlLogin, sqlPassword), 0, 1, 1, "office");
            var manager = new BLDocumentManager(new DbConnOnlyAdminSessionWithNoCache(connection));
            foreach (string batch in script.Split(new[] { "\r\nGO" }, StringSplitOptions.RemoveEmptyEntries))
                manager.ExecuteSqlScript_withNoTrans(batch);
        }

        /// <summary>
        /// The settings that the login window saves when the first user signs in with "Remember my
        /// password" and "Sign me in automatically" ticked, in the user's registry where the add-in reads them.
        /// </summary>
        private static void SaveLoginSettings(string server, string sqlLogin, string sqlPassword)
        {
            RegistrySettings settings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            settings.UseConnectionFile = false;
            settings.ServerName = server;
            settings.Database = DatabaseName;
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
