// Stand-in for GenericParsing's GenericParserAdapter (the GenericParsing library is not served):
// reads a comma-delimited file into a DataTable, the parsing done by CsvHelper.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;

namespace GenericParsing
{
    public class GenericParserAdapter
    {
        private readonly string _path;

        public GenericParserAdapter(string path)
        {
            _path = path;
        }

        /// <summary>
        /// The first row names the columns; otherwise they are named Column1, Column2 and so on.
        /// </summary>
        public bool FirstRowHasHeader { get; set; }

        /// <summary>
        /// A row with more cells than the first row then throws; shorter rows are padded with
        /// nulls.
        /// </summary>
        public bool FirstRowSetsExpectedColumnCount { get; set; }

        public DataTable GetDataTable()
        {
            var table = new DataTable();
            var configuration = new CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false, BadDataFound = null };
            using (var reader = new StreamReader(_path))
            using (var parser = new CsvParser(reader, configuration))
            {
                bool isFirstRow = true;
                while (parser.Read())
                {
                    string[] cells = parser.Record;
                    if (isFirstRow)
                    {
                        isFirstRow = false;
                        foreach (var cell in cells)
                            table.Columns.Add(FirstRowHasHeader && table.Columns[cell] == null ? cell : string.Empty, typeof(string));
                        if (FirstRowHasHeader) continue;
                    }
                    if (cells.Length > table.Columns.Count)
                    {
                        if (FirstRowSetsExpectedColumnCount)
                            throw new InvalidDataException(string.Format("Row {0} has {1} cells, more than the {2} of the first row.", parser.Row, cells.Length, table.Columns.Count));
                        while (table.Columns.Count < cells.Length) table.Columns.Add(string.Empty, typeof(string));
                    }
                    table.Rows.Add(cells);
                }
            }
            return table;
        }
    }
}
