#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserLogProviderBase"/> implementation.
	/// It exposes predefined Query Methods (based on DEEP Loadings).
	///</summary>
	public abstract class UserLogProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserLog, MeltaRex.NetTiers.Entities.UserLogKey>
	{		
		#region Abstract Methods
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _logId);

		///<summary>
		///	Gets rows from the datasource based on the Index_UserLog_ObjectType index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		public abstract TList<MeltaRex.NetTiers.Entities.UserLog> GetByObjectTypeEnumId(TransactionManager transactionManager, System.Byte? _objectTypeEnumId, int start, int pageLength, out int count);
		
		///<summary>
		///	Gets rows from the datasource based on the Index_UserLog_OperationType index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		public abstract TList<MeltaRex.NetTiers.Entities.UserLog> GetByOperationTypeEnumId(TransactionManager transactionManager, System.Byte? _operationTypeEnumId, int start, int pageLength, out int count);
		
		///<summary>
		///	Gets rows from the datasource based on the PK__UserLog__1A46C8FF index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 	
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> class.</returns>		
		public abstract MeltaRex.NetTiers.Entities.UserLog GetByLogId(TransactionManager transactionManager, System.Int32 _logId, int start, int pageLength, out int count);
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogKey key)
		{
			// Only LogId from the key is used. The key must not be null.
			return Delete(transactionManager, key.LogId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///		Deletes based on the primary key(s) of the <c>UserLog</c> object specified.
		/// </remarks>		
		/// <param name="_logId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 _logId)
		{
			// A null transaction manager makes the delete run outside any caller transaction.
			return Delete(null, _logId);
		}
		#endregion Delete Methods

		#region Get By Index Functions
		/// <summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_ObjectType index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByObjectTypeEnumId(System.Byte? _objectTypeEnumId)
		{
			// The count is discarded. Start 0 with length int.MaxValue means every matching row.
			int count = -1;
			return GetByObjectTypeEnumId(_objectTypeEnumId, 0, int.MaxValue, out count);
		}
		
		///<summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_ObjectType index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByObjectTypeEnumId(TransactionManager transactionManager, System.Byte? _objectTypeEnumId)
		{
			int count = -1;
			return GetByObjectTypeEnumId(transactionManager, _objectTypeEnumId, 0, int.MaxValue, out count);
		}
		
		///<summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_ObjectType index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByObjectTypeEnumId(TransactionManager transactionManager, System.Byte? _objectTypeEnumId, int start, int pageLength)
		{
			int count =  -1;
			return GetByObjectTypeEnumId(transactionManager, _objectTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_ObjectType index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByObjectTypeEnumId(System.Byte? _objectTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			// The null transaction manager makes this overload read outside any caller
			// transaction.
			return GetByObjectTypeEnumId(null, _objectTypeEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_ObjectType index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByObjectTypeEnumId(System.Byte? _objectTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByObjectTypeEnumId(null, _objectTypeEnumId, start, pageLength, out count);
		}
		
		///<summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_OperationType index.
		///</summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByOperationTypeEnumId(System.Byte? _operationTypeEnumId)
		{
			int count = -1;
			return GetByOperationTypeEnumId(_operationTypeEnumId, 0, int.MaxValue, out count);
		}
		
		///<summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_OperationType index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByOperationTypeEnumId(TransactionManager transactionManager, System.Byte? _operationTypeEnumId)
		{
			int count = -1;
			return GetByOperationTypeEnumId(transactionManager, _operationTypeEnumId, 0, int.MaxValue, out count);
		}
		
		///<summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_OperationType index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByOperationTypeEnumId(TransactionManager transactionManager, System.Byte? _operationTypeEnumId, int start, int pageLength)
		{
			int count =  -1;
			return GetByOperationTypeEnumId(transactionManager, _operationTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_OperationType index.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByOperationTypeEnumId(System.Byte? _operationTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			// The null transaction manager makes this overload read outside any caller
			// transaction.
			return GetByOperationTypeEnumId(null, _operationTypeEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the Index_UserLog_OperationType index.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList"/> of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> objects.</returns>
		/// <remarks>This method does not select all fields. Some indexes don't cover all columns.</remarks>
		public TList<MeltaRex.NetTiers.Entities.UserLog> GetByOperationTypeEnumId(System.Byte? _operationTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByOperationTypeEnumId(null, _operationTypeEnumId, start, pageLength, out count);
		}
		

		#endregion Get By Index Functions
	
		#region Get By Foreign Key Functions
		#endregion
		
		#region Get By Entity Based on Query String Filter
		#endregion

		#region Get By Functions
		/// <summary>
		/// 	Gets a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.UserLog Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogKey key, int start, int pageLength)
		{
			// Paging arguments are passed through, but the primary key lookup yields at most one
			// entity.
			return GetByLogId(transactionManager, key.LogId, start, pageLength);
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__UserLog__1A46C8FF index.
		/// </summary>
		/// <param name="_logId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> class.</returns>		
		public  MeltaRex.NetTiers.Entities.UserLog GetByLogId(System.Int32 _logId)
		{
			int count = -1;
			// Passing a null transaction manager means the lookup does not join any open
			// transaction.
			return GetByLogId(null,_logId, 0, int.MaxValue,  out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__UserLog__1A46C8FF index.
		/// </summary>
		/// <param name="_logId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> class.</returns>		
		public  MeltaRex.NetTiers.Entities.UserLog GetByLogId(System.Int32 _logId, int start, int pageLength)
		{
			int count = -1;
			return GetByLogId(null, _logId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__UserLog__1A46C8FF index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> class.</returns>
		public  MeltaRex.NetTiers.Entities.UserLog GetByLogId(TransactionManager transactionManager, System.Int32 _logId)
		{
			int count = -1;
			return GetByLogId(transactionManager, _logId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__UserLog__1A46C8FF index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> class.</returns>
		public  MeltaRex.NetTiers.Entities.UserLog GetByLogId(TransactionManager transactionManager, System.Int32 _logId, int start, int pageLength)
		{
			int count = -1;
			return GetByLogId(transactionManager, _logId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__UserLog__1A46C8FF index.
		/// </summary>
		/// <param name="_logId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserLog"/> class.</returns>
		public  MeltaRex.NetTiers.Entities.UserLog GetByLogId(System.Int32 _logId, int start, int pageLength, out int count)
		{
			return GetByLogId(null, _logId, start, pageLength, out count);
		}
		
		#endregion
	
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;UserLog&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">DataReader to read from</param>
		/// <param name="rows">TList&lt;UserLog&gt; to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public static TList<MeltaRex.NetTiers.Entities.UserLog> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.UserLog> rows, int start, int pageLength)
		{
			// The provider settings are read once per call, so a change made during a fill does
			// not affect the rows already being read.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++) 
			{
				if (!reader.Read()) 
					return rows; // not enough rows, just return
			}
			// The loop stops early when the reader runs out of rows. A pageLength of int.MaxValue,
			// as passed by the overloads without paging, therefore reads to the end.
			for (int i = 0; i < pageLength; i++) 
			{
				if (!reader.Read())
				break; // we are done
				// The key stays null when the entity factory is off, so entities built with new
				// carry a null EntityTrackingKey.
				string key = null;
				
				UserLog c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name plus the primary key, for example
					// "UserLog|42" when Log_ID is 42. The same row read twice therefore resolves
					// to the same tracked instance.
					key = new System.Text.StringBuilder("UserLog")
					.Append("|").Append((System.Int32)reader[((int)UserLogColumn.LogId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<UserLog>(
					key.ToString(), // EntityTrackingKey
					"UserLog",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking // Should use Tracking?
					);
				}
				else
				{
					c = new UserLog();
				}
				
				// Fill only overwrites an entity's fields when tracking is off, when the tracked
				// entity is still Added, when the policy is PreserveChanges and the entity is
				// Unchanged, or when the policy is DiscardChanges and the entity has pending
				// edits. In every other case the tracked instance is added to the list as it is,
				// with its current values kept.
				if(!enableEntityTracking ||
				 (enableEntityTracking && c.EntityState == EntityState.Added ) ||
				 (enableEntityTracking &&
				 ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged )
				 || (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged ))
				)
				)
				{
					// Events are suppressed while the fields are set, and AcceptChanges marks the
					// entity Unchanged, so a freshly loaded row does not look edited.
					c.SuppressEntityEvents = true;
					// UserId and LogId are cast without a DBNull check, so a null in either column
					// throws InvalidCastException. All the other columns map DBNull to null.
					c.UserId = (System.Int16)reader[((int)UserLogColumn.UserId - 1)];
					c.LogDateTime = (reader.IsDBNull(((int)UserLogColumn.LogDateTime - 1)))?null:(System.DateTime?)reader[((int)UserLogColumn.LogDateTime - 1)];
					c.ObjectId = (reader.IsDBNull(((int)UserLogColumn.ObjectId - 1)))?null:(System.Int32?)reader[((int)UserLogColumn.ObjectId - 1)];
					c.ObjectType = (reader.IsDBNull(((int)UserLogColumn.ObjectType - 1)))?null:(System.String)reader[((int)UserLogColumn.ObjectType - 1)];
					c.OperationType = (reader.IsDBNull(((int)UserLogColumn.OperationType - 1)))?null:(System.String)reader[((int)UserLogColumn.OperationType - 1)];
					c.ValueFrom = (reader.IsDBNull(((int)UserLogColumn.ValueFrom - 1)))?null:(System.String)reader[((int)UserLogColumn.ValueFrom - 1)];
					c.ValueTo = (reader.IsDBNull(((int)UserLogColumn.ValueTo - 1)))?null:(System.String)reader[((int)UserLogColumn.ValueTo - 1)];
					c.LogId = (System.Int32)reader[((int)UserLogColumn.LogId - 1)];
					c.OperationTypeEnumId = (reader.IsDBNull(((int)UserLogColumn.OperationTypeEnumId - 1)))?null:(System.Byte?)reader[((int)UserLogColumn.OperationTypeEnumId - 1)];
					c.ObjectTypeEnumId = (reader.IsDBNull(((int)UserLogColumn.ObjectTypeEnumId - 1)))?null:(System.Byte?)reader[((int)UserLogColumn.ObjectTypeEnumId - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
					
				}
				
				// The entity is added even when the state check above skipped the field copy, so
				// the list always gets one item per row read.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserLog"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserLog"/> object.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.UserLog entity)
		{
			// advance to the first row
			if (!reader.Read())
				return;
				
			entity.UserId = (System.Int16)reader[((int)UserLogColumn.UserId - 1)];
			entity.LogDateTime = (reader.IsDBNull(((int)UserLogColumn.LogDateTime - 1)))?null:(System.DateTime?)reader[((int)UserLogColumn.LogDateTime - 1)];
			entity.ObjectId = (reader.IsDBNull(((int)UserLogColumn.ObjectId - 1)))?null:(System.Int32?)reader[((int)UserLogColumn.ObjectId - 1)];
			entity.ObjectType = (reader.IsDBNull(((int)UserLogColumn.ObjectType - 1)))?null:(System.String)reader[((int)UserLogColumn.ObjectType - 1)];
			entity.OperationType = (reader.IsDBNull(((int)UserLogColumn.OperationType - 1)))?null:(System.String)reader[((int)UserLogColumn.OperationType - 1)];
			entity.ValueFrom = (reader.IsDBNull(((int)UserLogColumn.ValueFrom - 1)))?null:(System.String)reader[((int)UserLogColumn.ValueFrom - 1)];
			entity.ValueTo = (reader.IsDBNull(((int)UserLogColumn.ValueTo - 1)))?null:(System.String)reader[((int)UserLogColumn.ValueTo - 1)];
			entity.LogId = (System.Int32)reader[((int)UserLogColumn.LogId - 1)];
			entity.OperationTypeEnumId = (reader.IsDBNull(((int)UserLogColumn.OperationTypeEnumId - 1)))?null:(System.Byte?)reader[((int)UserLogColumn.OperationTypeEnumId - 1)];
			entity.ObjectTypeEnumId = (reader.IsDBNull(((int)UserLogColumn.ObjectTypeEnumId - 1)))?null:(System.Byte?)reader[((int)UserLogColumn.ObjectTypeEnumId - 1)];
			
			// Refreshing overwrites any unsaved edits and then marks the entity Unchanged.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserLog"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserLog"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.UserLog entity)
		{
			// Only the first row of the first table is read. An empty DataSet throws here instead
			// of leaving the entity unchanged, which differs from the reader overload.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// The DataSet overload looks up columns by database name rather than by ordinal, so
			// renaming a column breaks this mapping but the reader-based one keeps working.
			entity.UserId = (System.Int16)dataRow["User_ID"];
			entity.LogDateTime = Convert.IsDBNull(dataRow["Log_DateTime"]) ? null : (System.DateTime?)dataRow["Log_DateTime"];
			entity.ObjectId = Convert.IsDBNull(dataRow["Object_Id"]) ? null : (System.Int32?)dataRow["Object_Id"];
			entity.ObjectType = Convert.IsDBNull(dataRow["Object_Type"]) ? null : (System.String)dataRow["Object_Type"];
			entity.OperationType = Convert.IsDBNull(dataRow["Operation_Type"]) ? null : (System.String)dataRow["Operation_Type"];
			entity.ValueFrom = Convert.IsDBNull(dataRow["Value_From"]) ? null : (System.String)dataRow["Value_From"];
			entity.ValueTo = Convert.IsDBNull(dataRow["Value_To"]) ? null : (System.String)dataRow["Value_To"];
			entity.LogId = (System.Int32)dataRow["Log_ID"];
			entity.OperationTypeEnumId = Convert.IsDBNull(dataRow["OperationTypeEnumId"]) ? null : (System.Byte?)dataRow["OperationTypeEnumId"];
			entity.ObjectTypeEnumId = Convert.IsDBNull(dataRow["ObjectTypeEnumId"]) ? null : (System.Byte?)dataRow["ObjectTypeEnumId"];
			
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child collection properties in this entity.
		/// For example, in the Employees you can load the Addresses collection.  
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">Entity to load.</param>
		/// <param name="deep">
		/// Boolean flag is true if we want to load Only 1 level Deeps,
		/// false if we want to load any deeper levels, it calls the defined method,
		/// custom methods should not do any deep loading with a false value.
		/// </param>
		/// <param name="deepLoadType">
		/// Included or Excludes the type defined in the list
		/// Types of Entity type properties are UserLogObjectTypeEnum,
		/// UserLogOperationTypeEnum,
		/// UserLogDetails,
		/// UserLogDetailsXml.
		/// </param>
		/// <param name="childTypes">
		/// Type property of Child Entity Property that should be included or excluded from load
		/// </param>
		/// <param name="innerList">
		/// A collection of child types used Internally when we call deep load so we won't load same
		/// Property Type Twice
		/// </param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLog entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{ 
			if (entity == null)
				return;
			
			#region UserLogObjectTypeEnumIdSource	
			// The parent is loaded only when it is not already attached, so an existing
			// ObjectTypeEnumIdSource is never replaced by a fresh read.
			if (CanDeepLoad(entity, "UserLogObjectTypeEnum|ObjectTypeEnumIdSource", deepLoadType, innerList) 
				&& entity.ObjectTypeEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				// A null ObjectTypeEnumId is looked up as key 0, so a log entry with no object
				// type may still get a parent if a row with Id 0 exists.
				pkItems[0] = entity.ObjectTypeEnumId ?? (byte)0;
				// The tracked cache is checked first, and the database is queried only on a miss.
				MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.ObjectTypeEnumIdSource = tmpEntity;
				}
				else
				{
					// A missing parent row leaves the source null, and the nested deep load below
					// is then skipped.
					entity.ObjectTypeEnumIdSource = DataRepository.UserLogObjectTypeEnumProvider.GetById(transactionManager, (entity.ObjectTypeEnumId ?? (byte)0));
				}
			
				if (deep && entity.ObjectTypeEnumIdSource != null)
				{
					// SkipChildren is set only for the nested parent load and cleared afterwards.
					// An exception in the nested DeepLoad would leave it set on the shared
					// session.
					innerList.SkipChildren = true;
					DataRepository.UserLogObjectTypeEnumProvider.DeepLoad(transactionManager, entity.ObjectTypeEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region UserLogOperationTypeEnumIdSource	
			if (CanDeepLoad(entity, "UserLogOperationTypeEnum|OperationTypeEnumIdSource", deepLoadType, innerList) 
				&& entity.OperationTypeEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				// As with the object type, a null OperationTypeEnumId is looked up as key 0.
				pkItems[0] = entity.OperationTypeEnumId ?? (byte)0;
				MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.OperationTypeEnumIdSource = tmpEntity;
				}
				else
				{
					entity.OperationTypeEnumIdSource = DataRepository.UserLogOperationTypeEnumProvider.GetById(transactionManager, (entity.OperationTypeEnumId ?? (byte)0));
				}
			
				if (deep && entity.OperationTypeEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.UserLogOperationTypeEnumProvider.DeepLoad(transactionManager, entity.OperationTypeEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			// Deep load child collections  - Call GetByLogId methods here 
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
		
			#region UserLogDetailsXml
			// Unlike the parents, the child records are reloaded on every call, even if they are
			// already attached.
			if (CanDeepLoad(entity, "UserLogDetailsXml|UserLogDetailsXml", deepLoadType, innerList))
			{
					entity.UserLogDetailsXml = DataRepository.UserLogDetailsXmlProvider.GetByLogId(transactionManager, entity.LogId);
				
				if (deep && entity.UserLogDetailsXml != null)
				{
					// Deep loads of the children are queued and run only after both child
					// properties have been assigned. Each key is added at most once per call,
					// because each block runs once.
					deepHandles.Add("UserLogDetailsXml",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< UserLogDetailsXml >) DataRepository.UserLogDetailsXmlProvider.DeepLoad,
						new object[] { transactionManager, entity.UserLogDetailsXml, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region UserLogDetails
			if (CanDeepLoad(entity, "UserLogDetails|UserLogDetails", deepLoadType, innerList))
			{
					// The detail records are fetched by the entry's LogId, so an entry that has
					// not been saved yet finds none.
					entity.UserLogDetails = DataRepository.UserLogDetailsProvider.GetByLogId(transactionManager, entity.LogId);
				
				if (deep && entity.UserLogDetails != null)
				{
					deepHandles.Add("UserLogDetails",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< UserLogDetails >) DataRepository.UserLogDetailsProvider.DeepLoad,
						new object[] { transactionManager, entity.UserLogDetails, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// The argument array must match the DeepLoad signature in order, because
				// DynamicInvoke binds by position and throws on a mismatch.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the UserLog object with criteria based of the child 
		/// property collections only N Level Deep based on DeepSaveType.
		/// </summary>
		/// <remarks>
		/// Use this method to Save all the child collection properties in this entity.
		/// For Example: Deep Save the Employee, its Addresses, and the Employee's Addresses' AddressTypes.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance</param>
		/// <param name="entity"><see cref="UserLog"/> instance</param>
		/// <param name="deepSaveType">
		/// Includes all Navigable Properties or Only those that are of type Composite Property Attribute Type.
		/// </param>
		/// <param name="childTypes">
		/// Type property of Child Entity Property that should be included or excluded from load
		/// </param>
		/// <param name="innerList">
		/// A Hashtable of child types that may be used Internally when we call deepsave so we wont save the same
		/// Property Twice.
		/// </param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLog entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{ 
			if (entity == null)
				return false;
			
			#region UserLogObjectTypeEnumIdSource
			// Parents are saved before the log entry itself, so the foreign key ids copied back
			// below exist when the entry is written.
			if (CanDeepSave(entity, "UserLogObjectTypeEnum|ObjectTypeEnumIdSource", deepSaveType, innerList) 
				&& entity.ObjectTypeEnumIdSource != null)
			{
				DataRepository.UserLogObjectTypeEnumProvider.Save(transactionManager, entity.ObjectTypeEnumIdSource);
				// The id is copied back after Save because saving the parent may assign or change
				// its Id.
				entity.ObjectTypeEnumId = entity.ObjectTypeEnumIdSource.Id;			
			}
			#endregion 
			
			#region UserLogOperationTypeEnumIdSource
			if (CanDeepSave(entity, "UserLogOperationTypeEnum|OperationTypeEnumIdSource", deepSaveType, innerList) 
				&& entity.OperationTypeEnumIdSource != null)
			{
				DataRepository.UserLogOperationTypeEnumProvider.Save(transactionManager, entity.OperationTypeEnumIdSource);
				entity.OperationTypeEnumId = entity.OperationTypeEnumIdSource.Id;			
			}
			#endregion 
			
			// Save entity back to database
			if (!entity.IsDeleted)
				Save(transactionManager, entity); 			
			
	
			// Deep Save child collections  - Call GetByLogId methods here 
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
		
		
			#region UserLogDetailsXml
			// CanDeepSave is given the child object rather than the log entry, and the child may
			// be null. The null check inside keeps a null child from being queued.
			if (CanDeepSave(entity.UserLogDetailsXml, "UserLogDetailsXml|UserLogDetailsXml", deepSaveType, innerList))
			{
				if (entity.UserLogDetailsXml != null)
				{
					// The parent LogId is stamped on the child only after the entry has been saved
					// above, so a newly inserted entry passes its generated id.
					entity.UserLogDetailsXml.LogId = entity.LogId;
				
					deepHandles.Add("UserLogDetailsXml",
						new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< UserLogDetailsXml >) DataRepository.UserLogDetailsXmlProvider.DeepSave,
						new object[] { transactionManager, entity.UserLogDetailsXml, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			#region UserLogDetails
			if (CanDeepSave(entity.UserLogDetails, "UserLogDetails|UserLogDetails", deepSaveType, innerList))
			{
				if (entity.UserLogDetails != null)
				{
					entity.UserLogDetails.LogId = entity.LogId;
				
					deepHandles.Add("UserLogDetails",
						new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< UserLogDetails >) DataRepository.UserLogDetailsProvider.DeepSave,
						new object[] { transactionManager, entity.UserLogDetails, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			
	
	
			// Child saves run in the order they were added: XML details first, then details.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
	
			// Save entity back to database
			if (entity.IsDeleted)
				Save(transactionManager, entity); 			
			
			deepHandles = null;
			// The method returns true whenever the entity is not null. A failure inside a nested
			// save surfaces as an exception, never as false.
			return true;
		}
		#endregion 
		
	}
	
	#region UserLogFilterBuilder
	
	///<summary>
	///Strongly-typed collection of <see cref="UserLogFilterBuilder"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class UserLogFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.UserLogColumn>
	{
		#region Constructors
		///<summary>		
		///Initializes a new instance of the <c>UserLogFilterBuilder</c> class.
		///</summary>
		public UserLogFilterBuilder() : base() { }
		///<summary>
		///Initializes a new instance of the <c>UserLogFilterBuilder</c> class.
		///</summary>
		///<param name="ignoreCase">
		///<c>True</c> to use a case-insensitive comparison; <c>false</c> to use a case-sensitive comparison. 
		///String comparisons are case-sensitive by default.
		///</param>
		public UserLogFilterBuilder(bool ignoreCase) : base(ignoreCase){ }
		///<summary>
		///Initializes a new instance of the <c>UserLogFilterBuilder</c> class.
		///</summary>
		///<param name="ignoreCase">
		///<c>True</c> to use a case-insensitive comparison; <c>false</c> to use a case-sensitive comparison. 
		///String comparisons are case-sensitive by default.
		///</param>
		///<param name="useAnd">
		///<c>True</c> (default) if all filters should be joined using AND; <c>false</c> if they should be joined using OR.
		///</param>
		public UserLogFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }
		#endregion
	}
	

	#endregion

	#region UserLogParameterBuilder
	
	///<summary>
	///Strongly-typed collection of <see cref="UserLogParameterBuilder"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class UserLogParameterBuilder : ParameterizedSqlFilterBuilder<MeltaRex.NetTiers.Entities.UserLogColumn>
	{
		#region Constructors
		///<summary>		
		///Initializes a new instance of the <c>UserLogParameterBuilder</c> class.
		///</summary>
		public UserLogParameterBuilder() : base() { }
		///<summary>
		///Initializes a new instance of the <c>UserLogParameterBuilder</c> class.
		///</summary>
		///<param name="ignoreCase">
		///<c>True</c> to use a case-insensitive comparison; <c>false</c> to use a case-sensitive comparison. 
		///String comparisons are case-sensitive by default.
		///</param>
		public UserLogParameterBuilder(bool ignoreCase) : base(ignoreCase){ }
		///<summary>
		///Initializes a new instance of the <c>UserLogParameterBuilder</c> class.
		///</summary>
		///<param name="ignoreCase">
		///<c>True</c> to use a case-insensitive comparison; <c>false</c> to use a case-sensitive comparison. 
		///String comparisons are case-sensitive by default.
		///</param>
		///<param name="useAnd">
		///<c>True</c> (default) if all filters should be joined using AND; <c>false</c> if they should be joined using OR.
		///</param>
		public UserLogParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }
		#endregion
	}
	#endregion
	
	#region UserLogSortBuilder
	
	/// <summary>
	/// Strongly-typed collection of <see cref="UserLogSortBuilder"/> instances.
	/// </summary>
	[CLSCompliant(true)]
	public class UserLogSortBuilder : SqlSortBuilder<UserLogColumn>
	{
		#region Constructors
		///<summary>		
		///Initializes a new instance of the <c>UserLogSortBuilder</c> class.
		///</summary>
		public UserLogSortBuilder() : base() {}
		#endregion
	}
	#endregion
} // end namespace
