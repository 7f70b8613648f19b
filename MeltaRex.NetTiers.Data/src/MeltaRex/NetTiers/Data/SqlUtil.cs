using System;
using System.Reflection;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>What the SQL providers share about the SQL that they send.</summary>
	public static class SqlUtil
	{
		/// <summary>
		/// The name of the temporary table that a paged command's text may hold the keys of the page in; the
		/// providers make it unique in each text command that they run.
		/// </summary>
		public const string PAGE_INDEX = "#PageIndex";

		/// <summary>The column of the database that a value of an entity's column enum stands for.</summary>
		public static ColumnEnumAttribute GetColumn(Enum column)
		{
			FieldInfo field = column.GetType().GetField(column.ToString());
			ColumnEnumAttribute attribute = field == null ? null : (ColumnEnumAttribute)Attribute.GetCustomAttribute(field, typeof(ColumnEnumAttribute));
			if (attribute == null)
				throw new ArgumentException("The column " + column.GetType().Name + "." + column + " names no database column.", "column");
			return attribute;
		}
	}
}
