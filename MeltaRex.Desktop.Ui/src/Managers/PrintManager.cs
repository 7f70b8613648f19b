/*
 * Produces cover sheets and sends files or generated pages to the printer. An instance reads the
 * cover-sheet property type ids and the RTF cover-sheet template once, in its constructor, from
 * the current session's profile. PrintCoverSheetRtf and PrintHtmlCoverSheet fill a template with
 * property values and write the result into the temp preview folder, returning the path. PrintPath
 * loads a path into a new WebBrowser; the page prints later, when the DocumentCompleted handler
 * runs, not before PrintPath returns. The static entry points tie these together:
 * PrintPropertyCoverSheets creates one HTML file and prints it once per copy, and PrintFiles hands
 * document ids to CommonFunction.Open_Files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.Settings;

using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Services;

using ZendaRex.Helper.Folder;
using MeltaRex.Domain.FilesAndFolders;

namespace MeltaRex.Desktop.Ui.Managers
{
    /// <summary>
    /// Template and type ids are captured at construction, so an existing instance does not see
    /// later profile changes.
    /// </summary>
    internal class PrintManager
    {
        public enum PrintTypeEnum
        {
            DocumentCoverPage,
            PropertiesCoverPage
        }

        /// <summary>
        /// RTF template text copied from UserProfileSettings.Cover_Sheet_Rtf in the constructor.
        /// </summary>
        private readonly string _coverSheetRtf;

        /// <summary>
        /// Property type ids whose values are listed on the HTML cover sheet, in this order.
        /// </summary>
        private readonly int[] _listPropertyTypeIds;

        /// <summary>
        /// Session passed to the property-replacement helpers.
        /// </summary>
        private SessionBase _conn;

        private bool _printed;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintManager"/> class.
        /// </summary>
        /// <param name="conn"></param>
        public PrintManager(SessionBase conn)
        {
            _conn = conn;

            _listPropertyTypeIds = CommonFunction.Get_Cover_Sheet_Index_Type_List();
            _coverSheetRtf = DesktopContextBase.CurrentSession.UserProfileSettings.Cover_Sheet_Rtf.ToString();
        }

        /// <summary>
        /// Prints the file at the path using a web browser control.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="showPrintDialog"></param>
        internal void PrintPath(string path, bool showPrintDialog)
        {
            // Each call makes its own browser, so several calls can be printing at once;
            // PrintDocument disposes the browser after printing it.
            var webBrowserForPrinting = new WebBrowser();
            webBrowserForPrinting.DocumentCompleted += PrintDocument;
            webBrowserForPrinting.Navigate(path);
        }

        private void webBrowserForPrinting_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            ((WebBrowser)sender).Print();
            ((WebBrowser)sender).Dispose();
            _printed = true;

        }

        /// <summary>
        /// Runs when the browser finishes loading; it prints the loaded page and then disposes the
        /// browser, so the sender must not be used afterwards.
        /// </summary>
        private void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ((WebBrowser)sender).Print();
            ((WebBrowser)sender).Dispose();
            _printed = true;
        }

        /// <summary>
        /// Builds an HTML cover sheet for the document.
        /// </summary>
        /// <param name="documentInfo"></param>
        internal void PrintCoverSheetHtml(Doc documentInfo)
        {
            // Builds an HTML page in which each configured property type becomes a line "Type
            // display name: value, value".
            var bllDocument = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var htmlString = new StringBuilder();
            htmlString.AppendLine("<html>");
            htmlString.AppendLine("<head>");
            htmlString.AppendLine("<title>");
            htmlString.AppendLine(Path.GetFileName(documentInfo.Original_File_Name));
            htmlString.AppendLine("</title>");
            htmlString.AppendLine("</head>");
            htmlString.AppendLine("<body>");
            htmlString.AppendLine("<div>");
            // Reads each property type definition by id and then filters the document's values on
            // its Type_ID.
            foreach (var i in _listPropertyTypeIds)
            {
                var propertyType = bllDocument.Read_Document_Property_Type_ByID(i);

                var typeList = documentInfo.PropValueAndTypes.FindAll(
                    val => val.Property_Type_ID == propertyType.Type_ID);

                var typeString = string.Empty;
                foreach (var s in typeList)
                    typeString += s.Value_Display_Name + ", ";

                // Removes the trailing separator; for example, values "A" and "B" give "A, B, ",
                // which Trim turns into "A, B," and TrimEnd(',') into "A, B".
                if (typeString.Length > 0)
                    typeString = typeString.Trim().TrimEnd(',');

                htmlString.AppendLine(propertyType.Type_Display_Name + ": " + typeString);

                // add separator lines
                htmlString.AppendLine("<br />");
                // Two breaks follow every type, including the last.
                htmlString.AppendLine("<br />");
            }

            htmlString.AppendLine("</div>");
            htmlString.AppendLine("</body>");
            htmlString.AppendLine("</html>");

            var printTextBox = new RichTextBox();
        }

        /// <summary>
        /// Writes the RTF cover sheet for the document to the temp preview folder.
        /// </summary>
        /// <param name="documentInfo"></param>
        /// <param name="pathCoverSheetFor"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        internal string PrintCoverSheetRtf(Doc documentInfo, string pathCoverSheetFor, string extension)
        {
            // Fills the RTF template with the document's properties, the current login name and
            // the default date-time format.
            var rtfString = Domain.FilesAndFolders.Helper.ReplaceTextWithProperties(_conn, documentInfo, _coverSheetRtf, DesktopContextBase.CurrentSession.Current_User_Login_Name, SessionBase.Default_Display_DateTime_Format, null);

            var directory = string.Empty;
            SettingsManager.GetTempPreviewFileFolder(out directory);
            // The name comes from the target file without its extension, and the extension must
            // come without a dot. For example, "C:\docs\report.pdf" with "rtf" gives "<temp
            // folder>\COVERSHEET-report).rtf". WriteAllText overwrites a file of that name if one
            // exists.
            var newFilePath = directory + @"\COVERSHEET-" + Path.GetFileNameWithoutExtension(pathCoverSheetFor) + ")." + extension;
            File.WriteAllText(newFilePath, rtfString.ToString());
            return newFilePath;
        }

        /// <summary>
        /// Prints HTML cover sheet.
        /// </summary>
        /// <param name="htmlTemplateId">The HTML template id.</param>
        /// <param name="properties">The properties.</param>
        /// <returns>The path to the printed cover sheet.</returns>
        internal string PrintHtmlCoverSheet(short? htmlTemplateId, List<PropValueAndType> properties)
        {
            // htmlTemplateId must have a value, since .Value throws on null. A template that is
            // not found leaves resultString empty, so an empty .html file is still written and its
            // path returned.
            var resultString = new StringBuilder();
            var htmlTemplateService = new HtmlDocumentTemplateService();
            var htmlTemplate = htmlTemplateService.GetByIdWithTransaction(htmlTemplateId.Value);
            if (htmlTemplate != null)
                resultString = Domain.FilesAndFolders.Helper.ReplaceTextWithProperties(_conn, properties, htmlTemplate.Html, SessionBase.Default_Display_DateTime_Format);

            var directory = string.Empty;
            SettingsManager.GetTempPreviewFileFolder(out directory);
            // The target .html path in the temp preview folder comes from
            // FolderUtility.GetAvailablePath.
            var testFilePath = FolderUtility.GetAvailablePath(".html", directory, false);
            File.WriteAllText(testFilePath, resultString.ToString());

            return testFilePath;
        }

        /// <summary>
        /// Prints the files.
        /// </summary>
        /// <param name="documentIdList">The document ID list.</param>
        /// <param name="action">The action.</param>
        /// <param name="printDocumentCoverSheet">if set to <c>true</c> [print document cover sheet].</param>
        /// <param name="printByWebBrowserControl">if set to <c>true</c> [print by web browser control].</param>
        public static void PrintFiles(List<int> documentIdList, string action, bool printDocumentCoverSheet, bool printByWebBrowserControl)
        {
            // An empty id list returns without opening anything.
            if (documentIdList.Count == 0)
                return;

            // No cover-sheet path is ever given from here; the remaining arguments pass fixed
            // values.
            string pathCoverSheetFor = null;
            CommonFunction.Open_Files(documentIdList, action, pathCoverSheetFor, printDocumentCoverSheet, printByWebBrowserControl, false, new List<KeyValuePair<string, string>>(), true);
        }

        /// <summary>
        /// Prints the property cover sheets.
        /// </summary>
        /// <param name="htmlTemplateId">The HTML template id.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        public static void PrintPropertyCoverSheets(short? htmlTemplateId, List<PropValueAndType> properties, int numberOfCopies)
        {
            // Generates the HTML file once, then prints it once per copy, each through its own
            // browser; zero or negative copies print nothing.
            var printManager = new PrintManager(DesktopContextBase.CurrentSession);
            var printPath = printManager.PrintHtmlCoverSheet(htmlTemplateId, properties);

            var printingManager = new PrintManager(DesktopContextBase.CurrentSession);

            for (var i = 1; i <= numberOfCopies; i++)
                printingManager.PrintPath(printPath, false);
        }

        /// <summary>
        /// Opens the properties cover sheet background worker_ do work.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs" /> instance containing the event data.</param>
        private static void openPropertiesCoverSheetBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Opens the properties cover sheet background worker_ run worker completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private static void openPropertiesCoverSheetBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Result must be an OpenPropertiesCoverSheetBackgroundWorker, and its status entry
            // is removed from the dock only when present.
            var result = (OpenPropertiesCoverSheetBackgroundWorker)e.Result;

            if (result.UserControlStatus != null)
                FormManagement.FormManager.RemoveUserControlStatusFromFormDockControlStatus(result.UserControlStatus);
        }

        /// <summary>
        /// Determines whether the action is one of the verbs, ignoring case.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="verbs">The verbs.</param>
        /// <returns><c>true</c> if the action is found; otherwise, <c>false</c>.</returns>
        internal static bool DoesActionExistInVerbs(string action, string[] verbs)
        {
            // Compares with culture-sensitive ToLower; an empty verbs array returns false.
            foreach (var verb in verbs)
                if (verb.ToLower() == action.ToLower())
                    return true;

            return false;
        }
    }
}
