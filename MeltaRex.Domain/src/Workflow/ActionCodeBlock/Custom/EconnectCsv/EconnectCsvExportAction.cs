/*
 * Exports the documents found by a button's advanced search to a CSV file of order lines.
 * RunCodeBlock runs the search. GetEconnectCsvLines parses each document's additional XML into a
 * DataSet, walks its rpage rows and their rfield rows, and turns each field holding a positive
 * whole-number quantity into an EconnectLine; each line also carries the document's customer code,
 * statement date and statement number. CreateCsvReadyForExport writes the lines as 39-column rows,
 * and a save dialog then picks the output path. A missing statement number, product field or save
 * path throws and ends the whole export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZendaRex.Helper.Csv;
using ZendaRex.Helper.List;
using MeltaRex.Domain.AdvSearch;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.EconnectCsv
{
    /// <summary>
    /// Workflow action started from a custom button. It returns false when there is nothing to
    /// export and true once the file is written.
    /// </summary>
    public class EconnectCsvExportAction : ActionClass
    {
        /// <summary>
        /// Used only for the user messages; the search and the document reads use the trigger's
        /// session.
        /// </summary>
        private readonly SessionBase _session;
        /// <summary>
        /// Format of the statement date in the CSV: two-digit year, month and day, with no
        /// separators.
        /// </summary>
        private static string _dateFormat = "yyMMdd";

        public EconnectCsvExportAction(SessionBase session)
        {
            _session = session;
            Name = "EConnect export to CSV";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);

            // The cast requires a CustomButtonTrigger, so any other trigger type throws
            // InvalidCastException here. The button supplies the search definition.
            AdvSearchMaker asMaker = ((CustomButtonTrigger)trigger).AdvSearchMaker;

            // A missing maker or an empty criteria list ends the action with a message and false
            // before any search runs.
            if (asMaker == null || asMaker.criterias.Count == 0)
            {
                _session.UiController?.ShowMessage("No advanced search criteria created");
                return false;
            }

            BLDocumentManager bLDocumentManager = new BLDocumentManager(trigger._session);
            // isAllVersions and isCaseSensitive are nullable and read with .Value, so both must be
            // set or this throws InvalidOperationException. The order of the returned IDs sets the
            // order of the CSV rows.
            List<int> docInfoIds = bLDocumentManager.SelectDocumentInfoIdListBySearchCriteria(
                asMaker.criterias,
                asMaker.isAllVersions.Value,
                asMaker.propTypeId,
                asMaker.sortOrder,
                asMaker.isCaseSensitive.Value,
                false,
                true);

            // Documents without additional XML add nothing, so the list can be empty even when the
            // search found IDs.
            List<EconnectLine> lines = GetEconnectCsvLines(trigger._session, docInfoIds);

            if (lines.Count == 0)
            {
                _session.UiController?.ShowMessage("Nothing found to export");
                return false;
            }

            CsvExport csvExport = new CsvExport();
            CreateCsvReadyForExport(lines, csvExport);

            // The dialog appears only after every line is built. Cancelling it throws, so the
            // gathered lines are dropped and no file is written.
            string path = GetSaveCsvPath();

            csvExport.ExportToFile(false, path, false, "", "");

            _session.UiController?.ShowMessage("CSV file has been created at: " + path);

            return true;
        }

        /// <summary>
        /// Writes a description row before each run of adjacent lines that share a Description (the
        /// statement number), then one quantity row per line. Example: descriptions A, A, B give
        /// the rows descA, qty, qty, descB, qty. Only adjacent lines are grouped, so a statement
        /// number that comes back after a different one gets a second description row.
        /// </summary>
        private static void CreateCsvReadyForExport(List<EconnectLine> lines, CsvExport csvExport)
        {
            // Starting from empty is enough because Description is always a non-blank statement
            // number, so the first line always gets a description row.
            string lastLineDesc = string.Empty;
            foreach (EconnectLine line in lines)
            {
                if (line.Description != lastLineDesc)
                {
                    lastLineDesc = line.Description;
                    AddDescriptionCsvRow(csvExport, line);
                }
                AddQuantityCsvRow(csvExport, line);
            }
        }

        /// <summary>
        /// Builds lines in the order of docInfoIds, then in rpage table order, then in rfield order
        /// within each page. Customer code, order date and statement number are read once per
        /// document and copied into every line taken from it.
        /// </summary>
        private List<EconnectLine> GetEconnectCsvLines(SessionBase session, List<int> docInfoIds)
        {
            List<EconnectLine> lines = new ZendaRexList<EconnectLine>();
            foreach (int docInfoId in docInfoIds)
            {
                DocumentAdditionalXml additionalXml;
                // The helper returns true when the document has no additional XML. Such a document
                // is skipped before any of its properties are read.
                if (GetFormStormXml(docInfoId, out additionalXml))
                {
                    continue;
                }

                Doc docInfo = GetDocInfo(session, docInfoId);

                string customerCode = GetCustomerCode(docInfo);
                string orderDate = GetOrderDate(docInfo);

                // Encoded line feeds are stripped before parsing so that they do not end up inside
                // cell values.
                string xml = CleanXml(additionalXml);
                DataSet ds = GetDataSetFromXml(xml);

                // Throws when the statement number is missing or blank, which ends the whole
                // export instead of skipping this document.
                string statementNumber = GetStatmentNumber(docInfo);

                // The parsed XML must yield both an rpage table and an rfield table. If either is
                // missing, Tables[...] returns null and the loop throws.
                foreach (DataRow rowPage in ds.Tables["rpage"].Rows)
                {
                    List<DataRow> rowsForPage = GetRowsForPage(ds, rowPage);

                    foreach (DataRow row in rowsForPage)
                    {
                        string formstormFieldName = GetFormstormLineFieldName(row);

                        if (!IsFieldRequiredForCsv(formstormFieldName, row))
                        {
                            continue;
                        }

                        // The page's full row list is passed so that the product field is looked
                        // up only among fields on the same page.
                        lines.Add(CreateLine(rowsForPage, formstormFieldName, row, customerCode, orderDate, statementNumber));
                    }
                }
            }
            return lines;
        }

        /// <summary>
        /// Pairs a quantity field with its product field on the same page. Qty is the raw cell
        /// text, not the parsed integer, so any surrounding spaces that Int32.TryParse accepted are
        /// kept in the CSV.
        /// </summary>
        private EconnectLine CreateLine(List<DataRow> rowsForPage, string formstormFieldName, DataRow row, string customerCode, string orderDate, string statementNumber)
        {
            string productCode = GetFormStormLineProductCode(rowsForPage, formstormFieldName);
            string quantity = row["typist_content"].ToString();

            return GetEconnectLine(formstormFieldName, customerCode, orderDate, statementNumber, productCode, quantity);
        }

        /// <summary>
        /// Shows a modal dialog, so it must run on an STA thread. AddExtension together with
        /// DefaultExt appends .csv when the user types a name without an extension.
        /// </summary>
        private static string GetSaveCsvPath()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = ".csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                throw new Exception("No path selected");
            }

            return saveFileDialog.FileName;
        }

        private static string GetFormstormLineFieldName(DataRow row)
        {
            // Trimmed so that padding in the XML does not defeat the prefix checks or the
            // product-name replacement.
            string name = row["field_name"].ToString().Trim();
            return name;
        }

        /// <summary>
        /// Row keys run from "1" to "39". This row puts the customer code in 2, the order date in
        /// 12, the statement number in 18 and the header in 26, and sets every other key to empty.
        /// </summary>
        private static void AddDescriptionCsvRow(CsvExport csvExport, EconnectLine line)
        {
            csvExport.AddRow();
            csvExport["1"] = string.Empty;
            csvExport["2"] = line.CustomerCode;
            csvExport["3"] = string.Empty;
            csvExport["4"] = string.Empty;
            csvExport["5"] = string.Empty;
            csvExport["6"] = string.Empty;
            csvExport["7"] = string.Empty;
            csvExport["8"] = string.Empty;
            csvExport["9"] = string.Empty;
            csvExport["10"] = string.Empty;
            csvExport["11"] = string.Empty;
            csvExport["12"] = line.OrderDate;
            csvExport["13"] = string.Empty;
            csvExport["14"] = string.Empty;
            csvExport["15"] = string.Empty;
            csvExport["16"] = string.Empty;
            csvExport["17"] = string.Empty;
            csvExport["18"] = line.Description;
            csvExport["19"] = string.Empty;
            csvExport["20"] = string.Empty;
            csvExport["21"] = string.Empty;
            csvExport["22"] = string.Empty;
            csvExport["23"] = string.Empty;
            csvExport["24"] = string.Empty;
            csvExport["25"] = string.Empty;
            csvExport["26"] = line.Header;
            // Keys 27 to 39 are blanked so that this row assigns the same 39 keys as a quantity
            // row.
            for (int i = 27; i <= 39; i++)
            {
                csvExport[i.ToString()] = string.Empty;
            }
        }

        /// <summary>
        /// Same layout as the description row, except that 17 gets the item code and 19 the
        /// quantity, while 18 stays empty.
        /// </summary>
        private static void AddQuantityCsvRow(CsvExport csvExport, EconnectLine line)
        {
            csvExport.AddRow();
            csvExport["1"] = string.Empty;
            csvExport["2"] = line.CustomerCode;
            csvExport["3"] = string.Empty;
            csvExport["4"] = string.Empty;
            csvExport["5"] = string.Empty;
            csvExport["6"] = string.Empty;
            csvExport["7"] = string.Empty;
            csvExport["8"] = string.Empty;
            csvExport["9"] = string.Empty;
            csvExport["10"] = string.Empty;
            csvExport["11"] = string.Empty;
            csvExport["12"] = line.OrderDate;
            csvExport["13"] = string.Empty;
            csvExport["14"] = string.Empty;
            csvExport["15"] = string.Empty;
            csvExport["16"] = string.Empty;
            csvExport["17"] = line.ItemCode;
            csvExport["18"] = string.Empty;
            csvExport["19"] = line.Qty;
            csvExport["20"] = string.Empty;
            csvExport["21"] = string.Empty;
            csvExport["22"] = string.Empty;
            csvExport["23"] = string.Empty;
            csvExport["24"] = string.Empty;
            csvExport["25"] = string.Empty;
            csvExport["26"] = line.Header;
            for (int i = 27; i <= 39; i++)
            {
                csvExport[i.ToString()] = string.Empty;
            }
        }

        /// <summary>
        /// Keeps a field only if its name has one of the quantity prefixes and its content parses
        /// as an integer of at least 1. Examples: "3" passes; "0", "-2", "2.5" and blank text fail.
        /// </summary>
        private static bool IsFieldRequiredForCsv(string formstormFieldName, DataRow row)
        {
            if (!DoesFormStormLineContainAQuantity(formstormFieldName))
            {
                return false;
            }

            if (!DoesFieldHaveFormStormTypistContent(row))
            {
                return false;
            }

            int quantity = 0;
            if (!Int32.TryParse(row["typist_content"].ToString(), out quantity))
            {
                return false;
            }

            if (quantity < 1)
            {
                return false;
            }

            return true;
        }

        private static bool DoesFieldHaveFormStormTypistContent(DataRow row)
        {
            if (string.IsNullOrWhiteSpace(row["typist_content"].ToString()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Header is always "DEL". Description takes the statement number, which is the value
        /// CreateCsvReadyForExport groups rows by.
        /// </summary>
        private static EconnectLine GetEconnectLine(string formstormFieldName, string customerCode, string orderDate, string statementNumber, string productCode, string quantity)
        {
            EconnectLine line = new EconnectLine();
            line.FormstormFieldName = formstormFieldName;
            line.CustomerCode = customerCode;
            line.OrderDate = orderDate;
            line.Description = statementNumber;
            line.ItemCode = productCode;
            line.Qty = quantity;
            line.Header = "DEL";
            return line;
        }

        /// <summary>
        /// ReadXml infers tables and columns from the element structure. Because DTD processing is
        /// prohibited and no resolver is set, the reader rejects DTD declarations and fetches no
        /// external resources.
        /// </summary>
        private static DataSet GetDataSetFromXml(string xml)
        {
            DataSet ds = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            ds.ReadXml(XmlReader.Create(new StringReader(xml), settings));
            return ds;
        }

        /// <summary>
        /// Removes the literal text "&amp;#xA;", the XML character reference for a line feed, from
        /// the stored XML string.
        /// </summary>
        private static string CleanXml(DocumentAdditionalXml additionalXml)
        {
            return additionalXml.Xml.Replace("&#xA;", "");
        }

        /// <summary>
        /// Each call creates its own manager for the read.
        /// </summary>
        private static Doc GetDocInfo(SessionBase session, int docInfoId)
        {
            BLDocumentManager manager = new BLDocumentManager(session);
            Doc docInfo = manager.Read_Document_Info_ByID(docInfoId);
            return docInfo;
        }

        private static string GetCustomerCode(Doc docInfo)
        {
            // Returns the display value of the user-defined Customer Code property.
            return docInfo.GetPropValueDisplayValueBySystemNameAndCategory("Customer Code", PropType.EnumPropertyCategory.UserDefined);
        }

        /// <summary>
        /// Returns true when the service finds no XML for the document and false when additionalXml
        /// has been filled; callers skip the document on true.
        /// </summary>
        private static bool GetFormStormXml(int docInfoId, out DocumentAdditionalXml additionalXml)
        {
            DocumentAdditionalXmlService svc = new DocumentAdditionalXmlService();
            additionalXml = svc.GetByDocumentId(docInfoId);

            if (additionalXml == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the rfield rows whose rpage_id equals the page's, comparing both as strings.
        /// Rows keep their order from the rfield table.
        /// </summary>
        private static List<DataRow> GetRowsForPage(DataSet ds, DataRow rowPage)
        {
            List<DataRow> rowsForPage = new ZendaRexList<DataRow>();
            foreach (DataRow rowField in ds.Tables["rfield"].Rows)
            {
                if (rowField["rpage_id"].ToString() != rowPage["rpage_id"].ToString())
                {
                    continue;
                }

                if (rowField["typist_content"].ToString() == "35100")
                {

                }

                rowsForPage.Add(rowField);
            }

            return rowsForPage;
        }

        private static string GetFormStormPageStatementNumber(List<DataRow> rowsForPage)
        {
            DataRow row = rowsForPage.Find(val => val["field_name"].ToString() == "Statement Number");

            if (row == null)
            {
                throw new Exception("No statement number for page");
            }

            return row["typist_content"].ToString();
        }

        /// <summary>
        /// These eleven prefixes must match the branches of GetFormStormLineProductCode; a field
        /// that passes here with a prefix missing there reaches its throwing else branch.
        /// </summary>
        private static bool DoesFormStormLineContainAQuantity(string formstormFieldName)
        {
            if (!formstormFieldName.StartsWith("PriorityMailQTY") &&
                !formstormFieldName.StartsWith("PriorityParcelsPostCountry") &&
                !formstormFieldName.StartsWith("PriorityParcelsPostMetro") &&
                !formstormFieldName.StartsWith("RegularMailQTY") &&
                !formstormFieldName.StartsWith("RegularParcelsPostCountry") &&
                !formstormFieldName.StartsWith("RegularParcelsPostMetro") &&
                !formstormFieldName.StartsWith("InternAirMailItem") &&
                !formstormFieldName.StartsWith("InternAirParcelItem") &&
                !formstormFieldName.StartsWith("InternDocItem") &&
                !formstormFieldName.StartsWith("ExpInternMerchandiseItem") &&
                !formstormFieldName.StartsWith("RegInternMerchandiseItem"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the product field by replacing one word of the quantity field's name with
        /// "Product". For example, "PriorityMailQTY4" becomes "PriorityMailProduct4" and
        /// "InternDocItem2" becomes "InternDocProduct2". The two Country prefixes also add 100 to
        /// the product code they find.
        /// </summary>
        private string GetFormStormLineProductCode(List<DataRow> rowsForPage, string formstormFieldName)
        {
            if (formstormFieldName.StartsWith("PriorityMailQTY"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "QTY", "Product");
            }
            else if (formstormFieldName.StartsWith("PriorityParcelsPostCountry"))
            {
                // Example: a product cell of "27" yields "127".
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Country", "Product", 100);
            }
            else if (formstormFieldName.StartsWith("PriorityParcelsPostMetro"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Metro", "Product");
            }
            else if (formstormFieldName.StartsWith("RegularMailQTY"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "QTY", "Product");
            }
            else if (formstormFieldName.StartsWith("RegularParcelsPostCountry"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Country", "Product", 100);
            }
            else if (formstormFieldName.StartsWith("RegularParcelsPostMetro"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Metro", "Product");
            }
            else if (formstormFieldName.StartsWith("InternAirMailItem"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Item", "Product");
            }
            else if (formstormFieldName.StartsWith("InternAirParcelItem"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Item", "Product");
            }
            else if (formstormFieldName.StartsWith("InternDocItem"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Item", "Product");
            }
            else if (formstormFieldName.StartsWith("ExpInternMerchandiseItem"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Item", "Product");
            }
            else if (formstormFieldName.StartsWith("RegInternMerchandiseItem"))
            {
                return GetProductByReplacingString(rowsForPage, formstormFieldName, "Item", "Product");
            }
            else
            {
                throw new Exception(formstormFieldName + " does not start with expected xml name");
            }
        }

        /// <summary>
        /// Int32.Parse throws FormatException when the product code is not a whole number. The sum
        /// is returned as text.
        /// </summary>
        private static string GetProductByReplacingString(List<DataRow> rowsForPage, string formstormFieldName, string orgString, string newString, int addValueToProductCode)
        {
            string code = GetProductByReplacingString(rowsForPage, formstormFieldName, orgString, newString);
            return (Int32.Parse(code) + addValueToProductCode).ToString();
        }

        /// <summary>
        /// string.Replace swaps every occurrence of orgString, not only the first. The product
        /// field must exist on the same page, or this throws with the expected field name.
        /// </summary>
        private static string GetProductByReplacingString(List<DataRow> rowsForPage, string formstormFieldName, string orgString, string newString)
        {
            DataRow row = rowsForPage.Find(val => val["field_name"].ToString() == formstormFieldName.Replace(orgString, newString));

            if (row == null)
            {
                throw new Exception("product code in xml not found for: " + formstormFieldName.Replace(orgString, newString));
            }

            string productCode = ApplyOldFormSoonToBePhasedOutRules(row["typist_content"].ToString());

            return productCode;
        }

        /// <summary>
        /// Rewrites four codes ending in 000 to the same code ending in 100, e.g. "31000" becomes
        /// "31100"; any other code passes through unchanged. It runs before the Country offset, so
        /// a Country field holding "29000" yields 29100 + 100 = "29200".
        /// </summary>
        private static string ApplyOldFormSoonToBePhasedOutRules(string productCode)
        {
            if (productCode == "29000")
            {
                return "29100";
            }
            else if (productCode == "31000")
            {
                return "31100";
            }
            else if (productCode == "32000")
            {
                return "32100";
            }
            else if (productCode == "33000")
            {
                return "33100";
            }
            else
            {
                return productCode;
            }
        }

        /// <summary>
        /// Returns empty when the document has no user-defined Statement Date property. When the
        /// property exists, Value_DateTime is read with .Value, so a null date throws.
        /// </summary>
        private static string GetOrderDate(Doc docInfo)
        {
            string orderDate = string.Empty;

            PropValueAndType pvtDate = docInfo.PropValueAndTypeUserDefined.Find(i => i.Property_Type_System_Name == "Statement Date" && i.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined);

            if (pvtDate != null)
            {
                orderDate = pvtDate.Value_DateTime.Value.ToString(_dateFormat);
            }

            return orderDate;
        }

        /// <summary>
        /// The display value of the user-defined Statement Number property becomes each line's
        /// description.
        /// </summary>
        private static string GetStatmentNumber(Doc docInfo)
        {
            PropValueAndType statementPvt = docInfo.PropValueAndTypeUserDefined.Find(i => i.Property_Type_System_Name == "Statement Number" && i.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined);

            if (statementPvt == null || string.IsNullOrWhiteSpace(statementPvt.Value_Display_Name))
            {
                throw new Exception("No statement number found for doc id: " + docInfo.Document_ID);
            }

            return statementPvt.Value_Display_Name;
        }
    }

    /// <summary>
    /// One quantity entry for the CSV, together with the document-level values that are repeated on
    /// both the description row and the quantity row built from it.
    /// </summary>
    public class EconnectLine
    {
        public string FormstormFieldName { get; set; }
        public string CustomerCode { get; set; }
        public string OrderDate { get; set; }
        public string Description { get; set; }
        public string ItemCode { get; set; }
        public string Qty { get; set; }
        public string Header { get; set; }
    }
}
