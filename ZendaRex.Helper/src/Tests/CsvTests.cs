/*
 * Writes two rows with CsvExport to a temporary file, reads them back with CsvImportManager, and
 * checks that commas and quotes in values survive the round trip.
 */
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
            // Each AddRow starts a row, and the indexer assignments after it fill that row by
            // column name.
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

                // The header line becomes the column names, so two rows remain, not three.
                Assert.AreEqual(2, table.Rows.Count);
                Assert.AreEqual("Name", table.Columns[0].ColumnName);
                Assert.AreEqual("Note", table.Columns[1].ColumnName);
                Assert.AreEqual("Smith, John", table.Rows[0]["Name"]);
                Assert.AreEqual("said \"hello\"", table.Rows[0]["Note"]);
                Assert.AreEqual("Jones", table.Rows[1]["Name"]);
                // An empty field comes back as an empty string, not DBNull.
                Assert.AreEqual("", table.Rows[1]["Note"]);
            }
            finally
            {
                // The file is deleted in finally, so a failed assertion leaves nothing behind.
                File.Delete(path);
            }
        }
    }
}
