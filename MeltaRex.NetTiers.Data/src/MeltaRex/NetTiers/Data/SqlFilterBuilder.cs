using System;
using System.Data;
using System.Text;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// Builds a where clause over the columns of one entity, TColumn being its column enum: each Append adds a
	/// comparison of a column with a value, passed as a parameter, joined to the clause so far by AND or OR.
	/// </summary>
	public class SqlFilterBuilder<TColumn> where TColumn : struct
	{
		private readonly StringBuilder filter = new StringBuilder();
		private readonly SqlFilterParameterCollection parameters = new SqlFilterParameterCollection();

		public SqlFilterBuilder() : this(false)
		{
		}

		public SqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true)
		{
		}

		/// <param name="ignoreCase">Text columns compare without regard to case.</param>
		/// <param name="useAnd">Appends without a junction of their own join with AND, else with OR.</param>
		public SqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			IgnoreCase = ignoreCase;
			UseAnd = useAnd;
		}

		public bool IgnoreCase { get; set; }

		public bool UseAnd { get; set; }

		public void Clear()
		{
			this.filter.Length = 0;
			this.parameters.Clear();
		}

		/// <summary>Adds: the column equals the value.</summary>
		public void AppendEquals(TColumn column, string value)
		{
			Append(UseAnd ? "AND" : "OR", column, value, true);
		}

		/// <summary>Adds: the column matches one of the comma-separated values, where * stands for any text.</summary>
		public void Append(TColumn column, string value)
		{
			Append(UseAnd ? "AND" : "OR", column, value, false);
		}

		/// <summary>
		/// Adds, after the junction (AND or OR), the column compared with the value: with ignoreWildcards the column
		/// equals the whole value, else it matches one of the comma-separated values, where * stands for any text.
		/// </summary>
		public void Append(string junction, TColumn column, string value, bool ignoreWildcards)
		{
			ColumnEnumAttribute attribute = SqlUtil.GetColumn((Enum)(object)column);
			string[] terms = ignoreWildcards || value == null ? new string[] { value } : value.Split(',');
			bool text = attribute.SystemType == typeof(string);

			StringBuilder comparison = new StringBuilder();
			foreach (string term in terms)
			{
				if (comparison.Length > 0)
					comparison.Append(" OR ");
				if (term == null)
				{
					comparison.Append("[" + attribute.Name + "] IS NULL");
					continue;
				}

				string name = "@Param" + this.parameters.Count;
				bool like = text && !ignoreWildcards && term.IndexOf('*') >= 0;
				bool upper = text && IgnoreCase;
				string columnText = upper ? "UPPER([" + attribute.Name + "])" : "[" + attribute.Name + "]";
				string valueText = upper ? "UPPER(" + name + ")" : name;

				comparison.Append(columnText).Append(like ? " LIKE " : " = ").Append(valueText);
				this.parameters.Add(new SqlFilterParameter(name, attribute, like ? term.Trim().Replace('*', '%') : (text ? term : term.Trim()), text));
			}

			if (this.filter.Length > 0)
				this.filter.Append(' ').Append(junction.Trim().ToUpperInvariant()).Append(' ');
			this.filter.Append('(').Append(comparison).Append(')');
		}

		/// <summary>The where clause built so far, without WHERE.</summary>
		public override string ToString()
		{
			return this.filter.ToString();
		}

		/// <summary>The parameters that the where clause names, and the clause.</summary>
		protected SqlFilterParameterCollection Parameters
		{
			get
			{
				this.parameters.FilterExpression = ToString();
				return this.parameters;
			}
		}
	}

	/// <summary>
	/// A <see cref="SqlFilterBuilder{TColumn}"/> that a provider's Find takes: it hands on the clause with its
	/// parameters.
	/// </summary>
	public class ParameterizedSqlFilterBuilder<TColumn> : SqlFilterBuilder<TColumn>, IFilterParameterCollection where TColumn : struct
	{
		public ParameterizedSqlFilterBuilder() : base()
		{
		}

		public ParameterizedSqlFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		public SqlFilterParameterCollection GetParameters()
		{
			return Parameters;
		}
	}
}
