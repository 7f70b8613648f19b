using System;
using System.Data;
using GenericParsing;
using System.IO;

namespace ZendaRex.Helper.Csv
{
  public class CsvImportManager
  {
    public DataTable ReadCsvFileToDataTable(string path, bool firstRowIsHeader)
    {
      var gp = new GenericParserAdapter(path);//comma is default delimited
      gp.FirstRowHasHeader = firstRowIsHeader;//declares whether or not the first row of the file is a header row
      // Takes the column count from the first row and expects every later row to match it.
      gp.FirstRowSetsExpectedColumnCount = true;//assume the first row cell column count for the rest

      DataTable dt = gp.GetDataTable();

      return dt;
    }

    public DataTable ReadTabDelimitedFileToDataTable(string path)
    {
      DataTable csvData = new DataTable();
      using (TextReader csvReader = File.OpenText(path))
      {
        String currentLine;
        while ((currentLine = csvReader.ReadLine()) != null)
        {
          //Parse out the fields in a CSV line
          string[] fields = currentLine.Split('\t');
          //Add columns for each field
          if (csvData.Columns.Count == 0)
          {
            for (int i = 0; i < fields.Length; i++)
              csvData.Columns.Add(new DataColumn(fields[i].ToString(), typeof(string)));
            //Populate the row  with the fields by calling the ItemArray 
            //property
          }
          else
            csvData.Rows.Add(fields);
        }
      }
      return csvData;
    }
  }
}
