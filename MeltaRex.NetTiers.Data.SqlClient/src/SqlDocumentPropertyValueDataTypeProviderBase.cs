/*
 * Reads and writes rows of the [Document].[Document_Property_Value_Data_Type] table for
 * DocumentPropertyValueDataType entities on SQL Server, with delete, several kinds of query, bulk
 * insert, insert and update. Every database method follows the same path: build a new SqlDatabase
 * from the stored connection string, get a command from StoredProcedureProvider (stored procedure
 * or generated SQL, chosen by the stored flag), add parameters, raise OnDataRequesting, and
 * execute. A non-null TransactionManager runs the command inside that transaction; otherwise it
 * runs on the database directly. Query methods then fill a TList through
 * DocumentPropertyValueDataTypeProviderBaseCore.Fill, read an optional total count from a second
 * result set, raise OnDataRequested and close the reader in a finally block. Write methods return
 * whether any row was affected and call AcceptChanges on the entity.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	///SqlClient implementation of <see cref="MeltaRex.NetTiers.Data.Bases.DocumentPropertyValueDataTypeProviderBase"/> class.
	///</summary>
	///<remarks>
	///Please see the .netTiers user guide for more information on how to use this provider.
	///</remarks>
	public abstract class SqlDocumentPropertyValueDataTypeProviderBase : DocumentPropertyValueDataTypeProviderBase
	{
		/// <summary>
		/// Used to build a new SqlDatabase on every call and, in BulkInsert, to open a SqlBulkCopy
		/// connection when no open transaction is supplied; it stays null after the default
		/// constructor until the property is set.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to StoredProcedureProvider.GetCommandWrapper in every method except the
		/// filter-collection Find, which always builds its command from the filter parameters.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Only stored and exposed through ProviderInvariantName; no database method reads it.
		/// </summary>
		private string _providerInvariantName;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SqlDocumentPropertyValueDataTypeProviderBase()
		{
		}

		/// <summary>
		/// Constructs the provider.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		/// <param name="useStoredProcedure">True to use stored procedures; otherwise false to use Dynamic SQL instead.</param>
		/// <param name="providerInvariantName">Provider invariant name (=System.Data.SqlClient).</param>
		public SqlDocumentPropertyValueDataTypeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The three values are stored as given; nothing is validated or connected here, so a
			// bad connection string fails only on the first database call.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			// Changing this affects only later calls, since each method reads the field when it
			// builds its SqlDatabase.
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure.
		/// </summary>
		/// <value><c>true</c> if use stored procedures; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			// Read at command creation time, so toggling it switches later calls between a stored
			// procedure and generated SQL text.
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the Microsoft.Data.Provider.
		/// </summary>
		/// <value>The name of the Microsoft.Data.Provider.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}

		#region Our Custom Methods
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>If a child TransactionManager is instanciated and a DAL related operation is pending, the transactionManager attribut will be set to a not null reference.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int _propertyValueId)
		{
			
			// A fresh SqlDatabase per call means no connection state is kept on the provider
			// between calls.
			Database database = new SqlDatabase(_connectionString);
			// The command name is the stored procedure; with _useStoredProcedure false the wrapper
			// provides equivalent SQL text instead.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_Delete", _useStoredProcedure);
			// The primary key is the only parameter, so at most the row with this id is removed.
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			
			// OnDataRequesting runs before execution so handlers see the command with its
			// parameters already bound.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			// With a transaction manager the delete joins its pending transaction and commits or
			// rolls back with it; without one it runs on its own against the database.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// When tracking is on, the tracked instance for this key is dropped so later reads do
			// not return the deleted entity from the tracker.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the entity type and the id, so it must match the key used
				// when the entity was first tracked.
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType), _propertyValueId);
				EntityManager.StopTracking(key);
			}
			// OnDataRequested is raised only after a successful execution; an exception from
			// ExecuteNonQuery skips it.
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			// ExecuteNonQuery returns the affected row count, and Convert.ToBoolean turns any
			// non-zero count into true: one deleted row gives true, zero rows (id not found) gives
			// false.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region FindByXXX Methods
		
		/// <summary>
		/// Provides Find functionality for filtering on a string parameter.
		/// </summary>
		/// <remarks>Allows filtering on: property_value_id, property_value_bit, property_value_int, property_value_bigint, property_value_double, property_value_decimal, property_value_datetime; if no parameter is passed to the function, then an unfiltered list of all records are returned.</remarks>
		/// <remarks>If a child TransactionManager is instanciated and a DAL related operation is pending, the transactionManager attribut will be set to a not null reference./remarks>
		/// <returns>Returns an instance of the <see cref="TList"/> class which contains the records based on the filter.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The SQL WHERE clause.</param>
		/// <param name="start">Where to start the index for the paged results.</param>
		/// <param name="pageLength">How many rows per page.</param>
		/// <param name="count">Out parameter, returns the amount of rows that would be returned based on the filter.  This information could be useful with paging.</param>
		public override TList<DocumentPropertyValueDataType> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 unless the second result set supplies a total. A clause containing a
			// semicolon returns an empty list right away, before any database work. A null clause
			// throws NullReferenceException at the first IndexOf.
			count = -1;
			
			// * Risky Operation ;*, ); end the where condition and execute what we want
			if (whereClause.IndexOf(";") > -1) return new TList<DocumentPropertyValueDataType>();
			
			// Every one of the seven column parameters is added below as DBNull first, so a column
			// absent from the clause is passed as NULL to the search procedure.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_Find", _useStoredProcedure);
			// One flag covers the whole clause, so mixing AND and OR is treated as all OR once any
			// OR appears.
			bool SearchUsingOR = false;
			
			// IndexOf(" OR ") > 0 means an OR must appear after the first character to count; the
			// connectors are matched in upper case only, since the split below happens before
			// ToLower.
			if (whereClause.IndexOf(" OR ") > 0) SearchUsingOR = true;
			// @SearchUsingOR tells the find procedure whether to combine the supplied column
			// conditions with OR instead of AND.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, SearchUsingOR);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueBit", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueInt", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueBigInt", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueDouble", DbType.Double, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueDecimal", DbType.Decimal, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueDateTime", DbType.DateTime, DBNull.Value);
			// replace " AND " or " OR " with | makes it easier when splitting
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lowered here, values included, and split on the | placed where "
			// AND " and " OR " were; an empty clause gives one empty segment, which matches no
			// column and throws below.
			string[] strSearch=whereClause.ToLower().Split('|');
			// Each segment must start with a known column name followed by a space or "="; the
			// first segment that does not throws ArgumentException and nothing is executed.
			foreach ( string ColumnNameValue in strSearch )
			{
				// Both the space and "=" forms are checked so "property_value_id = 5" and
				// "property_value_id=5" are both accepted, and the trailing space stops
				// property_value_id matching a longer name.
				if (ColumnNameValue.Trim().StartsWith("property_value_id ") || ColumnNameValue.Trim().StartsWith("property_value_id="))
				{
					// Remove(0, 17) strips the 17-character column name, then trimming removes the
					// spaces, the "=" and the quotes: "property_value_id = '5'" becomes " = '5'",
					// then "= '5'", then " '5'", then "'5'", then "5". The text is set as the
					// parameter value and converted to Int32 when the command runs.
					database.SetParameterValue(commandWrapper, "@PropertyValueId", ColumnNameValue.Trim().Remove(0, 17).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (ColumnNameValue.Trim().StartsWith("property_value_bit ") || ColumnNameValue.Trim().StartsWith("property_value_bit="))
				{
					// 18 is the length of "property_value_bit"; the remaining text, such as "1" or
					// "true", is left for the Boolean parameter to convert.
					database.SetParameterValue(commandWrapper, "@PropertyValueBit", ColumnNameValue.Trim().Remove(0, 18).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (ColumnNameValue.Trim().StartsWith("property_value_int ") || ColumnNameValue.Trim().StartsWith("property_value_int="))
				{
					// "property_value_int" is also 18 characters, so the same offset as the bit
					// column applies.
					database.SetParameterValue(commandWrapper, "@PropertyValueInt", ColumnNameValue.Trim().Remove(0, 18).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (ColumnNameValue.Trim().StartsWith("property_value_bigint ") || ColumnNameValue.Trim().StartsWith("property_value_bigint="))
				{
					// "property_value_bigint" is 21 characters long, the same as
					// "property_value_double" below.
					database.SetParameterValue(commandWrapper, "@PropertyValueBigInt", ColumnNameValue.Trim().Remove(0, 21).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (ColumnNameValue.Trim().StartsWith("property_value_double ") || ColumnNameValue.Trim().StartsWith("property_value_double="))
				{
					database.SetParameterValue(commandWrapper, "@PropertyValueDouble", ColumnNameValue.Trim().Remove(0, 21).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (ColumnNameValue.Trim().StartsWith("property_value_decimal ") || ColumnNameValue.Trim().StartsWith("property_value_decimal="))
				{
					// 22 is the length of "property_value_decimal".
					database.SetParameterValue(commandWrapper, "@PropertyValueDecimal", ColumnNameValue.Trim().Remove(0, 22).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (ColumnNameValue.Trim().StartsWith("property_value_datetime ") || ColumnNameValue.Trim().StartsWith("property_value_datetime="))
				{
					// 23 is the length of "property_value_datetime"; because the clause was
					// lowered, a date value reaches the parameter in lower case.
					database.SetParameterValue(commandWrapper, "@PropertyValueDateTime", ColumnNameValue.Trim().Remove(0, 23).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + ColumnNameValue);
			}
			// The reader is declared outside the try so the finally block can close it whether or
			// not execution succeeded.
			IDataReader reader = null;
			TList<DocumentPropertyValueDataType> rows = new TList<DocumentPropertyValueDataType>();
			try
			{
				// The empty rows list is passed to the event along with the command, so handlers
				// receive the same list that is filled afterwards.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength go to Fill rather than to the command, so the procedure's
				// result set is paged as it is read.
				DocumentPropertyValueDataTypeProviderBaseCore.Fill(reader, rows, start, pageLength);
				// A second result set, if the procedure returns one, carries the total matching
				// row count in its first column; without it count keeps -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				// Raised inside the try, so it is skipped if execution or reading throws, while
				// the finally still closes the reader.
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// Closing here releases the reader in both the success and exception paths;
				// commandWrapper is cleared only for the local reference.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		/// Provides Find functionality for filtering on a <see cref="IFilterParameter"/> collection;
		/// </summary>
		/// <remarks>Allows filtering on: property_value_id, property_value_bit, property_value_int, property_value_bigint, property_value_double, property_value_decimal, property_value_datetime; if no parameter is passed to the function, then an unfiltered list of all records are returned.</remarks>
		/// <remarks>If a child TransactionManager is instanciated and a DAL related operation is pending, the transactionManager attribut will be set to a not null reference./remarks>
		/// <returns>Returns an instance of the <see cref="TList"/> class which contains the records based on the filter.</returns>
		/// <param name="whereParameter">A <see cref="IFilterParameterCollection"/> item.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="orderBy">The SQL ORDER BY clause.</param>
		/// <param name="start">Where to start the index for the paged results.</param>
		/// <param name="pageLength">How many rows per page.</param>
		/// <param name="count">Out parameter, returns the amount of rows that would be returned based on the filter.  This information could be useful with paging.</param>
		public override TList<DocumentPropertyValueDataType> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null parameter collection becomes an empty SQL filter collection, so the query
			// runs with no filter parameters and returns all rows, subject to paging.
			SqlFilterParameterCollection whereParameter = null;
			if (parameters == null) whereParameter = new SqlFilterParameterCollection();
			else whereParameter = parameters.GetParameters();
			Database database = new SqlDatabase(_connectionString);
			// Unlike the other methods, this command is always built from the column enum, the
			// filter parameters, the sort and the paging window, and _useStoredProcedure is not
			// consulted.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_Find_Dynamic", typeof(DocumentPropertyValueDataTypeColumn), whereParameter,orderBy, start, pageLength);
			SqlFilterParameter wh;
			// Each filter contributes one input parameter whose name, type and value come from the
			// filter itself, so the names must match those the command builder placed in the SQL.
			for (int i = 0; i < whereParameter.Count; i++)
			{
				wh = whereParameter[i];
				database.AddInParameter(commandWrapper, wh.Name, wh.DbType, wh.GetValue());
			}
			TList<DocumentPropertyValueDataType> rows = new TList<DocumentPropertyValueDataType>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging has already been put into the command, so Fill is asked for every
				// returned row starting at 0.
				DocumentPropertyValueDataTypeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// count defaults to the number of rows read and is replaced by the server total
				// when a second result set is present; for example 10 rows on the page with a
				// total of 245 gives count 245.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		#endregion
		
		#region Get By Index Functions
		/// <summary>
		/// Gets rows from the datasource based on the PK_Document_Property_Value_Data_Type index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueDateTime"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType objects.</returns>
		public override TList<DocumentPropertyValueDataType> GetByPropertyValueDateTimePropertyValueId(TransactionManager transactionManager, System.Nullable<System.DateTime> _propertyValueDateTime, int _propertyValueId, int start, int pageLength, out int count)
		{
			// The method looks up rows by the pair of date-time and id values through its own
			// stored procedure or generated SQL.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_GetByPropertyValueDateTimePropertyValueId", _useStoredProcedure);
			// The nullable date is passed as given, so a null value is handed straight to the
			// parameter.
			database.AddInParameter(commandWrapper, "@PropertyValueDateTime", DbType.DateTime, _propertyValueDateTime);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			IDataReader reader = null;
			TList<DocumentPropertyValueDataType> rows = new TList<DocumentPropertyValueDataType>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyValueDateTimePropertyValueId", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The paging window is applied by Fill, as in the string Find.
				DocumentPropertyValueDataTypeProviderBaseCore.Fill(reader, rows, start, pageLength);
				// count is set here rather than at entry, so it is assigned only when execution
				// succeeds; a thrown exception leaves the out value unassigned for the caller.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyValueDateTimePropertyValueId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_Document_Property_Value_Data_Type_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of the Entity class that matches the specified arguments.</returns>>
		public override DocumentPropertyValueDataType GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength, out int count)
		{
			// Looks up by id alone and returns a single entity rather than a list.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_GetByPropertyValueId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			IDataReader reader = null;
			TList<DocumentPropertyValueDataType> rows = new TList<DocumentPropertyValueDataType>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyValueId", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength still limit what Fill reads, so a window that skips the
				// matching row gives a null result.
				DocumentPropertyValueDataTypeProviderBaseCore.Fill(reader, rows, start, pageLength);
				// -1 means the procedure returned no second result set with a total.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyValueId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// The list is inspected after the reader is closed: one row returns that entity, none
			// returns null, and two or more throw DataException because the id is expected to be
			// unique.
			if (rows.Count == 1)
			{ 
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}	
			//More than one record are matching the primary key, it has to be unique.
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <remarks>If a child TransactionManager is instanciated and a DAL related operation is pending, the transactionManager attribut will be set to a not null reference.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
	
		public override TList<DocumentPropertyValueDataType> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// No parameters are added; all rows come back and paging is applied only by Fill.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<DocumentPropertyValueDataType> rows = new TList<DocumentPropertyValueDataType>();
						
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// With start 0 and pageLength int.MaxValue, for example, every row is loaded.
				DocumentPropertyValueDataTypeProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// The total from the second result set lets callers size pages even though
						// Fill may read only part of the rows.
						count = reader.GetInt32(0);
					}
				}

				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// Gets a page of data from the DataSource.
		/// </summary>
		/// <remarks>If a child TransactionManager is instanciated and a DAL related operation is pending, the transactionManager attribut will be set to a not null reference.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The SQL WHERE clause.</param>
		/// <param name="orderBy">The SQL ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public override TList<DocumentPropertyValueDataType> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// Filtering, sorting and paging are all sent to the server as parameters here, not
			// parsed on the client.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_GetPaged", _useStoredProcedure);
			// we need to unique an SQL object name (for the 2005 provider)
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// Applies only to generated SQL text: each occurrence of SqlUtil.PAGE_INDEX gets
				// the first 8 hex digits of a new GUID in "N" format appended, so each call uses a
				// different object name.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			// The where and order text are passed as string parameters for the procedure or
			// generated SQL to apply.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex and pageLength as @PageSize, so the server returns just
			// the requested page.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<DocumentPropertyValueDataType> rows = new TList<DocumentPropertyValueDataType>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The server already limited the rows, so Fill reads everything it received.
				DocumentPropertyValueDataTypeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// As in the filter Find, count is the page size read unless the server supplies a
				// total.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				// throw without an operand rethrows the original exception with its stack, and the
				// finally block still closes the reader.
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion

		#region BulkInsert method
		/// <summary>
		/// Bulk insert a collection of entities.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentPropertyValueDataType> entities) 
		{
			// Writes the Added entities to the table in one SqlBulkCopy operation instead of one
			// insert per row.
			SqlBulkCopy sqlBulkCopy = null;
			
			// Only an open transaction manager is used; a non-null but closed one falls through to
			// a separate connection outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				
				// Reusing the transaction's connection and SqlTransaction makes the bulk copy part
				// of that transaction; CheckConstraints makes the server enforce check constraints
				// during the copy.
				sqlBulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				// With no open transaction the copy opens its own connection from the connection
				// string and commits independently.
				sqlBulkCopy = new SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			
			// BulkCopyTimeout is in seconds, so the copy may run up to 360 seconds before timing
			// out.
			sqlBulkCopy.BulkCopyTimeout = 360;
			sqlBulkCopy.DestinationTableName = "[Document].[Document_Property_Value_Data_Type]";
			
			// The in-memory table mirrors the destination columns and CLR types; only the id
			// column rejects nulls.
			DataTable dataTable = new DataTable();
			
			DataColumn dataColumn1 = dataTable.Columns.Add("Property_Value_ID", System.Type.GetType("System.Int32"));
			dataColumn1.AllowDBNull =  false;
			
			DataColumn dataColumn2 = dataTable.Columns.Add("Property_Value_Bit", System.Type.GetType("System.Boolean"));
			dataColumn2.AllowDBNull =  true;
			
			DataColumn dataColumn3 = dataTable.Columns.Add("Property_Value_Int", System.Type.GetType("System.Int32"));
			dataColumn3.AllowDBNull =  true;
			
			DataColumn dataColumn4 = dataTable.Columns.Add("Property_Value_BigInt", System.Type.GetType("System.Int64"));
			dataColumn4.AllowDBNull =  true;
			
			DataColumn dataColumn5 = dataTable.Columns.Add("Property_Value_Double", System.Type.GetType("System.Double"));
			dataColumn5.AllowDBNull =  true;
			
			DataColumn dataColumn6 = dataTable.Columns.Add("Property_Value_Decimal", System.Type.GetType("System.Decimal"));
			dataColumn6.AllowDBNull =  true;
			
			DataColumn dataColumn7 = dataTable.Columns.Add("Property_Value_DateTime", System.Type.GetType("System.DateTime"));
			dataColumn7.AllowDBNull =  true;
			
			// Source and destination names are identical, so the mapping depends on the table's
			// column names rather than on column order.
			sqlBulkCopy.ColumnMappings.Add("Property_Value_ID", "Property_Value_ID");
			sqlBulkCopy.ColumnMappings.Add("Property_Value_Bit", "Property_Value_Bit");
			sqlBulkCopy.ColumnMappings.Add("Property_Value_Int", "Property_Value_Int");
			sqlBulkCopy.ColumnMappings.Add("Property_Value_BigInt", "Property_Value_BigInt");
			sqlBulkCopy.ColumnMappings.Add("Property_Value_Double", "Property_Value_Double");
			sqlBulkCopy.ColumnMappings.Add("Property_Value_Decimal", "Property_Value_Decimal");
			sqlBulkCopy.ColumnMappings.Add("Property_Value_DateTime", "Property_Value_DateTime");
			
			// Entities in any state other than Added are skipped, so unchanged or modified
			// entities in the list are neither written nor touched.
			foreach(DocumentPropertyValueDataType entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
					
				DataRow row = dataTable.NewRow();
				row["Property_Value_ID"] = entity.PropertyValueId;
				// Nullable values without a value become DBNull so the row holds a database NULL
				// rather than failing type conversion.
				row["Property_Value_Bit"] = entity.PropertyValueBit.HasValue ? entity.PropertyValueBit : (object) DBNull.Value;
				row["Property_Value_Int"] = entity.PropertyValueInt.HasValue ? entity.PropertyValueInt : (object) DBNull.Value;
				row["Property_Value_BigInt"] = entity.PropertyValueBigInt.HasValue ? entity.PropertyValueBigInt : (object) DBNull.Value;
				row["Property_Value_Double"] = entity.PropertyValueDouble.HasValue ? entity.PropertyValueDouble : (object) DBNull.Value;
				row["Property_Value_Decimal"] = entity.PropertyValueDecimal.HasValue ? entity.PropertyValueDecimal : (object) DBNull.Value;
				row["Property_Value_DateTime"] = entity.PropertyValueDateTime.HasValue ? entity.PropertyValueDateTime : (object) DBNull.Value;
				dataTable.Rows.Add(row);
			}
			
			try
			{
				// The whole table is sent in a single call; an empty entity list or one with no
				// Added entities writes an empty table.
				sqlBulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// Closing in finally releases the bulk copy's connection even when the write
				// throws.
				sqlBulkCopy.Close();
			}
			
			// Reached only if WriteToServer succeeded, so a failed copy leaves every entity still
			// marked Added.
			foreach(DocumentPropertyValueDataType entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				
				// AcceptChanges runs only for the entities just written, clearing their Added
				// state so a later save does not insert them again.
				entity.AcceptChanges();
			}
		}
		#endregion // End Bulk Insert
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> object.</param>
		/// <remarks>
		/// After insert, the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> object will be updated with new identity (if any).
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, DocumentPropertyValueDataType entity)
		{
			Database database = new SqlDatabase(_connectionString);
			// Every column value, including the id supplied by the caller, is sent as a parameter.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_Insert", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, entity.PropertyValueId);
			// Each nullable property maps to DBNull when empty, so the column is stored as NULL.
			database.AddInParameter(commandWrapper, "@PropertyValueBit", DbType.Boolean, entity.PropertyValueBit.HasValue ? entity.PropertyValueBit : (object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueInt", DbType.Int32, entity.PropertyValueInt.HasValue ? entity.PropertyValueInt : (object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueBigInt", DbType.Int64, entity.PropertyValueBigInt.HasValue ? entity.PropertyValueBigInt : (object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueDouble", DbType.Double, entity.PropertyValueDouble.HasValue ? entity.PropertyValueDouble : (object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueDecimal", DbType.Decimal, entity.PropertyValueDecimal.HasValue ? entity.PropertyValueDecimal : (object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueDateTime", DbType.DateTime, entity.PropertyValueDateTime.HasValue ? entity.PropertyValueDateTime : (object) DBNull.Value);
			int results = 0;
			// Handlers see the entity and the fully bound command before execution.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{	
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Recording the current id as the original lets a later Update find this row by its
			// stored key.
			entity.OriginalPropertyValueId = entity.PropertyValueId;
			// The entity is marked unchanged after the command runs, whatever the affected row
			// count, as long as no exception was thrown.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Non-zero affected rows gives true; zero gives false even though the entity was
			// already accepted.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		/// <summary>
		/// Update all changes to the datasource.
		/// </summary>
		/// <remarks>If a child TransactionManager is instanciated and a DAL related operation is pending, the transactionManager attribut will be set to a not null reference.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueDataType"/> object.</param>
		public override bool Update(TransactionManager transactionManager, DocumentPropertyValueDataType entity)
		{
			Database database = new SqlDatabase(_connectionString);
			// The update sends both the current and original id so the row can be found by its old
			// key even if the id was changed.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Data_Type_Update", _useStoredProcedure);
			
				database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, entity.PropertyValueId);
				// @OriginalPropertyValueId locates the row; for example original 7 and current 9
				// moves that row to id 9.
				database.AddInParameter(commandWrapper, "@OriginalPropertyValueId", DbType.Int32, entity.OriginalPropertyValueId);
				database.AddInParameter(commandWrapper, "@PropertyValueBit", DbType.Boolean, entity.PropertyValueBit.HasValue ? entity.PropertyValueBit : (object) DBNull.Value);
				database.AddInParameter(commandWrapper, "@PropertyValueInt", DbType.Int32, entity.PropertyValueInt.HasValue ? entity.PropertyValueInt : (object) DBNull.Value);
				database.AddInParameter(commandWrapper, "@PropertyValueBigInt", DbType.Int64, entity.PropertyValueBigInt.HasValue ? entity.PropertyValueBigInt : (object) DBNull.Value);
				database.AddInParameter(commandWrapper, "@PropertyValueDouble", DbType.Double, entity.PropertyValueDouble.HasValue ? entity.PropertyValueDouble : (object) DBNull.Value);
				database.AddInParameter(commandWrapper, "@PropertyValueDecimal", DbType.Decimal, entity.PropertyValueDecimal.HasValue ? entity.PropertyValueDecimal : (object) DBNull.Value);
				database.AddInParameter(commandWrapper, "@PropertyValueDateTime", DbType.DateTime, entity.PropertyValueDateTime.HasValue ? entity.PropertyValueDateTime : (object) DBNull.Value);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{	
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}			
			// The entity is removed from the tracker after a successful update, so later reads
			// load fresh data.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// The original id is advanced to the current one so the next update targets the row
			// under its new key.
			entity.OriginalPropertyValueId = entity.PropertyValueId;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// One updated row gives true; zero rows, such as an original id no longer present,
			// gives false.
			return Convert.ToBoolean(results);
		}
		#endregion
			
	} // end class
} // end namespace
