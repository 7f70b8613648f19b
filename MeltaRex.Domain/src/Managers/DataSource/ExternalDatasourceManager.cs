/*
 * Fetches tabular data from a configured external source, either by running a parameterised SQL
 * command over OLE DB or by calling a web endpoint that returns JSON. Both paths take property
 * values as conditions and return an ExternalDatasourceData of column names plus row arrays. They
 * throw MissingParamsExc when the command, connection string or URL is blank and NoDataExc when
 * nothing comes back. For SQL, the command is split on '@' and each '@[name]' or '@{...}' token is
 * rewritten by the two replace helpers into an IN list of the matching display names before
 * RunSqlCommand executes it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using ZendaRex.Helper;
using ZendaRex.Helper.List;
using ikvm.extensions;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers.DataSource.Exceptions;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using log4net;
using Newtonsoft.Json;

namespace MeltaRex.Domain.Managers.DataSource
{
	public class ExternalDatasourceManager
	{
		public static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public static ExternalDatasourceData GetExternalData(short? dataSourceId, PropValueAndType condition)
		{
			// A null id yields null rather than an exception; an unknown id leaves both strings
			// empty, so GetOdbcExternalData then throws MissingParamsExc.
			if (dataSourceId == null)
				return null;

			string connString = string.Empty;
			string sqlText = string.Empty;

			// Get SQL and connect string
			var svc = new ExternalDataSourceService();
			var ds = svc.GetById(dataSourceId.Value);
			if (ds != null)
			{
				connString = ds.UdlConnectionString;
				sqlText = ds.SqlCommandText;
			}

			// Get the external data
			var man = new ExternalDatasourceManager();
			// The single condition is wrapped in a one-item list, so only that property's values
			// can fill the command's placeholders.
			var data = man.GetOdbcExternalData(sqlText, connString, new ZendaRexList<PropValueAndType>()
			{
				condition
			});

			return data;
		}

		/// <summary>
		/// Any TypeId other than the ODBC value is treated as a web endpoint, using Url instead of
		/// the SQL and connection fields.
		/// </summary>
		public ExternalDatasourceData GetExternalData(ExternalDataSource s1, List<PropValueAndType> conditions)
		{
			// 1 = ODBC Source
			if (s1.TypeId == (short)ExternalDataSourceTypeEnumList.ODBC_Datasource)
			{
				return GetOdbcExternalData(s1.SqlCommandText, s1.UdlConnectionString, conditions);
			}
			// Otherwise a web endpoint
			return GetWebEndpointExternalData(s1.Url, conditions);
		}

		public ExternalDatasourceData GetOdbcExternalData(string sqlCommandText, string connString, List<PropValueAndType> conditions, bool isCaseSensitive = false)
		{
			if (string.IsNullOrWhiteSpace(sqlCommandText) || string.IsNullOrWhiteSpace(connString))
				throw new MissingParamsExc();

			Log.Info("Where values:" + conditions.Select(i => i.Value_Display_Name).ToArray());

			var newCommandText = string.Empty;

			// Splitting on '@' strips the marker: 'SELECT * FROM T WHERE @[Field]' gives 'SELECT *
			// FROM T WHERE ' and '[Field]', and only the second is rewritten.
			var parts = sqlCommandText.Split('@');
			foreach (var part in parts)
			{
				var newPart = string.Empty;
				var replaceString = string.Empty;
				if (part.StartsWith("["))
				{
					newPart = DoStandardParamReplaceWithDisplayName(conditions, part, replaceString, isCaseSensitive);
				}
				else if (part.StartsWith("{"))
				{
					newPart = DoCustomParamReplaceWithDisplayName(conditions, part, replaceString, isCaseSensitive);
				}
				else
				{
					// Plain parts after the first had an '@' before them in the original text, so
					// it is restored here; placeholder parts drop theirs.
					if (newCommandText.Any())
						newPart = "@" + part;
					else
						newPart = part;
				}
				newCommandText += newPart;
			}
			// Uppercasing the whole command also uppercases the quoted display names, so they
			// compare against the UPPER(column) the helpers produce; a value 'North' is sent as IN
			// ('NORTH').
			if(!isCaseSensitive)
				newCommandText = newCommandText.ToUpper();

			bool readValues;
			List<string> columns;
			var values = RunSqlCommand(connString, newCommandText, out readValues, out columns);

			// readValues stays false both for zero rows and for rows where GetValues returned
			// nothing.
			if (!readValues)
				throw new NoDataExc("No return values for: ", conditions);

			var retval = new ExternalDatasourceData();
			retval.ColumnNames = columns;
			retval.Rows = values;

			Log.Info("Values found" + retval.Rows.Select(i => i).ToArray());

			return retval;
		}

		public ExternalDatasourceData GetWebEndpointExternalData(string url, List<PropValueAndType> propValues)
		{
			if (string.IsNullOrWhiteSpace(url))
				throw new MissingParamsExc();

			Log.Info("Where values:" + propValues.Select(i => i.Value_Display_Name).ToArray());

			var parameters = new List<KeyValuePair<string, string>>();
			foreach (var prop in propValues)
			{
				// Each condition becomes a pair of the property's system name and its value's
				// display name, handed to the endpoint caller.
				parameters.Add(new KeyValuePair<string, string>(prop.Property_Type_System_Name, prop.Value_Display_Name));
			}

			var caller = new ZendaRex.Helper.WebEndpointCaller.EndpointStringGetter(url, parameters);
			caller.Execute();

			if (string.IsNullOrWhiteSpace(caller.Result))
				throw new NoDataExc();

			var json = caller.Result;
			// The JSON must carry ColumnNames and Rows fields to fill the result.
			var data = JsonConvert.DeserializeObject<ExternalDatasourceData>(json);

			if (data == null)
				throw new NoDataExc("No return values for: ", propValues);

			Log.Info("Values found" + data.Rows.Select(i => i).ToArray());

			return data;
		}

		private List<object[]> RunSqlCommand(string connString, string modifiedCommandString, out bool readValues, out List<string> columns)
		{
			List<object[]> returnValues = new List<object[]>();
			using (var conn = new OleDbConnection(connString))
			{
				conn.Open();

				var cmd = new OleDbCommand(modifiedCommandString);
				// Zero removes the command timeout, so a slow query waits indefinitely.
				cmd.CommandTimeout = 0;
				cmd.Connection = conn;
				using (var reader = cmd.ExecuteReader())
				{
					readValues = false;
					columns = GetColumnNamesFromReader(reader);
					if (reader != null && reader.HasRows)
					{
						while (reader.Read())
						{
							// Each row array is sized to the column count, so Rows[i][j] lines up
							// with ColumnNames[j].
							var valuesArray = new object[columns.Count];
							if (reader.GetValues(valuesArray) > 0)
							{
								readValues = true;
								returnValues.Add(valuesArray);
							}
						}
					}
				}
			}
			return returnValues;
		}

		/// <summary>
		/// Removes the braces and replaces "= [propertyname]" with an IN clause of the matching display names
		/// ie: IN ('FIELD', 'PARCEL')
		/// </summary>
		private static string DoCustomParamReplaceWithDisplayName(List<PropValueAndType> valueList, string part, string replaceString, bool isCaseSensitive)
		{
			// Uses the last bracketed name in the part, so in '{LTRIM([Col]) = [Field]}' the
			// condition property is Field while [Col] stays the column.
			var start = part.LastIndexOf("[") + 1;
			var end = part.LastIndexOf("]");
			var propertyName = part.Substring(start, end - start);

			if (string.IsNullOrWhiteSpace(propertyName))
				return null;

			foreach (var val in valueList)
			{
				var dispName = val.Value_Display_Name;
				// Matching is by property display name, ignoring case; single quotes in values are
				// doubled so each value stays inside its SQL string literal.
				if (propertyName.ToUpper() == val.Property_Type_Display_Name.ToUpper())
					if (replaceString.Any())
						replaceString += ",'" + dispName.replace("'", "''") + "'";
					else
						replaceString = "'" + dispName.replace("'", "''") + "'";
			}

			// Only the last '}' and the first '{' are removed, so text after the closing brace
			// survives; the example becomes 'LTRIM([Col]) IN ('North')', and case-insensitively
			// 'LTRIM(UPPER(Col)) IN ('North')'.
			part = part.Remove(part.LastIndexOf('}'), 1);
			part = part.Remove(part.IndexOf('{'), 1);

			if (replaceString.Any())
				part = part.Replace("= [" + propertyName + "]", "IN (" + replaceString + ")");
			else
				part = part.Replace("= [" + propertyName + "]", "IN (NULL)");

			if (!isCaseSensitive)
			{
				part = part.Replace("[", "UPPER(");
				part = part.Replace("]", ")");
			}

			return part;
		}

		/// <summary>
		/// Replaces [propertyname] with an IN clause of the matching display names
		/// ie: ([propertyname]) IN ('FIELD', 'PARCEL')
		/// </summary>
		private static string DoStandardParamReplaceWithDisplayName(List<PropValueAndType> valueList, string part, string replaceString, bool isCaseSensitive)
		{
			// Takes the first bracketed name: for '[Field] AND x = 1' with values 'A' and 'B' the
			// part becomes '([Field]) IN ('A','B') AND x = 1'.
			var start = part.IndexOf("[") + 1;
			var end = part.IndexOf("]", start);
			var propertyName = part.Substring(start, end - start);

			if (string.IsNullOrWhiteSpace(propertyName))
				return null;

			foreach (var val in valueList)
			{
				var dispName = val.Value_Display_Name;
				if (propertyName.ToUpper() == val.Property_Type_Display_Name.ToUpper())
					if (replaceString.Any())
						replaceString += ",'" + dispName.replace("'", "''") + "'";
					else
						replaceString = "'" + dispName.replace("'", "''") + "'";
			}

			if (replaceString.Any())
				part = part.Replace("[" + propertyName + "]", "([" + propertyName + "]) IN (" + replaceString + ")");
			else
				part = part.Replace("[" + propertyName + "]", "[" + propertyName + "] IN (NULL)");

			if (!isCaseSensitive)
			{
				// Every bracket in the part is turned into UPPER( and ), so the example's column
				// becomes (UPPER(Field)).
				part = part.Replace("[", "UPPER(");
				part = part.Replace("]", ")");
			}

			return part;
		}

		private List<string> GetColumnNamesFromReader(System.Data.SqlClient.SqlDataReader reader)
		{
			var retval = new List<string>();
			for (int i = 0; i < reader.FieldCount; i++)
				retval.Add(reader.GetName(i));
			return retval;
		}

		/// <summary>
		/// Names come back in reader column order, matching the order GetValues fills each row
		/// array.
		/// </summary>
		private List<string> GetColumnNamesFromReader(OleDbDataReader reader)
		{
			var retval = new List<string>();
			for (int i = 0; i < reader.FieldCount; i++)
				retval.Add(reader.GetName(i));
			return retval;
		}

		public ExternalDatasourceData GetExternalData(ExternalDataSource ds, Doc docInfo)
		{
			// All of the document's property values serve as conditions, and the source's TypeId
			// picks the ODBC or web path.
			return GetExternalData(ds, docInfo.PropValueAndTypes);
		}
	}

	/// <summary>
	/// Result shared by both paths; for SQL sources each row array follows the order of
	/// ColumnNames.
	/// </summary>
	public class ExternalDatasourceData
	{
		public List<string> ColumnNames;
		public List<object[]> Rows;
	}
}
