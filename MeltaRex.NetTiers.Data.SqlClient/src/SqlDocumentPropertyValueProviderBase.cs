#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{	
	/// <summary>
	/// This class is the SqlClient Entity Provider Base class.	
	/// It contains implementations of all the methods for querying data from the Stored Procedures associated with this Entity.
	/// </summary>
	/// <remarks>
	/// Description		: Use this object to query data, or create your own partial class 
	///  and extend it from this abstract class to add your own providers when you have 
	///  a business requirement to interface to your custom stored procedures and schema.
	///  To use your own provider, just set the instance in the DataRepository.
	/// </remarks>
	public abstract class SqlDocumentPropertyValueProviderBase : DocumentPropertyValueProviderBase
	{
		#region Private Properties
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
				
		#endregion
		
		#region Contructors
		/// <summary>
		/// SqlDocumentPropertyValueProviderBase default constructor.
		/// </summary>
		public SqlDocumentPropertyValueProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlDocumentPropertyValueProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Use Stored Procedure (True or False).</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlDocumentPropertyValueProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// These three values are copied as given; nothing here checks them. The connection
			// string is used on every call.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		/// <value>The use stored procedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		/// <value>The provider invariant name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Get By Foreign Key Functions
		#region GetByDocumentIdFromDocumentPropertyRecord
		/// <summary>
		/// 	Gets rows from the datasource based on the Foreign Key FK_Document_Property_Value_Document_Property_Record index.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByDocumentIdFromDocumentPropertyRecord] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count)
		{
			// A new SqlDatabase is made on every call, so a change to ConnectionString applies to
			// the next call.
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The useStoredProcedure flag decides whether the name runs as a procedure or is
			// mapped to command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByDocumentIdFromDocumentPropertyRecord", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				// Listeners receive the same list instance that is filled below, so
				// OnDataRequested observes the populated list.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentIdFromDocumentPropertyRecord", entityList));
				if(transactionManager != null)
				{
					// With a transaction manager the command runs on that manager's connection and
					// transaction, so it sees uncommitted work in the same transaction.
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Fill skips the first start rows and keeps at most pageLength rows; the procedure
				// itself is not paged here. For example, start 20 and pageLength 10 keep rows 21
				// to 30.
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				// -1 means "total unknown" and is kept when the procedure returns no second result
				// set, or an empty one.
				count = -1;
				// The optional second result set carries the total row count in its first column.
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentIdFromDocumentPropertyRecord", entityList));
			}
			finally
			{
				// Closing the reader in finally also runs when execution or Fill throws, so the
				// connection is released.
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord
		/// <summary>
		/// 	Gets rows from the datasource based on the Foreign Key FK_Document_Property_Value_Document_Property_Type_Detail_Property_Value index.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord
		/// <summary>
		/// 	Gets rows from the datasource based on the Foreign Key FK_Document_Property_Value_Document_Property_Type_Detail_Parent_Property_Value index.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord1] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, int _parentPropertyValueId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@ParentPropertyValueId", DbType.Int32, _parentPropertyValueId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue
		/// <summary>
		/// 	Gets rows from the datasource based on the Foreign Key FK_Document_Property_Value_Link_Group_X_Document_Property_Value_Document_Property_Value index.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@DocumentPropertyValueLinkGroupId", DbType.Int32, _documentPropertyValueLinkGroupId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByGroupIdFromDocumentPropertyValueXuserGroup
		/// <summary>
		/// 	Gets rows from the datasource based on the Foreign Key FK_Document_Property_Value_X_User_Group_Document_Property_Value1 index.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByGroupIdFromDocumentPropertyValueXuserGroup] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, short _groupId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByGroupIdFromDocumentPropertyValueXuserGroup", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@GroupId", DbType.Int16, _groupId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByGroupIdFromDocumentPropertyValueXuserGroup", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByGroupIdFromDocumentPropertyValueXuserGroup", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByUserIdFromDocumentPropertyValueXuserInfo
		/// <summary>
		/// 	Gets rows from the datasource based on the Foreign Key FK_Document_Property_Value_X_User_Info_Document_Property_Value1 index.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByUserIdFromDocumentPropertyValueXuserInfo] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByUserIdFromDocumentPropertyValueXuserInfo", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserIdFromDocumentPropertyValueXuserInfo", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserIdFromDocumentPropertyValueXuserInfo", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		

		#endregion Get By Foreign Key Functions
		
		#region Custom Delete Functions
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Derived from the [Document_Property_Value_Delete] stored procedure.
		/// Delete Stored Procedure doesn't Contains both Primary key AND ModifiedDate as Input paramter 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a true or false value.</returns>
		public override bool Delete(TransactionManager transactionManager, int _propertyValueId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			// The delete runs without try/finally, so if it throws, OnDataRequested does not fire
			// and tracking is left unchanged.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// track deleted key for debugging purpose
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the primary key alone because no entity instance is
				// available here; it has to match the key the entity was tracked under.
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyValue), _propertyValueId);
				EntityManager.StopTracking(key);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
		
			// Close command object
			commandWrapper = null;
			
			
			// Any nonzero affected-row count reads as true. A missing row gives 0 and false; if
			// the procedure turns NOCOUNT on, the count can be -1, which also reads as true.
			return Convert.ToBoolean(results);
		}
		#endregion Custom Delete Functions

						
		#region Custom Find Overrides
		/// <summary>
		/// Find Page with the given SearchUsingOR flag.
		/// </summary>
		/// <remarks>
		/// <para>Using this method, you can specify whether to use 'AND' or 'OR' when searching your where clause.</para>
		/// <example>
		/// <code>
		/// ; // You can use the index.
		/// DocumentPropertyValueColumn.AnyName 
		/// 
		/// ; // You can use a property name.
		/// "AnyName" 
		/// </code>
		/// </example>
		/// </remarks>
		/// <param name="transactionManager">enterprise library transaction</param>
		/// <param name="whereClause">Expression WHERE Example: IdKategoria = 1, 2 and 3; NazovKategoria = OsobnyPocitac, Notebook or PDA</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">Number of rows returned by this query.</param>
		/// <returns><see cref="TList{DocumentPropertyValue}"/></returns>
		public override TList<DocumentPropertyValue> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Count stays -1 unless the procedure returns a second result set with a total.
			count = -1;
			
			// A clause containing a semicolon is rejected by returning an empty list with count
			// left at -1, so callers cannot tell it apart from a search that matched nothing.
			if( whereClause.IndexOf(";") > -1 ) return new TList<DocumentPropertyValue>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Find", _useStoredProcedure);
	
			bool useSearchOR = false;
			// The OR flag is global: if " OR " appears anywhere after the first character, every
			// condition is combined with OR, so a mix such as "a = 1 AND b = 2 OR c = 3" is
			// searched as all OR. The match is case-sensitive, so a lowercase " or " is neither
			// detected nor split on.
			if(whereClause.IndexOf(" OR ") > 0) useSearchOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useSearchOR);
			// All three filters start as DBNull so that any column not named in the clause is sent
			// as null to the stored procedure.
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyValueDisplayName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, DBNull.Value);
			
			// Both separators become "|" before splitting, so each piece holds exactly one "column
			// = value" condition. This happens before ToLower, so only uppercase " AND " and " OR
			// " are treated as separators.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing the whole clause lets column names match in any case, but it also
			// lowercases the values, so a display name is searched in lowercase.
			string[] stringCollection = whereClause.ToLower().Split('|');
			char[] trimChars = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };
			
			foreach(var strValue in stringCollection) {
				// The trailing space or "=" in the prefix test stops a longer column name that
				// starts with the same text from matching this column.
				if(strValue.Trim().StartsWith("property_value_id ") || strValue.Trim().StartsWith("property_value_id=")) {
					// The 17 removed characters are the length of "property_value_id". What
					// remains is trimmed of spaces, one leading "=" run, and surrounding single
					// quotes; for example " property_value_id = '42'" yields "42".
					database.SetParameterValue(commandWrapper, "@PropertyValueId", strValue.Trim().Remove(0, 17).Trim().TrimStart(trimChars).Trim().Trim(singleQuote));
					continue;
				}
	
				if(strValue.Trim().StartsWith("property_value_display_name ") || strValue.Trim().StartsWith("property_value_display_name=")) {
					// The 27 removed characters are the length of "property_value_display_name".
					// Quotes are stripped only at the ends, so quotes inside the value are kept.
					database.SetParameterValue(commandWrapper, "@PropertyValueDisplayName", strValue.Trim().Remove(0, 27).Trim().TrimStart(trimChars).Trim().Trim(singleQuote));
					continue;
				}
	
				if(strValue.Trim().StartsWith("property_type_id ") || strValue.Trim().StartsWith("property_type_id=")) {
					// The 16 removed characters are the length of "property_type_id".
					database.SetParameterValue(commandWrapper, "@PropertyTypeId", strValue.Trim().Remove(0, 16).Trim().TrimStart(trimChars).Trim().Trim(singleQuote));
					continue;
				}

				// Any condition that names another column, or uses an operator other than "=",
				// throws instead of being silently ignored. An empty where clause splits to one
				// empty piece and also lands here.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + strValue);
			}
	
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			
			return entityList;		
		}

		/// <summary>
		/// Finds rows in the database using the parameters passed in the collection. Operators are ANDed together.
		/// </summary>
		/// <remarks>
		/// The collection contains a list of name-value pairs, the operators to use, plus any boolean operators 
		/// so that the WHERE Clause built dynamically has the correct syntax. Please make sure that the parameter name
		/// is the same as a column name in the table you are querying for.
		/// 
		/// For example:
		/// <code>
		/// WhereParameterCollection param = new WhereParameterCollection();
		/// param.Add(DocumentPropertyValueColumn.AnyName, "Value");
		/// param[0].Operator = SqlOperator.Equal;
		/// TList results = Find(TransactionManager.ThreadTransactionManager, param, 0, 10);
		/// </code>
		/// </remarks>
		/// <param name="transactionManager">enterprise library transaction</param>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/></param>
		/// <param name="orderBy">A valid T-SQL statement to order the results by (minus the 'Order By' clause).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">Number of rows returned by this query.</param>
		/// <returns><see cref="TList{DocumentPropertyValue}"/></returns>
		public override TList<DocumentPropertyValue> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
				
			// A null collection is replaced by an empty one, which searches with no filters.
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
							
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Find_Dynamic", typeof(DocumentPropertyValueColumn), sqlParams, orderBy, start, pageLength);
			
			// create and append parameters
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter param = sqlParams[i];
				// The parameter names come from the filter collection and have to match the
				// placeholders the command builder wrote into the dynamic text.
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());	
			}
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The dynamic command is built with start and pageLength already, so every
				// returned row is kept here rather than paged a second time.
				DocumentPropertyValueProviderBase.Fill(reader, entityList, 0, int.MaxValue);
				// The count defaults to the rows actually read, and is replaced only if the
				// procedure sends a total in a second result set.
				count = entityList.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion Find

        #region Find With Additional ReaderProperties
        #endregion Find With Additional ReaderProperties

	
		#region GetAll Methods
		/// <summary>
		/// 	Gets All rows from the DocumentPropertyValue table.
		/// </summary>
		/// <remarks>
		/// Derived from the [Document_Property_Value_Get_List] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyValue"/> objects.</returns>
		public override TList<DocumentPropertyValue> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
		
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}			

        #region GetAll With Additional ReaderProperties
        #endregion GetAll With Additional ReaderProperties

		#endregion GetAll Methods

        #region GetPaged Methods
		/// <summary>
		/// Gets Document_Property_Value.
		/// </summary>
		/// <remarks>
		/// Derived from the [Document_Property_Value_GetPaged] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="System.String"/> object.</param>
		/// <param name="orderBy">A valid T-SQL statement to order the results by (minus the 'Order By' clause).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyValue"/> objects.</returns>
		public override TList<DocumentPropertyValue> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// When the command is text, the page-index token gets an eight-character GUID suffix
			// so that repeated uses of the same text do not produce clashing names.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetPaged", _useStoredProcedure);
            // There is a dynamic element to be replaced in the command object, ie: @"SELECT LineNumber, Addres FROM [Table] WHERE {0} ORDER BY {1} LIMIT {2} OFFSET {3}"
            if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null) {
                // Guid Name used to make sure there is no colision between two parameters from the same procedure called more than once
                commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
            }
			// The where and order-by strings go to the procedure as parameters; how they are
			// applied there is up to the procedure.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// The start value is passed as the page index, so its meaning (row offset or page
			// number) is decided by the stored procedure.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is done by the procedure through @PageIndex and @PageSize, so all
				// returned rows are kept.
				DocumentPropertyValueProviderBase.Fill(reader, entityList, 0, int.MaxValue);
				count = entityList.Count;

				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
			}
			catch (Exception)
			{
				// The exception is rethrown unchanged, so the finally block still closes the
				// reader.
				throw;
			}
			finally
			{
				if(reader != null) reader.Close();
								
				commandWrapper = null;
			}

			return entityList;
		}	

        #region GetPaged With Additional ReaderProperties
        #endregion GetPaged With Additional ReaderProperties

        #endregion GetPaged Methods
				
		#region GetByPropertyTypeIdPropertyValueDisplayName
		/// <summary>
		/// 	Gets rows from the datasource based on the unique nonclustered index IX_Document_Property_Value_Unique_Type_And_Value_Names.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyTypeIdPropertyValueDisplayName] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="DocumentPropertyValue"/> class.</returns>	
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(TransactionManager transactionManager, short _propertyTypeId, string _propertyValueDisplayName, int start, int pageLength,out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyTypeIdPropertyValueDisplayName", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);
			database.AddInParameter(commandWrapper, "@PropertyValueDisplayName", DbType.String, _propertyValueDisplayName);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueDisplayName", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// A start above 0 skips the single row here as well, giving null.
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueDisplayName", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			// The index is unique, so more than one row is treated as a data error rather than
			// returning the first match. With the default start and pageLength, no rows gives
			// null.
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			else if (entityList.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");	
			}
		}
		#endregion
		
		#region GetByPropertyValueDisplayNamePropertyTypeId
		/// <summary>
		/// 	Gets rows from the datasource based on the unique nonclustered index IX_Document_Property_Value_Unique_Type_And_Value_Names_1.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyValueDisplayNamePropertyTypeId] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(TransactionManager transactionManager, string _propertyValueDisplayName, short _propertyTypeId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyValueDisplayNamePropertyTypeId", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyValueDisplayName", DbType.String, _propertyValueDisplayName);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyValueDisplayNamePropertyTypeId", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyValueDisplayNamePropertyTypeId", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByPropertyTypeIdPropertyValueId
		/// <summary>
		/// 	Gets rows from the datasource based on the non-unique nonclustered index IX_Document_Property_Value_Non_Unique_Type_And_Value_IDs.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyTypeIdPropertyValueId] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(TransactionManager transactionManager, short _propertyTypeId, int _propertyValueId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyTypeIdPropertyValueId", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueId", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueId", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByPropertyTypeId
		/// <summary>
		/// 	Gets rows from the datasource based on the non-unique nonclustered index IX_Document_Property_Value_Non_Unique_Type_And_Value_IDs1.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyTypeId] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, short _propertyTypeId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyTypeId", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeId", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeId", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId
		/// <summary>
		/// 	Gets rows from the datasource based on the non-unique nonclustered index IX_Document_Property_Value_Non_Unique_Type_And_Value_Names.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(TransactionManager transactionManager, short _propertyTypeId, string _propertyValueDisplayName, int _propertyValueId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);
			database.AddInParameter(commandWrapper, "@PropertyValueDisplayName", DbType.String, _propertyValueDisplayName);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName
		/// <summary>
		/// 	Gets rows from the datasource based on the non-unique nonclustered index IX_Document_Property_Value_Non_Unique_Type_And_Value_Names_1.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValue objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(TransactionManager transactionManager, short _propertyTypeId, int _propertyValueId, string _propertyValueDisplayName, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			database.AddInParameter(commandWrapper, "@PropertyValueDisplayName", DbType.String, _propertyValueDisplayName);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetByPropertyValueId
		/// <summary>
		/// 	Gets rows from the datasource based on the unique clustered index PK_Document_Property_Value.
		/// </summary>
		/// <remarks>
		/// Derived from the [GetByPropertyValueId] stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="DocumentPropertyValue"/> class.</returns>	
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength,out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_GetByPropertyValueId", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			
			IDataReader reader = null;
			TList<DocumentPropertyValue> entityList = new TList<DocumentPropertyValue>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyValueId", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The page arguments still go through Fill, so a start above 0 skips the single
				// row and makes the method return null.
				DocumentPropertyValueProviderBase.Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyValueId", entityList));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			// The primary key gives at most one row; an empty result returns null instead of
			// throwing.
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			else if (entityList.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");	
			}
		}
		#endregion
		
				
		#region Custom BulkInsert
		/// <summary>
		/// Save a collection of <see cref="DocumentPropertyValue" />  BULK insert. It uses SQLServer DataAccess.
		/// </summary>
		/// <param name="transactionManager">a valid transactionManager object.</param>
		/// <param name="entities">The entities to save</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentPropertyValue> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// A manager that exists but is not open falls back to a separate connection, so the
			// bulk copy is not part of that manager's transaction.
			if(transactionManager != null 
				&& transactionManager.IsOpen)
			{
				// get the SqlConnection and SqlTransaction objects from the transaction manager
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce check constraints, which a bulk copy
				// skips by default.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds: 360 gives six minutes, against the library default of 30.
			bulkCopy.BulkCopyTimeout = 360;		
			// The destination table name has the Document schema, like the procedures used elsewhere.
			bulkCopy.DestinationTableName = "[Document].[Document_Property_Value]";
			
			DataTable dataTable = new DataTable();
			
			// The column names and nullability here must match both the mappings below and the
			// destination table; only the display name may be null.
			DataColumn column0 = dataTable.Columns.Add("Property_Value_ID", typeof(int));
			column0.AllowDBNull = false;
			DataColumn column1 = dataTable.Columns.Add("Property_Value_Display_Name", typeof(string));
			column1.AllowDBNull = true;
			DataColumn column2 = dataTable.Columns.Add("Property_Type_ID", typeof(short));
			column2.AllowDBNull = false;
			
			// Mapping by name keeps the copy correct even if the table's column order differs from
			// this DataTable's.
			bulkCopy.ColumnMappings.Add("Property_Value_ID", "Property_Value_ID");
			bulkCopy.ColumnMappings.Add("Property_Value_Display_Name", "Property_Value_Display_Name");
			bulkCopy.ColumnMappings.Add("Property_Type_ID", "Property_Type_ID");
			
			
			
			foreach (DocumentPropertyValue entity in entities)
			{
				// Only new entities are copied; changed or deleted ones in the same list are left
				// for Update and Delete.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				DataRow row = dataTable.NewRow();
				
				// The identifier is sent from the entity, so the bulk path needs keys already
				// assigned, unlike Insert, which lets the database assign them.
				row["Property_Value_ID"] = entity.PropertyValueId;
				row["Property_Value_Display_Name"] = entity.PropertyValueDisplayName;
				row["Property_Type_ID"] = entity.PropertyTypeId;
				
				dataTable.Rows.Add(row);
			}
			
			// The whole table is sent in one call, and the bulk copy object is closed afterwards,
			// which releases its own connection when it opened one. If the write throws, no entity is marked as saved.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Entities are accepted only after the write succeeds. The Added filter is repeated so
			// the same set of rows written is the set marked unchanged.
			foreach (DocumentPropertyValue entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				entity.AcceptChanges();
			}
		}		
		#endregion Custom BulkInsert
		
		#region Custom Insert Overrides

		/// <summary>
		/// Inserts a DocumentPropertyValue object into the database.
		/// </summary>
		/// <remarks>
		/// Insert Stored Procedure has more or less parameters when compared to Table's columns.
		/// </remarks>
		/// <param name="transactionManager">enterprise library transaction</param>
		/// <param name="entity"><see cref="DocumentPropertyValue"/></param>
		/// <returns>Returns a bool representing a valid save operation.</returns>
		public override bool Insert(TransactionManager transactionManager, DocumentPropertyValue entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Insert", _useStoredProcedure);
			
			// The identifier is an output parameter because the database assigns it; the entity's
			// current PropertyValueId is not sent.
			database.AddOutParameter(commandWrapper, "@PropertyValueId", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@PropertyValueDisplayName", DbType.String, entity.PropertyValueDisplayName);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, entity.PropertyTypeId);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			
			// Retrieve the result of the Insert
			object _PropertyValueId = database.GetParameterValue(commandWrapper, "@PropertyValueId");
			// The cast throws if the procedure leaves the output as DBNull, and that happens
			// before AcceptChanges, so the entity stays marked as Added.
			entity.PropertyValueId = (System.Int32)_PropertyValueId;
			// AcceptChanges runs only after the new key is copied in, so the entity is marked
			// unchanged together with its real identifier.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// The return value comes from the affected-row count, while the key is read from the
			// output parameter regardless of that count.
			return Convert.ToBoolean(results);
		}
		#endregion Custom Insert Overrides
						
		#region Custom Update Overrides
		/// <summary>
		/// Updates a DocumentPropertyValue.
		/// </summary>
		/// <param name="transactionManager">enterprise library transaction</param>
		/// <param name="entity"><see cref="DocumentPropertyValue"/></param>
		/// <returns>Returns a bool representing a valid save operation.</returns>
		public override bool Update(TransactionManager transactionManager, DocumentPropertyValue entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Update", _useStoredProcedure);
	
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, entity.PropertyValueId);
			database.AddInParameter(commandWrapper, "@PropertyValueDisplayName", DbType.String, entity.PropertyValueDisplayName);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, entity.PropertyTypeId);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			
			// Stop tracking the updated entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking stops before AcceptChanges, so the next read loads a fresh copy instead
				// of the cached instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// The entity is marked unchanged even when no row was updated; only the return value
			// shows a zero count.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion Custom Update Overrides

        #region Custom SqlProviderAttribute Methods
        /// <summary>
        /// Returns Documents, including the cache index value. If a typeId is listed, only documents 
        /// that have the specified type are returned.
        /// </summary>
        public override System.Data.DataSet GetCacheIndexValue_ByTypeID(TransactionManager transactionManager, int start, int pageLength, System.Nullable<int> typeId)
        {
            SqlDatabase database = new SqlDatabase(_connectionString);
            // This always runs as a stored procedure, whatever UseStoredProcedure says.
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_Document_Property_Value_GetCacheIndexValue_ByTypeID", true);
            // A null type id is sent as a database null; the summary above says that returns
            // documents of every type.
            database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, typeId);

            // The start and pageLength arguments are not applied here; the whole result comes back
            // in the DataSet.
            System.Data.DataSet entityDataSet = default(System.Data.DataSet);

            // No entity is attached to these events, so listeners get a null entity.
            OnDataRequesting(new CommandEventArgs(commandWrapper, "GetCacheIndexValue_ByTypeID", (IEntity)null));
            if ((transactionManager != null))
            {
                entityDataSet = Utility.ExecuteDataSet(transactionManager, commandWrapper);
            }
            else
            {
                entityDataSet = Utility.ExecuteDataSet(database, commandWrapper);
            }
            OnDataRequested(new CommandEventArgs(commandWrapper, "GetCacheIndexValue_ByTypeID", (IEntity)null));

            return entityDataSet;
        }
        #endregion Custom SqlProviderAttribute Methods
    }// End Class
} // End NameSpace
