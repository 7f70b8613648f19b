using System;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>An order of columns that a provider's Find sorts by; ToString gives the ORDER BY text.</summary>
	public interface ISortColumnCollection
	{
		SortColumnCollection GetSortColumns();
	}

	/// <summary>The columns to sort by, first one first, each ascending.</summary>
	public class SortColumnCollection
	{
		private readonly List<Enum> columns = new List<Enum>();

		/// <summary>Sorts by the column first, before the others.</summary>
		public void SetCurrentColumn(Enum column)
		{
			this.columns.Remove(column);
			this.columns.Insert(0, column);
		}

		/// <summary>The ORDER BY text, without ORDER BY, e.g. "[Ordering] ASC".</summary>
		public override string ToString()
		{
			return string.Join(", ", this.columns.ConvertAll(delegate(Enum column) { return "[" + SqlUtil.GetColumn(column).Name + "] ASC"; }).ToArray());
		}
	}

	/// <summary>The order of the columns of one entity, TColumn being its column enum.</summary>
	public class SqlSortBuilder<TColumn> : ISortColumnCollection where TColumn : struct
	{
		private readonly SortColumnCollection sortColumns = new SortColumnCollection();

		public SqlSortBuilder()
		{
		}

		public SortColumnCollection GetSortColumns()
		{
			return this.sortColumns;
		}

		public override string ToString()
		{
			return this.sortColumns.ToString();
		}
	}
}
