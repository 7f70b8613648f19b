using System;

namespace ZendaRex.Helper.Csv
{
  /// <summary>
  /// Used to define new files generated.
  /// </summary>
  public struct ColumnConfig : IComparable<ColumnConfig>
  {
    public String OriginalName;
    public String NewName;
    public Int32 ColumnNumber;

    public int CompareTo(ColumnConfig other)
    {
      return ColumnNumber.CompareTo(other.ColumnNumber);
    }
  }
}
