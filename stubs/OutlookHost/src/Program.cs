// Stand-in for Outlook loading the add-in, for the README's example: Outlook is a host program that
// can't run here, so this does the host's part and no more. It holds a mailbox in memory with one
// mail in its Inbox, creates the add-in registered as TelriLia.AddinModule as Outlook would, tells it
// that Outlook has started, selects the mail in the explorer and clicks the add-in's
// "File to IO Add (Copy)" menu button. Everything after that is the add-in's own code; this prints
// the files that it wrote into its Outlook filing folder, and the mail's categories.
using System;
using System.IO;
using System.Linq;
using AddinExpress.MSO;
using MeltaRex.Domain.FolderPaths;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    internal static class Program
    {
        private const string AddinProgId = "TelriLia.AddinModule";
        private const string FilingButtonCaption = "File to IO Add (Copy)";

        [STAThread]
        private static int Main()
        {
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
            string filingFolder = FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder;
            string[] before = FilesIn(filingFolder);

            ADXCommandBarButton button = addin.GetContainer().Components.OfType<ADXCommandBarButton>()
                .First(control => control.Caption == FilingButtonCaption);
            Console.WriteLine("Clicking \"" + FilingButtonCaption + "\" with \"" + mail.Subject + "\" selected");
            button.RaiseClick();

            string[] filed = FilesIn(filingFolder).Except(before).ToArray();
            foreach (string file in filed)
                Console.WriteLine("Filed: " + file);
            Console.WriteLine("Categories of the mail: " + mail.Categories);

            addin.BeginShutdown();
            return filed.Any() ? 0 : 1;
        }

        private static string[] FilesIn(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        }
    }
}
