using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// One value of a filter, passed to the command as the parameter <see cref="Name"/> and converted to the type
	/// of the column that it is compared with.
	/// </summary>
	public class SqlFilterParameter
	{
		private readonly ColumnEnumAttribute column;
		private readonly string value;
		private readonly bool asText;

		/// <param name="asText">The value stays text (a LIKE pattern, or a case-free comparison).</param>
		public SqlFilterParameter(string name, ColumnEnumAttribute column, string value, bool asText)
		{
			this.Name = name;
			this.column = column;
			this.value = value;
			this.asText = asText;
		}

		public string Name { get; private set; }

		public DbType DbType
		{
			get { return this.asText ? DbType.String : this.column.DbType; }
		}

		public object GetValue()
		{
			if (this.value == null)
				return DBNull.Value;
			return this.asText ? this.value : EntityUtil.ChangeType(this.value, this.column.SystemType);
		}
	}

	/// <summary>
	/// The parameters of a filter together with the filter's SQL text, <see cref="FilterExpression"/>, that
	/// names them.
	/// </summary>
	public class SqlFilterParameterCollection : List<SqlFilterParameter>
	{
		/// <summary>The where clause, without WHERE; empty when nothing is filtered.</summary>
		public string FilterExpression { get; set; }
	}

	/// <summary>A filter that hands its parameters to a provider's Find.</summary>
	public interface IFilterParameterCollection
	{
		SqlFilterParameterCollection GetParameters();
	}
}
