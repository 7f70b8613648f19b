/*
 * Builds delimited text in memory. Callers call AddRow and then set cells through the string
 * indexer, which also records each new field name in first-seen order. Export walks every row in
 * that field order and turns each value into text with MakeValueCsvFriendly. The column-config
 * overload instead lays columns out by number under renamed headers. The file and byte variants
 * pass the same text to File.WriteAllText or to UTF-8 encoding.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Text;

namespace ZendaRex.Helper.Csv
{
  public class CsvExport
  {
    /// <summary>
    /// Column order for the plain export: names in the order they were first set, with no
    /// duplicates.
    /// </summary>
    private readonly List<string> _fields = new List<string>();

    public List<Dictionary<string, object>> _rows = new List<Dictionary<string, object>>();

    /// <summary>
    /// This is the last added row, so AddRow must run before any cell is set, or the index -1
    /// throws.
    /// </summary>
    public Dictionary<string, object> _currentRow
    {
      get { return _rows[_rows.Count - 1]; }
    }

    public object this[string field]
    {
      set
      {
        if (!_fields.Contains(field)) _fields.Add(field);
        _currentRow[field] = value;
      }
    }

    public string this[int index]
    {
      set { if (index >= 0 && index < _fields.Count) _fields[index] = value; }
    }

    public void AddRow()
    {
      _rows.Add(new Dictionary<string, object>());
    }

    private string MakeValueCsvFriendly(object value, bool isTabDelimited)
    {
      if (value == null) return "";
      if (value is INullable && ((INullable)value).IsNull) return "";
      // A value at exactly midnight prints as yyyy-MM-dd only; any other time adds HH:mm:ss.
      if (value is DateTime)
      {
        if (((DateTime)value).TimeOfDay.TotalSeconds == 0)
          return ((DateTime)value).ToString("yyyy-MM-dd");
        return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
      }
      var output = value.ToString();
      // A comma forces quoting only in comma mode. An embedded quote forces quoting in either mode
      // and is doubled, so a"b becomes "a""b".
      if ((!isTabDelimited) && output.Contains(","))
      {
        output = "\"" + output.Replace("\"", "\"\"") + "\"";
      }
      else if (output.Contains("\""))
      {
        output = "\"" + output.Replace("\"", "\"\"") + "\"";
      }
      return output;
    }

    public string Export(bool isMakeHeaders, bool isTabDelimited, string startOfFileText, string endOfLineText)
    {
      var builder = new StringBuilder();

      //Delimiter settings:
      var delimiter = ",";
      if (isTabDelimited)
      {
        delimiter = "\t";
      }
      //FILE HEADER
      if (!String.IsNullOrEmpty(startOfFileText))
      {
        builder.AppendLine(startOfFileText);
      }

      if (isMakeHeaders)
      {
        foreach (string field in _fields)
        {
          // Every header and value is followed by the delimiter, so each line ends with one before
          // endOfLineText.
          builder.Append(field).Append(delimiter);
        }
        builder.AppendLine(endOfLineText);
      }

      foreach (var row in _rows)
      {
        foreach (string field in _fields)
        {
          // row[field] throws KeyNotFoundException when a row never had that field set, so every
          // row must set every field.
          builder.Append(MakeValueCsvFriendly(row[field], isTabDelimited)).Append(delimiter);
        }
        builder.AppendLine(endOfLineText);
      }


      var result = builder.ToString();

      return result;
    }

    public string Export(bool isMakeHeaders, List<ColumnConfig> columnConfig, bool isTabDelimited, string startOfFileText, string endOfLineText)
    {
      var builder = new StringBuilder();

      //Delimiter settings:
      var delimiter = ",";
      if (isTabDelimited)
      {
        delimiter = "\t";
      }

      if (!String.IsNullOrEmpty(startOfFileText))
      {
        builder.AppendLine(startOfFileText);
      }

      // Sorts the caller's own list in place by ColumnNumber, so Last() gives the highest number;
      // an empty list makes Last() throw.
      columnConfig.Sort();

      if (isMakeHeaders)
      {
        // Column numbers are 1-based. With configs numbered 1 and 3, the loop writes three
        // columns. The missing 2 comes back from Find as a default struct with null names, giving
        // a blank header and blank cells. A duplicate number uses its first match.
        for (int i = 0; i < columnConfig.Last().ColumnNumber; i++)
        {
          var columnInfo = columnConfig.Find(val => val.ColumnNumber - 1 == i);
          builder.Append(columnInfo.NewName).Append(delimiter);
        }
        builder.AppendLine(endOfLineText);
      }

      foreach (var row in _rows)
      {
        for (int i = 0; i < columnConfig.Last().ColumnNumber; i++)
        {
          var columnInfo = columnConfig.Find(val => val.ColumnNumber - 1 == i);
          var value = string.Empty;

          // A blank OriginalName, including a gap column, writes an empty cell without reading the
          // row.
          if (!String.IsNullOrWhiteSpace(columnInfo.OriginalName))
          {
            value = MakeValueCsvFriendly(row[columnInfo.OriginalName], isTabDelimited);
          }

          builder.Append(value).Append(delimiter);
        }
        builder.AppendLine(endOfLineText);
      }

      var result = builder.ToString();

      return result;
    }

    public void ExportToFile(bool isMakeHeaders, string path, bool isTabDelimited, string startOfFileText, string endOfLineText)
    {
      File.WriteAllText(path, Export(isMakeHeaders, isTabDelimited, startOfFileText, endOfLineText));
    }

    public void ExportToFile(bool isMakeHeaders, string path, List<ColumnConfig> columnConfig, bool isTabDelimited, string fileHeaderText, string endOfLineText)
    {
      File.WriteAllText(path, Export(isMakeHeaders, columnConfig, isTabDelimited, fileHeaderText, endOfLineText));
    }

    public byte[] ExportToBytes(bool isMakeHeaders, bool isTabDelimited, string startOfFileText, string endOfLineText)
    {
      return Encoding.UTF8.GetBytes(Export(isMakeHeaders, isTabDelimited, startOfFileText, endOfLineText));
    }
  }
}
