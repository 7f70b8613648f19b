using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using ZendaRex.Helper.Csv;

namespace ZendaRex.Helper.Tests
{
    [TestFixture]
    public class CsvTests
    {
        /// <summary>
        /// Rows written by CsvExport come back from CsvImportManager with the same headers and
        /// values, commas and quotes included.
        /// </summary>
        [Test]
        public void ExportedRowsImportTheSame()
        {
            var export = new CsvExport();
            export.AddRow();
            export["Name"] = "Smith, John";
            export["Note"] = "said \"hello\"";
            export.AddRow();
            export["Name"] = "Jones";
            export["Note"] = "";
            string path = Path.GetTempFileName();
            try
            {
                export.ExportToFile(true, path, false, null, null);

                var table = new CsvImportManager().ReadCsvFileToDataTable(path, true);

                Assert.AreEqual(2, table.Rows.Count);
                Assert.AreEqual("Name", table.Columns[0].ColumnName);
                Assert.AreEqual("Note", table.Columns[1].ColumnName);
                Assert.AreEqual("Smith, John", table.Rows[0]["Name"]);
                Assert.AreEqual("said \"hello\"", table.Rows[0]["Note"]);
                Assert.AreEqual("Jones", table.Rows[1]["Name"]);
                Assert.AreEqual("", table.Rows[1]["Note"]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Without headers, a column config listed out of column order, as the export grid gives it
        /// when a user renumbers the columns, still writes every column in its place.
        /// </summary>
        [Test]
        public void ColumnConfigOutOfOrder_WithoutHeaders_WritesEveryColumn()
        {
            var export = new CsvExport();
            export.AddRow();
            export["Name"] = "Jones";
            export["Note"] = "late";
            var config = new List<ColumnConfig>
            {
                new ColumnConfig { OriginalName = "Note", NewName = "Note", ColumnNumber = 2 },
                new ColumnConfig { OriginalName = "Name", NewName = "Name", ColumnNumber = 1 }
            };

            Assert.AreEqual("Jones,late," + System.Environment.NewLine, export.Export(false, config, false, null, null));
        }
    }
}
