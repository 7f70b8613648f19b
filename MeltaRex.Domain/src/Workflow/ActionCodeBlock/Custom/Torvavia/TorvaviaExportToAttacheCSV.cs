/*
 * Exports matched documents to an Attache import file. RunCodeBlock takes the advanced search from
 * a custom button trigger and reads each matched document. It adds one row per document, with
 * sixteen columns filled by small getter methods; most getters read a user-defined property by
 * system name and some return a fixed value. The rows are then written to a path the user picks in
 * a save dialog, using the header and per-line terminator from TorvaviaConsts. Document reads and
 * messages use the session given to the constructor, while the search runs on the trigger's
 * session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZendaRex.Helper.Csv;
using MeltaRex.Domain.AdvSearch;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.Torvavia
{
    /// <summary>
    /// The header and line ending passed to ExportToFile when writing the Attache import file.
    /// </summary>
    internal class TorvaviaConsts
    {
        /// <summary>
        /// Kept as a verbatim literal and handed unchanged to ExportToFile, so any edit here
        /// changes the first line of every exported file.
        /// </summary>
        internal const string CSV_HEADER = @"<KFI_version=1.0><Object_ID=619><CloseOnSuccess=True><Speed=100>";
        /// <summary>
        /// Passed as the last ExportToFile argument, the terminator written for each row.
        /// </summary>
        internal const string CSV_END_OF_LINE = "<F9><ESC><F9>";
    }

    /// <summary>
    /// Writes one row per matched document, built from its user-defined properties, into a .kfi
    /// file for Attache import.
    /// </summary>
    public class TorvaviaExportToAttacheCSV : ActionClass
    {
        /// <summary>
        /// Used for reading documents and showing messages; the search itself runs on the trigger's
        /// session, which may differ.
        /// </summary>
        private readonly SessionBase _session;
        private static string _dateFormat = "yyMMdd";

        public TorvaviaExportToAttacheCSV(SessionBase session)
        {
            _session = session;
            Name = "Torvavia export to CSV";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);

            // As in the other exports, this action only works behind a custom button trigger; any
            // other trigger throws on this cast.
            AdvSearchMaker asMaker = ((CustomButtonTrigger)trigger).AdvSearchMaker;

            // A missing maker or an empty criteria list ends the run with false and a message,
            // before any search is made.
            if (asMaker == null || asMaker.criterias.Count == 0)
            {
                _session.UiController?.ShowMessage("No advanced search criteria created");
                return false;
            }

            BLDocumentManager bLDocumentManager = new BLDocumentManager(trigger._session);
            // Reading Value on isAllVersions or isCaseSensitive throws when either nullable is
            // unset, so whatever builds the search maker must set both first.
            List<int> docInfoIds = bLDocumentManager.SelectDocumentInfoIdListBySearchCriteria(
                asMaker.criterias,
                asMaker.isAllVersions.Value,
                asMaker.propTypeId,
                asMaker.sortOrder,
                asMaker.isCaseSensitive.Value,
                false,
                true);

            // Unlike exports that filter lines after the search, this checks the id list, since
            // each matched document always yields exactly one row.
            if (docInfoIds.Count == 0)
            {
                _session.UiController?.ShowMessage("Nothing found to export");
                return false;
            }

            // Columns "1" to "16" are filled in the same order for every document, and column 16
            // repeats the cost centre from column 6.
            CsvExport csvExport = new CsvExport();

            foreach (int docInfoId in docInfoIds)
            {
                // Each document is read once and the same Doc is handed to every getter for its
                // row.
                Doc docInfo = GetDocInfo(_session, docInfoId);

                csvExport.AddRow();
                csvExport["1"] = GetSupplierCode(_session, docInfo);
                csvExport["2"] = GetInvoiceNumber(_session, docInfo);
                csvExport["3"] = GetInvoiceTotal(_session, docInfo);
                csvExport["4"] = GetReference(_session, docInfo);
                csvExport["5"] = GetDate(_session, docInfo);
                csvExport["6"] = GetCostCentre(_session, docInfo);
                csvExport["7"] = GetDueDate(_session, docInfo);
                csvExport["8"] = GetPdfLocation(_session, docInfo);
                csvExport["9"] = GetActualInvoiceDate(_session, docInfo);
                csvExport["10"] = GetDescription(_session, docInfo);
                csvExport["11"] = GetGLExpense(_session, docInfo);
                csvExport["12"] = GetQuantity(_session, docInfo);
                csvExport["13"] = GetTaxCode(_session, docInfo);
                csvExport["14"] = GetSupplierPrice(_session, docInfo);
                csvExport["15"] = GetGstLineTotal(_session, docInfo);
                csvExport["16"] = GetCostCentre(_session, docInfo);
            }

            // The dialog opens only after all rows are built, so cancelling here throws and
            // discards the finished rows without writing anything.
            string path = GetSaveCsvPath("attache import");

            // Writes the rows to the chosen path with the TorvaviaConsts header and line ending in
            // place of the empty strings other exports pass.
            csvExport.ExportToFile(false, path, false, TorvaviaConsts.CSV_HEADER, TorvaviaConsts.CSV_END_OF_LINE);

            _session.UiController?.ShowMessage("CSV file has been created at: " + path);

            return true;
        }

        /// <summary>
        /// None of the getters read the session argument; each returns its value as object, which
        /// the CsvExport indexer takes as is.
        /// </summary>
        object GetSupplierCode(SessionBase session, Doc doc)
        {
            return doc.GetUserDefinedDisplayNameBySystemName("Supplier Code");
        }

        object GetInvoiceNumber(SessionBase session, Doc doc)
        {
            return doc.GetUserDefinedDisplayNameBySystemName("Number");
        }

        /// <summary>
        /// Column 14 gets the amount excluding GST, while column 15 gets the GST amount through
        /// GetGstLineTotal, so the two stay separate properties.
        /// </summary>
        object GetSupplierPrice(SessionBase session, Doc doc)
        {
            return doc.GetUserDefinedDisplayNameBySystemName("Ex GST Amount");
        }

        object GetGstAmount(SessionBase session, Doc doc)
        {
            return doc.GetUserDefinedDisplayNameBySystemName("GST Amount");
        }

        /// <summary>
        /// Every document is exported as a single line with quantity "1".
        /// </summary>
        object GetQuantity(SessionBase session, Doc doc)
        {
            return "1";
        }

        /// <summary>
        /// Column 9 repeats column 5, because both come from the same "Date" property through the
        /// same parse and format.
        /// </summary>
        object GetActualInvoiceDate(SessionBase session, Doc doc)
        {
            return GetDate(session, doc);
        }

        object GetPdfLocation(SessionBase session, Doc doc)
        {
            string name = doc.GetFileMetadataDisplayNameBySystemName("Name").Replace("\"", "").Replace(",", "");

            if(name.Length > 70)
            {
                name = name.Substring(0, 70);
            }

            return "";
        }

        /// <summary>
        /// When the "Date" text does not parse, TryParse leaves dt at DateTime.MinValue, which
        /// formats as "010101". Output is day, month, year, so 5 March 2024 becomes "050324".
        /// </summary>
        object GetDate(SessionBase session, Doc doc)
        {
            var s = doc.GetUserDefinedDisplayNameBySystemName("Date");

            DateTime dt;
            // The result of TryParse is ignored, and it uses the current culture, so text such as
            // "05/03/2024" can read as 5 March or 3 May depending on the machine's settings.
            DateTime.TryParse(s.ToString(), out dt);

            return dt.ToString("ddMMyy");
        }

        /// <summary>
        /// Any description longer than 40 characters is cut to 39. For example, a 50-character
        /// value becomes 39 characters, while one of exactly 40 is kept as it is.
        /// </summary>
        object GetDescription(SessionBase session, Doc doc)
        {
            string s = doc.GetUserDefinedDisplayNameBySystemName("Description");

            if(s.Length > 40)
            {
                s = s.Substring(0, 39);
            }

            return s;
        }

        /// <summary>
        /// Returns an empty string so column 3 stays present but blank; the due date, reference and
        /// tax code getters fill columns 7, 4 and 13 the same way.
        /// </summary>
        object GetInvoiceTotal(SessionBase session, Doc doc)
        {
            return "";
        }

        /// <summary>
        /// Called twice per row, for columns 6 and 16, so the "Cost Centre" property is looked up
        /// twice for each document.
        /// </summary>
        object GetCostCentre(SessionBase session, Doc doc)
        {
            return doc.GetUserDefinedDisplayNameBySystemName("Cost Centre");
        }

        /// <summary>
        /// Column 15 is the document's "GST Amount" property, reached through GetGstAmount.
        /// </summary>
        object GetGstLineTotal(SessionBase session, Doc doc)
        {
            return GetGstAmount(session, doc);
        }

        object GetTaxCode(SessionBase session, Doc doc)
        {
            return "";
        }

        object GetGLExpense(SessionBase session, Doc doc)
        {
            return doc.GetUserDefinedDisplayNameBySystemName("GL Expense");
        }

        object GetDueDate(SessionBase session, Doc doc)
        {
            return "";
        }

        object GetReference(SessionBase session, Doc doc)
        {
            return "";
        }

        private void GetCsvLines(SessionBase session, List<int> docInfoIds, CsvExport csvExport)
        {
            foreach (int docInfoId in docInfoIds)
            {
                Doc docInfo = GetDocInfo(session, docInfoId);

                csvExport.AddRow();
                csvExport[""] = "";
            }
        }

        /// <summary>
        /// The file name is pre-filled as "attache import" with the .kfi extension added.
        /// Cancelling throws.
        /// </summary>
        private static string GetSaveCsvPath(string fileName)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = fileName;
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = ".kfi";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                throw new Exception("No path selected");
            }

            return saveFileDialog.FileName;
        }

        private static DataSet GetDataSetFromXml(string xml)
        {
            DataSet ds = new DataSet();
            // DTDs are refused and no resolver is set, so the parsed text cannot pull in external
            // entities or outside files.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            ds.ReadXml(XmlReader.Create(new StringReader(xml), settings));
            return ds;
        }

        private static string CleanXml(DocumentAdditionalXml additionalXml)
        {
            // Strips the encoded line-feed entity from the stored XML before it is parsed; a null
            // Xml value would throw here.
            return additionalXml.Xml.Replace("&#xA;", "");
        }

        private static Doc GetDocInfo(SessionBase session, int docInfoId)
        {
            // A new manager is created for each read, so nothing is shared between documents.
            BLDocumentManager manager = new BLDocumentManager(session);
            Doc docInfo = manager.Read_Document_Info_ByID(docInfoId);
            return docInfo;
        }

        private static string GetCustomerCode(Doc docInfo)
        {
            // Reads the "Customer Code" display value only from the user-defined category.
            return docInfo.GetPropValueDisplayValueBySystemNameAndCategory("Customer Code", PropType.EnumPropertyCategory.UserDefined);
        }
    }

    public class TorvaviaLine
    {
        public TorvaviaLine()
        {
        }
    }
}
