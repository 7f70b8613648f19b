using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlDocumentPropertyTypeProviderBase Class

	/// <summary>
	///	The SqlDocumentPropertyTypeProviderBase is an abstract class. 
	///  It is the Sql Server implementation of the 
	///  <see cref="MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBase"/> class.
	/// </summary>
	public abstract class SqlDocumentPropertyTypeProviderBase : DocumentPropertyTypeProviderBase
	{
		#region Variable Declaration
		
		/// <summary>
   		/// Hold the value for the ConnectionString property.
   		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// The _useStoredProcedure variable.
		/// </summary>
		private bool _useStoredProcedure;
		
		/// <summary>
		/// The _providerInvariantName variable.
		/// </summary>
		private string _providerInvariantName;
		
		#endregion
		
		#region	Constructors

		/// <summary>
		///	Initialise the Provider.
		/// </summary>
		public SqlDocumentPropertyTypeProviderBase() {}
		
		/// <summary>
		///	Initializes a new instance of the SqlDocumentPropertyTypeProviderBase class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Flag indicating whether to use stored procedures or dynamic sql.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlDocumentPropertyTypeProviderBase
		(
			string connectionString,
			bool useStoredProcedure, 
			string providerInvariantName
		)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the ConnectionString property.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { this._connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
        public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
        public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId">Primary key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		///	Deletes a row from the DataSource using the supplied transactionManager.
		/// </remarks>
		/// <exception cref="System.Data.SqlClient.SqlException"/>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _propertyTypeId)
		{
			
			// A new SqlDatabase is made for each call; nothing is held between calls except the
			// connection string.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_Delete", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			#region TrackEntity
			
			// The tracked copy is dropped so a later lookup by this key does not return the
			// deleted entity from the cache.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string KeyEntity = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyType), new object [] {_propertyTypeId});
				EntityManager.StopTracking(KeyEntity);
			}
			
			#endregion
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			
			// Returns true when at least one row was affected; a key that is not present gives
			// false, not an exception.
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
		#region Find Methods
		
		#region Find - By Where Clause (string)
		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='Fred' AND Id=1, Name='Fred' OR Id=2). Specifying null will return all records.</param>
		/// <param name="start">Integer integer value that represents the first row to be returned. This parameter is useful in web scenarios.</param>
		/// <param name="pageLength">Number of rows to be returned starting from start parameter value. This parameter is useful in web scenarios.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DocumentPropertyTypeList"/> object.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = 	-1;
			if (whereClause == null)
				return GetAll(transactionManager, start, pageLength, out count);
			// A where clause containing a semicolon is rejected before any command is built, and
			// the result is an empty list with count left at -1.
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentPropertyType>();
				
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_Find", _useStoredProcedure);
			bool _searchUsingOR = false;
			// IndexOf must be greater than zero, so an " OR " at the very start of the clause does
			// not switch the search to OR mode. The flag covers the whole clause; mixing AND and
			// OR in one clause cannot be expressed.
			if ( whereClause.IndexOf(" OR ") > 0 )
				_searchUsingOR = true;
				
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			// Every filter parameter starts as DBNull, and only the columns named in the where
			// clause get a value in the loop below.
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16 , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeSystemName", DbType.String , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeDisplayName", DbType.String , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeDescription", DbType.String , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeDataType", DbType.String , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeFormatString", DbType.String , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeOrderType", DbType.String , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeStatic", DbType.Boolean , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeOrdering", DbType.Int32 , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@PropertyTypeCategoryId", DbType.Byte , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@ParentTypeIdForDetailTypes", DbType.Int16 , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@TextCasingEnumId", DbType.Byte , System.DBNull.Value );
			database.AddInParameter(commandWrapper, "@TextColour", DbType.AnsiString , System.DBNull.Value );
			// AND and OR are both turned into '|' so the clause can be split into single column
			// conditions. Only upper-case, space-surrounded AND and OR are recognised, because
			// this replace runs before the text is lowered.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Items are lowered, so the column names are matched without regard to case, but the
			// values passed on are lowered too, e.g. "Name" becomes "name".
			string [] whereClauseItems = whereClause.ToLower().Split(new char[] {'|'});
			char[] whereClauseItemSplit = new char[] {'='};
			char[] charsToTrim = new char[] {'\''};
			foreach (string item in whereClauseItems)
			{
			// Matching needs a space or '=' right after the column name, so "property_type_id=3"
			// and "property_type_id = 3" both match while a longer column with the same prefix
			// does not.
			if (item.Trim().StartsWith("property_type_id ") || item.Trim().StartsWith("property_type_id="))
			{
				// Remove(0,16) strips the 16 characters of "property_type_id"; then a leading '='
				// and the single quotes are trimmed, so "property_type_id = '5'" yields "5". Each
				// branch below uses the length of its own column name in the same way.
				database.SetParameterValue(commandWrapper, "@PropertyTypeId", item.Trim().Remove(0,16).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_system_name ") || item.Trim().StartsWith("property_type_system_name="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeSystemName", item.Trim().Remove(0,25).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_display_name ") || item.Trim().StartsWith("property_type_display_name="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeDisplayName", item.Trim().Remove(0,26).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_description ") || item.Trim().StartsWith("property_type_description="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeDescription", item.Trim().Remove(0,25).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_data_type ") || item.Trim().StartsWith("property_type_data_type="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeDataType", item.Trim().Remove(0,23).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_format_string ") || item.Trim().StartsWith("property_type_format_string="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeFormatString", item.Trim().Remove(0,27).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_order_type ") || item.Trim().StartsWith("property_type_order_type="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeOrderType", item.Trim().Remove(0,24).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_static ") || item.Trim().StartsWith("property_type_static="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeStatic", item.Trim().Remove(0,20).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_ordering ") || item.Trim().StartsWith("property_type_ordering="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeOrdering", item.Trim().Remove(0,22).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("property_type_category_id ") || item.Trim().StartsWith("property_type_category_id="))
			{
				database.SetParameterValue(commandWrapper, "@PropertyTypeCategoryId", item.Trim().Remove(0,25).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("parenttypeidfordetailtypes ") || item.Trim().StartsWith("parenttypeidfordetailtypes="))
			{
				database.SetParameterValue(commandWrapper, "@ParentTypeIdForDetailTypes", item.Trim().Remove(0,26).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("textcasingenumid ") || item.Trim().StartsWith("textcasingenumid="))
			{
				database.SetParameterValue(commandWrapper, "@TextCasingEnumId", item.Trim().Remove(0,16).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else if (item.Trim().StartsWith("textcolour ") || item.Trim().StartsWith("textcolour="))
			{
				database.SetParameterValue(commandWrapper, "@TextColour", item.Trim().Remove(0,10).Trim().TrimStart(whereClauseItemSplit).Trim().Trim(charsToTrim));
			}
			else
			{
				// Any condition that names no known column, or that uses another operator form,
				// stops the whole search with an exception rather than being ignored.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}
			}

			IDataReader reader = null;
			
			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				// Paging here is done on the client: Fill skips to start and keeps up to
				// pageLength rows from the full result.
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, start, pageLength);
					// A second result set, when present, carries the total row count in its first
					// column; without it count stays -1.
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return entityList;
		} // end Find
		#endregion
		
		#region Find - By Parameters (SqlFilterParameter)
		/// <summary>
		/// 	Returns a list of entity objects matching the dynamic query specified by its where clause, paging parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Collection of <see cref="SqlFilterParameter"/> objects used to build the where clause.</param> 
		/// <param name="orderBy">Specifies the sort order of the records.</param> 
		/// <param name="start">Gets or sets the index of the first item to retrieve. (Start index=0)</param>
		/// <param name="pageLength">Gets or sets the number of items to retrieve for a page.</param>
		/// <param name="count">Gets or sets the total number of records.</param>
		/// <returns>A <see cref="DocumentPropertyTypeList"/> object.</returns>
		public override TList<DocumentPropertyType> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParameters = null;
			// A null collection is replaced by an empty one, so the dynamic query runs with no
			// filter.
			if ( parameters == null ) 
				sqlFilterParameters = new SqlFilterParameterCollection();
			else
				sqlFilterParameters = parameters.GetParameters();
					
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Filtering, ordering and paging are built into the command from the filter
			// collection, so Fill below reads every returned row.
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_Find_Dynamic", typeof(DocumentPropertyTypeColumn), sqlFilterParameters, orderBy , start , pageLength);
			
			for (int i = 0; i < sqlFilterParameters.Count; i++)
			{
				SqlFilterParameter filter = sqlFilterParameters[i];
				// Each filter adds a parameter under its own name, and those names must match the
				// ones the generated command text refers to.
				database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
			}
			
			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, 0, int.MaxValue);
				// The list size is the fallback count; a second result set, when present, replaces
				// it with the total before paging.
				count = entityList.Count;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		} // end Find	
		#endregion

 		#endregion
		
		#region Get By Index Methods

		#region GetAll
		/// <summary>
		/// 	Returns all rows from the DataSource.
		/// </summary>
		/// <param name="start">Integer integer value that represents the first row to be returned. This parameter is useful in web scenarios.</param>
		/// <param name="pageLength">Number of rows to be returned starting from start parameter value. This parameter is useful in web scenarios.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>A <see cref="DocumentPropertyTypeList"/> object.</returns>
		public override TList<DocumentPropertyType> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		
		
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_Get_List", _useStoredProcedure);
			IDataReader reader = null;

  			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, start, pageLength);
				// count is set only after Fill, so if the read throws, the out value is never
				// assigned by this method.
				count = -1;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entityList));
			}
			finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetPaged
		
		/// <summary>
		/// 	Returns a page of data as well as total rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='Fred' AND Id=1, Name='Fred' OR Id=2). Specifying null will return all records.</param>
		/// <param name="orderBy">Specifies the sort expression. Specifying null will use the default sort order if it exist.</param>
		/// <param name="start">The row index in the whole result set where the retrieval will start.</param>
		/// <param name="pageLength">Number of rows to be returned. </param>
		/// <param name="count">OUT parameter for number of total records without paging</param>
		/// <returns>A <see cref="TList{DocumentPropertyType}"/> object.</returns>
		public override TList<DocumentPropertyType> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(this._connectionString);
			DbCommand commandWrapper =  StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_GetPaged", _useStoredProcedure);
			
			
			// In dynamic SQL mode the page index placeholder gets a random eight-character suffix
			// so each command uses its own name. Stored procedure commands are left as they are.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index, so with the command paging on the server, start 2
			// and pageLength 10 asks for the third page of ten, not for row 2.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();
		
  			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The server already returns only the requested page, so every row is read here
				// with no client-side skipping.
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, 0, int.MaxValue);
				count = entityList.Count;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
			}
		    catch(Exception)
		    {
		        throw;
		    }
		    finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return entityList;
		}
		
		#endregion GetPaged
		
		#region GetByTextCasingEnumId
		
		/// <summary>
		/// 	Returns rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_textCasingEnumId"> Input parameter for Document.[Document_Property_Type_GetByTextCasingEnumId] procedure. Cannot be null.</param>
		/// <param name="start">Integer integer value that represents the first row to be returned. This parameter is useful in web scenarios.</param>
		/// <param name="pageLength">Number of rows to be returned starting from start parameter value. This parameter is useful in web scenarios.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DocumentPropertyTypeList"/> object.</returns>
		public override TList<DocumentPropertyType> GetByTextCasingEnumId(TransactionManager transactionManager, System.Byte _textCasingEnumId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_GetByTextCasingEnumId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TextCasingEnumId", DbType.Byte, _textCasingEnumId);
			IDataReader reader = null;

  			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTextCasingEnumId", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, start, pageLength);
				count = -1;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTextCasingEnumId", entityList));
			}
			finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			
			return entityList;
		}
		
		#endregion GetByTextCasingEnumId
		#region GetByPropertyTypeSystemNamePropertyTypeCategoryId
		
		/// <summary>
		/// 	Returns rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeSystemName"> Input parameter for Document.[Document_Property_Type_GetByPropertyTypeSystemNamePropertyTypeCategoryId] procedure. Cannot be null.</param>
		/// <param name="_propertyTypeCategoryId"> Input parameter for Document.[Document_Property_Type_GetByPropertyTypeSystemNamePropertyTypeCategoryId] procedure. Nullable.</param>
		/// <param name="start">Integer integer value that represents the first row to be returned. This parameter is useful in web scenarios.</param>
		/// <param name="pageLength">Number of rows to be returned starting from start parameter value. This parameter is useful in web scenarios.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="DocumentPropertyType"/> class.</returns>
		public override DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(TransactionManager transactionManager, System.String _propertyTypeSystemName, System.Byte? _propertyTypeCategoryId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_GetByPropertyTypeSystemNamePropertyTypeCategoryId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropertyTypeSystemName", DbType.String, _propertyTypeSystemName);
			database.AddInParameter(commandWrapper, "@PropertyTypeCategoryId", DbType.Byte, _propertyTypeCategoryId);
			IDataReader reader = null;

  			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeSystemNamePropertyTypeCategoryId", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, start, pageLength);
				count = -1;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeSystemNamePropertyTypeCategoryId", entityList));
			}
			finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// Sanity Check: Ensure only one instance is in the entityList, throw if there are more.
		    if(entityList.Count == 1)
			{
				// With client-side paging, a start past the first row can leave the list empty,
				// and then null is returned even when the row exists.
				return entityList[0];
			}
			else if (entityList.Count > 1)
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
			
			// We found nothing, return null.
			return null;
		}
		
		#endregion GetByPropertyTypeSystemNamePropertyTypeCategoryId
		#region GetByPropertyTypeCategoryId
		
		/// <summary>
		/// 	Returns rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeCategoryId"> Input parameter for Document.[Document_Property_Type_GetByPropertyTypeCategoryId] procedure. Nullable.</param>
		/// <param name="start">Integer integer value that represents the first row to be returned. This parameter is useful in web scenarios.</param>
		/// <param name="pageLength">Number of rows to be returned starting from start parameter value. This parameter is useful in web scenarios.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DocumentPropertyTypeList"/> object.</returns>
		public override TList<DocumentPropertyType> GetByPropertyTypeCategoryId(TransactionManager transactionManager, System.Byte? _propertyTypeCategoryId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_GetByPropertyTypeCategoryId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropertyTypeCategoryId", DbType.Byte, _propertyTypeCategoryId);
			IDataReader reader = null;

  			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeCategoryId", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, start, pageLength);
				count = -1;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeCategoryId", entityList));
			}
			finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			
			return entityList;
		}
		
		#endregion GetByPropertyTypeCategoryId
		#region GetByPropertyTypeId
		
		/// <summary>
		/// 	Returns rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"> Input parameter for Document.[Document_Property_Type_GetByPropertyTypeId] procedure. Cannot be null.</param>
		/// <param name="start">Integer integer value that represents the first row to be returned. This parameter is useful in web scenarios.</param>
		/// <param name="pageLength">Number of rows to be returned starting from start parameter value. This parameter is useful in web scenarios.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="DocumentPropertyType"/> class.</returns>
		public override DocumentPropertyType GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_GetByPropertyTypeId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, _propertyTypeId);
			IDataReader reader = null;

  			TList<DocumentPropertyType> entityList = new TList<DocumentPropertyType>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeId", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				MeltaRex.NetTiers.Data.Bases.DocumentPropertyTypeProviderBaseCore.Fill(reader, entityList, start, pageLength);
				count = -1;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeId", entityList));
			}
			finally
			{
            	if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// Sanity Check: Ensure only one instance is in the entityList, throw if there are more.
		    if(entityList.Count == 1)
			{
				return entityList[0];
			}
			else if (entityList.Count > 1)
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
			
			// We found nothing, return null.
			return null;
		}
		
		#endregion GetByPropertyTypeId
		
		#endregion

		#region BulkInsert (IDataReader)

		/// <summary>
		/// 	Performs a SqlBulkCopy of the supplied IDataReader to the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The items.</param>
		/// <remarks>
		///	Performs a Bulk Insert of a IDataReader.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentPropertyType> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// if we are in a transaction
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				
				// If external connection provided
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				// Create a standalone Bulk Copy
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is 360 seconds, which is six minutes, for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			
			// make sure to set the Destination Table Name
			bulkCopy.DestinationTableName = "[Document].[Document_Property_Type]";
			
			// These column types and null rules mirror the entity. A null is rejected when a row
			// is added to this table, before anything is sent to the server.
			DataTable dataTable = new DataTable();
			DataColumn PropertyTypeID = dataTable.Columns.Add("Property_Type_ID", typeof(System.Int16));
			PropertyTypeID.AllowDBNull = false;
			DataColumn PropertyTypeSystemName = dataTable.Columns.Add("Property_Type_System_Name", typeof(System.String));
			PropertyTypeSystemName.AllowDBNull = false;
			DataColumn PropertyTypeDisplayName = dataTable.Columns.Add("Property_Type_Display_Name", typeof(System.String));
			PropertyTypeDisplayName.AllowDBNull = false;
			DataColumn PropertyTypeDescription = dataTable.Columns.Add("Property_Type_Description", typeof(System.String));
			PropertyTypeDescription.AllowDBNull = false;
			DataColumn PropertyTypeDataType = dataTable.Columns.Add("Property_Type_Data_Type", typeof(System.String));
			PropertyTypeDataType.AllowDBNull = false;
			DataColumn PropertyTypeFormatString = dataTable.Columns.Add("Property_Type_Format_String", typeof(System.String));
			PropertyTypeFormatString.AllowDBNull = false;
			DataColumn PropertyTypeOrderType = dataTable.Columns.Add("Property_Type_Order_Type", typeof(System.String));
			PropertyTypeOrderType.AllowDBNull = false;
			DataColumn PropertyTypeStatic = dataTable.Columns.Add("Property_Type_Static", typeof(System.Boolean));
			PropertyTypeStatic.AllowDBNull = false;
			DataColumn PropertyTypeOrdering = dataTable.Columns.Add("Property_Type_Ordering", typeof(System.Int32));
			PropertyTypeOrdering.AllowDBNull = true;
			DataColumn PropertyTypeCategoryId = dataTable.Columns.Add("Property_Type_Category_ID", typeof(System.Byte));
			PropertyTypeCategoryId.AllowDBNull = true;
			DataColumn ParentTypeIdForDetailTypes = dataTable.Columns.Add("ParentTypeIdForDetailTypes", typeof(System.Int16));
			ParentTypeIdForDetailTypes.AllowDBNull = true;
			DataColumn TextCasingEnumId = dataTable.Columns.Add("TextCasingEnumId", typeof(System.Byte));
			TextCasingEnumId.AllowDBNull = false;
			DataColumn TextColour = dataTable.Columns.Add("TextColour", typeof(System.String));
			TextColour.AllowDBNull = true;
			
			// Create Column Mapping
			bulkCopy.ColumnMappings.Add("Property_Type_ID", "Property_Type_ID");
			bulkCopy.ColumnMappings.Add("Property_Type_System_Name", "Property_Type_System_Name");
			bulkCopy.ColumnMappings.Add("Property_Type_Display_Name", "Property_Type_Display_Name");
			bulkCopy.ColumnMappings.Add("Property_Type_Description", "Property_Type_Description");
			bulkCopy.ColumnMappings.Add("Property_Type_Data_Type", "Property_Type_Data_Type");
			bulkCopy.ColumnMappings.Add("Property_Type_Format_String", "Property_Type_Format_String");
			bulkCopy.ColumnMappings.Add("Property_Type_Order_Type", "Property_Type_Order_Type");
			bulkCopy.ColumnMappings.Add("Property_Type_Static", "Property_Type_Static");
			bulkCopy.ColumnMappings.Add("Property_Type_Ordering", "Property_Type_Ordering");
			bulkCopy.ColumnMappings.Add("Property_Type_Category_ID", "Property_Type_Category_ID");
			bulkCopy.ColumnMappings.Add("ParentTypeIdForDetailTypes", "ParentTypeIdForDetailTypes");
			bulkCopy.ColumnMappings.Add("TextCasingEnumId", "TextCasingEnumId");
			bulkCopy.ColumnMappings.Add("TextColour", "TextColour");
			
			foreach (DocumentPropertyType entity in entities)
			{
				// Only entities in the Added state are copied. Unchanged, modified or deleted
				// entities in the list are skipped.
				if (entity.EntityState == EntityState.Added)
				{
					System.Data.DataRow row = dataTable.NewRow();
					row["Property_Type_ID"] = entity.PropertyTypeId;
					row["Property_Type_System_Name"] = entity.PropertyTypeSystemName;
					row["Property_Type_Display_Name"] = entity.PropertyTypeDisplayName;
					row["Property_Type_Description"] = entity.PropertyTypeDescription;
					row["Property_Type_Data_Type"] = entity.PropertyTypeDataType;
					row["Property_Type_Format_String"] = entity.PropertyTypeFormatString;
					row["Property_Type_Order_Type"] = entity.PropertyTypeOrderType;
					row["Property_Type_Static"] = entity.PropertyTypeStatic;
					// Nullable values become DBNull, because a null reference cannot be stored in
					// a DataRow.
					row["Property_Type_Ordering"] = (System.Object)entity.PropertyTypeOrdering ?? System.DBNull.Value;
					row["Property_Type_Category_ID"] = (System.Object)entity.PropertyTypeCategoryId ?? System.DBNull.Value;
					row["ParentTypeIdForDetailTypes"] = (System.Object)entity.ParentTypeIdForDetailTypes ?? System.DBNull.Value;
					row["TextCasingEnumId"] = entity.TextCasingEnumId;
					row["TextColour"] = entity.TextColour;
					dataTable.Rows.Add(row);
				}
			}
			
			// CheckConstraints makes the server check table constraints during the copy. Keys are
			// copied from the entities as given, and no generated identity values are read back.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			//Now Set all entities State to Unchanged (as they are in the database) as bulk copy does not run any of our code
			foreach (DocumentPropertyType entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();	
				}
				
			}			
		}
    
		#endregion	
		
		#region InsertDataRow				
		/// <summary>
		///		Inserts a MeltaRex.NetTiers.Entities.DocumentPropertyType object into the database by calling Insert Stored Procedure
		/// </summary>
		/// <param name="entity">Entity instance, <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> instance to be inserted in the database</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, DocumentPropertyType entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_Insert", _useStoredProcedure);

			// The key is an output parameter of size 2 bytes (Int16). The database assigns it, and
			// any PropertyTypeId already set on the entity is ignored.
			database.AddOutParameter(commandWrapper, "@PropertyTypeId", DbType.Int16,2);

			database.AddInParameter(commandWrapper, "@PropertyTypeSystemName", DbType.String,entity.PropertyTypeSystemName);
			database.AddInParameter(commandWrapper, "@PropertyTypeDisplayName", DbType.String,entity.PropertyTypeDisplayName);
			database.AddInParameter(commandWrapper, "@PropertyTypeDescription", DbType.String,entity.PropertyTypeDescription);
			database.AddInParameter(commandWrapper, "@PropertyTypeDataType", DbType.String,entity.PropertyTypeDataType);
			database.AddInParameter(commandWrapper, "@PropertyTypeFormatString", DbType.String,entity.PropertyTypeFormatString);
			database.AddInParameter(commandWrapper, "@PropertyTypeOrderType", DbType.String,entity.PropertyTypeOrderType);
			database.AddInParameter(commandWrapper, "@PropertyTypeStatic", DbType.Boolean,entity.PropertyTypeStatic);
			database.AddInParameter(commandWrapper, "@PropertyTypeOrdering", DbType.Int32,entity.PropertyTypeOrdering==null?System.DBNull.Value:(object)entity.PropertyTypeOrdering);
			database.AddInParameter(commandWrapper, "@PropertyTypeCategoryId", DbType.Byte,entity.PropertyTypeCategoryId==null?System.DBNull.Value:(object)entity.PropertyTypeCategoryId);
			database.AddInParameter(commandWrapper, "@ParentTypeIdForDetailTypes", DbType.Int16,entity.ParentTypeIdForDetailTypes==null?System.DBNull.Value:(object)entity.ParentTypeIdForDetailTypes);
			database.AddInParameter(commandWrapper, "@TextCasingEnumId", DbType.Byte,entity.TextCasingEnumId);
			database.AddInParameter(commandWrapper, "@TextColour", DbType.AnsiString,entity.TextColour);
			int results = 0;

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
				if (transactionManager != null)
				{
					results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteNonQuery(database, commandWrapper);
				}
			// The output value can only be read after the command has run. The cast to Int16 below
			// throws if the procedure leaves it as DBNull.
			object _PropertyTypeId = (System.Object)database.GetParameterValue(commandWrapper, "@PropertyTypeId");
				
			entity.PropertyTypeId = (System.Int16) _PropertyTypeId;

			// AcceptChanges marks the entity as unchanged with its new key, so a later save does
			// not insert it again.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		} 
		#endregion

		#region UpdateDataRow	
	    /// <summary>
		///		Update a record in the database by calling Update Stored Procedure
		/// </summary>
		/// <param name="entity">Entity instance. <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> instance to be updated in the database</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override bool Update(TransactionManager transactionManager, DocumentPropertyType entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16,entity.PropertyTypeId);
			database.AddInParameter(commandWrapper, "@PropertyTypeSystemName", DbType.String,entity.PropertyTypeSystemName);
			database.AddInParameter(commandWrapper, "@PropertyTypeDisplayName", DbType.String,entity.PropertyTypeDisplayName);
			database.AddInParameter(commandWrapper, "@PropertyTypeDescription", DbType.String,entity.PropertyTypeDescription);
			database.AddInParameter(commandWrapper, "@PropertyTypeDataType", DbType.String,entity.PropertyTypeDataType);
			database.AddInParameter(commandWrapper, "@PropertyTypeFormatString", DbType.String,entity.PropertyTypeFormatString);
			database.AddInParameter(commandWrapper, "@PropertyTypeOrderType", DbType.String,entity.PropertyTypeOrderType);
			database.AddInParameter(commandWrapper, "@PropertyTypeStatic", DbType.Boolean,entity.PropertyTypeStatic);
			database.AddInParameter(commandWrapper, "@PropertyTypeOrdering", DbType.Int32,entity.PropertyTypeOrdering==null?System.DBNull.Value:(object)entity.PropertyTypeOrdering);
			database.AddInParameter(commandWrapper, "@PropertyTypeCategoryId", DbType.Byte,entity.PropertyTypeCategoryId==null?System.DBNull.Value:(object)entity.PropertyTypeCategoryId);
			database.AddInParameter(commandWrapper, "@ParentTypeIdForDetailTypes", DbType.Int16,entity.ParentTypeIdForDetailTypes==null?System.DBNull.Value:(object)entity.ParentTypeIdForDetailTypes);
			database.AddInParameter(commandWrapper, "@TextCasingEnumId", DbType.Byte,entity.TextCasingEnumId);
			database.AddInParameter(commandWrapper, "@TextColour", DbType.AnsiString,entity.TextColour);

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
			
			#region TrackEntity
			
			// if we are tracking entities then untrack this entity with the current values
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			#endregion
			
			// The entity is accepted even when no row was affected, so the false return value is
			// the only sign that nothing matched.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
		    return Convert.ToBoolean(results);
		} 
		#endregion
		#region Custom Methods

	/// <summary>
	///	This method wrap the 'IO_Custom_Document_Property_Type_Detail_Record_DeleteByTypeID' stored procedure. 
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <remarks></remarks>
	public override void Detail_Record_DeleteByTypeID(TransactionManager transactionManager, int start, int pageLength, System.Int32? typeId)
	{
		SqlDatabase database = new SqlDatabase(_connectionString);
		// The stored procedure flag is always true here, whatever UseStoredProcedure says, so this
		// call never falls back to dynamic SQL.
		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_Document_Property_Type_Detail_Record_DeleteByTypeID", true);
		
		// A null typeId is passed on to the procedure as given; start and pageLength are not used
		// by this method.
		database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, typeId);

		// Custom procedures have no entity, so the events carry a typed null for it.
		OnDataRequesting(new CommandEventArgs(commandWrapper, "Detail_Record_DeleteByTypeID", (IEntity)null));
		if (transactionManager != null)
		{
			Utility.ExecuteNonQuery(transactionManager, commandWrapper);
		}
		else
		{
			Utility.ExecuteNonQuery(database, commandWrapper);
		}

		OnDataRequested(new CommandEventArgs(commandWrapper, "Detail_Record_DeleteByTypeID", (IEntity)null));
	}
		

	/// <summary>
	///	This method wrap the 'IO_Custom_Document_Property_Type_RelationshipXDocument_Property_Value_GetExistingRelationships' stored procedure. 
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <remarks></remarks>
	/// <returns>A <see cref="System.Data.DataSet"/> instance.</returns>
	public override DataSet RelationshipXDocument_Property_Value_GetExistingRelationships(TransactionManager transactionManager, int start, int pageLength, System.Int32? typeId, System.Int64? valueId, System.Int32? propertyTypeRelationshipId, System.Int32? numOfItems)
	{
		SqlDatabase database = new SqlDatabase(_connectionString);
		// The stored procedure is always used here too, whatever UseStoredProcedure says. The
		// result is a raw DataSet rather than entities, so callers read it by its columns.
		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_Document_Property_Type_RelationshipXDocument_Property_Value_GetExistingRelationships", true);
		
		database.AddInParameter(commandWrapper, "@TypeId", DbType.Int32, typeId);
		database.AddInParameter(commandWrapper, "@ValueId", DbType.Int64, valueId);
		database.AddInParameter(commandWrapper, "@PropertyTypeRelationshipID", DbType.Int32, propertyTypeRelationshipId);
		// All four filters are nullable and are passed on unchanged; start and pageLength are not
		// sent to the procedure.
		database.AddInParameter(commandWrapper, "@NumOfItems", DbType.Int32, numOfItems);

		DataSet result = null;
		OnDataRequesting(new CommandEventArgs(commandWrapper, "RelationshipXDocument_Property_Value_GetExistingRelationships", (IEntity)null));
		if (transactionManager != null)
		{
			result = Utility.ExecuteDataSet(transactionManager, commandWrapper);
		}
		else
		{
			result = Utility.ExecuteDataSet(database, commandWrapper);
		}

		OnDataRequested(new CommandEventArgs(commandWrapper, "RelationshipXDocument_Property_Value_GetExistingRelationships", (IEntity)null));

		return result;
	}
		#endregion
	} // end class
	
	#endregion Base Class SqlDocumentPropertyTypeProviderBase	
} // end namespace
