using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// Gives the providers their commands by name, e.g. "Operation.Sequence_Delete": the stored procedure of that
	/// name on the database, or, without stored procedures, a text command holding the SQL of that name from the
	/// embedded Procedures.xml (<c>&lt;procedures&gt;&lt;procedure name="..."&gt;SQL&lt;/procedure&gt;...</c>).
	/// </summary>
	public static class StoredProcedureProvider
	{
		private const string ProceduresResource = "MeltaRex.NetTiers.Data.SqlClient.Procedures.xml";

		private static readonly Lazy<Dictionary<string, string>> procedures = new Lazy<Dictionary<string, string>>(LoadProcedures);

		/// <summary>The command of the name: a stored procedure, or a text command with the name's SQL.</summary>
		public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure)
		{
			if (useStoredProcedure)
				return database.GetStoredProcCommand(commandName);

			string commandText;
			if (!procedures.Value.TryGetValue(commandName, out commandText))
				throw new ArgumentException("Procedures.xml holds no command " + commandName + ".", "commandName");
			return database.GetSqlStringCommand(commandText);
		}

		/// <summary>
		/// A text command that selects, from the table of the command name "Schema.Table_Find_Dynamic", the columns of
		/// the column enum in its order, where the filter holds, sorted by orderBy, from row start on and at most
		/// pageLength rows; a second result gives the number of all rows that match.
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength)
		{
			string[] name = commandName.Substring(0, commandName.LastIndexOf("_Find_Dynamic", StringComparison.Ordinal)).Split('.');
			string table = "[" + name[0] + "].[" + name[1] + "]";

			List<string> columns = new List<string>();
			List<string> keys = new List<string>();
			foreach (Enum column in Enum.GetValues(columnEnum))
			{
				ColumnEnumAttribute attribute = SqlUtil.GetColumn(column);
				columns.Add("[" + attribute.Name + "]");
				if (attribute.IsPrimaryKey)
					keys.Add("[" + attribute.Name + "]");
				// The callers sort by the entity's member names (e.g. "LogId ASC"): each stands for its column.
				if (!string.IsNullOrEmpty(orderBy))
					orderBy = Regex.Replace(orderBy, @"(?<![\w\[])" + column + @"\b", "[" + attribute.Name + "]");
			}

			string where = string.IsNullOrEmpty(parameters.FilterExpression) ? string.Empty : " WHERE " + parameters.FilterExpression;
			bool paged = start > 0 || pageLength < int.MaxValue;
			if (string.IsNullOrEmpty(orderBy) && paged)
				orderBy = string.Join(", ", (keys.Count > 0 ? keys : columns.GetRange(0, 1)).ToArray());

			StringBuilder sql = new StringBuilder("SELECT ").Append(string.Join(", ", columns.ToArray())).Append(" FROM ").Append(table).Append(where);
			if (!string.IsNullOrEmpty(orderBy))
				sql.Append(" ORDER BY ").Append(orderBy);
			if (paged)
				sql.Append(" OFFSET @PageStart ROWS FETCH NEXT @PageLength ROWS ONLY");
			sql.Append("; SELECT COUNT(*) FROM ").Append(table).Append(where);

			DbCommand command = database.GetSqlStringCommand(sql.ToString());
			if (paged)
			{
				database.AddInParameter(command, "@PageStart", DbType.Int32, Math.Max(start, 0));
				database.AddInParameter(command, "@PageLength", DbType.Int32, pageLength);
			}
			return command;
		}

		private static Dictionary<string, string> LoadProcedures()
		{
			using (Stream stream = typeof(StoredProcedureProvider).Assembly.GetManifestResourceStream(ProceduresResource))
			{
				if (stream == null)
					throw new InvalidOperationException("The command texts, " + ProceduresResource + ", are not embedded in " + typeof(StoredProcedureProvider).Assembly.GetName().Name + ".");

				Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.Ordinal);
				foreach (XElement procedure in XDocument.Load(stream).Root.Elements("procedure"))
					texts[(string)procedure.Attribute("name")] = procedure.Value;
				return texts;
			}
		}
	}
}
