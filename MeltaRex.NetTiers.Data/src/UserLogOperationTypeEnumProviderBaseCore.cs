using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Data.Bases
{		
	/// <summary>
	/// This class is the base class for any <see cref="UserLogOperationTypeEnumProviderBase"/> implementation.
	/// It exposes methods witch allows to query, insert, update or delete <see cref="MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum"/> objects
	/// from a database.
	/// </summary>
	/// <remarks>
	/// The default connection string is used to connect to the database.
	/// In order to use non-default connection string you should use the <see cref="UserLogOperationTypeEnumProvider"/>.
	/// You can get an instance of the <see cref="UserLogOperationTypeEnumProvider"/> class using the static accessor <see cref="DataRepository.UserLogOperationTypeEnumProvider"/>.
	///	Then just use method <see cref="UserLogOperationTypeEnumProvider.SetConnectionString(System.String)"/> to set the connection string.
	/// </remarks>
	public abstract class UserLogOperationTypeEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum, MeltaRex.NetTiers.Entities.UserLogOperationTypeEnumKey>
	{		
		#region Get Methods
			
		/// <summary>
		/// 	Gets rows from the datasource based on the ObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum</c> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum> GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(byte _objectTypeEnumId)
		{
			// Starting at 0 with a page length of int.MaxValue requests every matching row. The
			// total count is discarded.
			int count = -1;
			return GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(null, _objectTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum</c> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum> GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(TransactionManager transactionManager, byte _objectTypeEnumId)
		{
			int count = -1;
			return GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(transactionManager, _objectTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum</c> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum> GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(TransactionManager transactionManager, byte _objectTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(transactionManager, _objectTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum</c> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum> GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(byte _objectTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(null, _objectTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum</c> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum> GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(byte _objectTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(null, _objectTypeEnumId, start, pageLength, out count); 
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum> GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(TransactionManager transactionManager, byte _objectTypeEnumId, int start, int pageLength, out int count);
				
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogOperationTypeEnumKey key)
		{
			// Only the Id part of the key is used for the delete.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(byte _id)
		{
			return Delete(null, _id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, byte _id);		

		#endregion
		
		#region Get By Foreign Key Functions
				
		
		#endregion	
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to get.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogOperationTypeEnumKey key, int start, int pageLength)
		{
			// The lookup by key is forwarded to the id lookup with the same paging arguments.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetById(byte _id)
		{
			// The lookup runs without a transaction and reads every row, and the total count is
			// discarded.
			int count = -1;
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetById(byte _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetById(TransactionManager transactionManager, byte _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetById(TransactionManager transactionManager, byte _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetById(byte _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count); 
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetById(TransactionManager transactionManager, byte _id, int start, int pageLength, out int count);
						
		/// <summary>
		/// 	Gets a row from the datasource based on its index.
		/// </summary>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetByName(string _name)
		{
			// The name lookup runs without a transaction and reads every row. Its result is a
			// single entity, not a list.
			int count = -1;
			return GetByName(null,_name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its index.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetByName(string _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(null, _name, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets a row from the datasource based on its index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetByName(TransactionManager transactionManager, string _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetByName(TransactionManager transactionManager, string _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its index.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="UserLogOperationTypeEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetByName(string _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count); 
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum GetByName(TransactionManager transactionManager, string _name, int start, int pageLength, out int count);
						
		#endregion
		
		#region Helper Functions
		/// <summary>
		/// 	Fill a TList&lt;UserLogOperationTypeEnum&gt; From a DataReader
		/// </summary>
		/// <param name="reader">Datareader to fill from</param>
		/// <param name="rows">TList&lt;UserLogOperationTypeEnum&gt; to fill</param>
		/// <param name="start">Row number from which to start reading (zero based)</param>
		/// <param name="pageLength">Number of rows to read</param>
		public static TList<UserLogOperationTypeEnum> Fill(IDataReader reader, TList<UserLogOperationTypeEnum> rows, int start, int pageLength)
		{	
			// The provider settings are read once before the loop, so every row in this call uses
			// the same caching, tracking and load-policy settings.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool isCachedProvider = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
					
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			
			// Skipping rows by reading them moves paging onto the client. If fewer than start rows
			// exist, the list is returned without any new rows. For example, start 20 and
			// pageLength 10 read and discard 20 rows, then keep at most rows 21 to 30.
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
			}
			
			// The loop stops early when the reader runs out, so the list can hold fewer than
			// pageLength rows. With pageLength set to int.MaxValue, every remaining row is read.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
				
				string key = null;				
				UserLogOperationTypeEnum c = null;
				if (isCachedProvider)
				{
					
					// The cache key is the type name, a pipe and the byte id, so id 5 gives
					// "UserLogOperationTypeEnum|5". Rows with the same id resolve to the same
					// shared instance, which is why the id is read before any other column.
					key = new System.Text.StringBuilder("UserLogOperationTypeEnum")
					.Append("|").Append((System.Byte)reader[(int)UserLogOperationTypeEnumColumn.Id - 1]).ToString();
					c = EntityManager.LocateOrCreate<UserLogOperationTypeEnum>(
					key.ToString(), 
					"UserLogOperationTypeEnum",
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
				{
					c = new UserLogOperationTypeEnum();
				}
				
				// Fields are overwritten when tracking is off, when the cached instance is newly
				// added, or when the load policy permits it. Under PreserveChanges only unchanged
				// instances are refreshed, so pending edits survive the reload. Under
				// DiscardChanges only changed instances are refreshed, because unchanged ones
				// already match the row. Instances that are skipped are still added to the result
				// with their current values.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
				// Entity events are suppressed while the fields are set, so the bulk load does not
				// raise per-property change notifications. AcceptChanges then marks the entity
				// unchanged, so freshly loaded values do not count as edits.
				c.SuppressEntityEvents = true;
				// Column ordinals are the enum value minus one, so the enum numbering must begin
				// at 1 and follow the column order of the result set. Inserting a column in the
				// middle without renumbering shifts every read.
				c.Id = (System.Byte)reader[((int)UserLogOperationTypeEnumColumn.Id - 1)];
				c.Name = (System.String)reader[((int)UserLogOperationTypeEnumColumn.Name - 1)];
				// Description is nullable in the source, so DBNull becomes null. Id and Name are
				// cast directly and throw if the column holds DBNull.
				c.Description = (reader.IsDBNull(((int)UserLogOperationTypeEnumColumn.Description - 1)))?null:(System.String)reader[((int)UserLogOperationTypeEnumColumn.Description - 1)];
				// When the entity factory is not used, key stays null, so a non-cached entity
				// carries no tracking key.
				c.EntityTrackingKey = key;
				c.AcceptChanges();
				c.SuppressEntityEvents = false;
				}
				
				rows.Add(c);
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="UserLogOperationTypeEnum"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"> The <see cref="IDataReader"/> to use to get values to fill the entity.</param>
		public static void RefreshEntity(IDataReader reader, UserLogOperationTypeEnum entity)
		{
			// If the reader has no row, the entity is left unchanged and no error is raised. Only
			// the first row is read.
			if (!reader.Read()) return;
			
        	entity.Id = (System.Byte)reader[((int)UserLogOperationTypeEnumColumn.Id - 1)];
			entity.Name = (System.String)reader[((int)UserLogOperationTypeEnumColumn.Name - 1)];
			entity.Description = (reader.IsDBNull(((int)UserLogOperationTypeEnumColumn.Description - 1)))?null:(System.String)reader[((int)UserLogOperationTypeEnumColumn.Description - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="UserLogOperationTypeEnum"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"> The <see cref="DataSet"/> to use to get values to fill the entity.</param>
		public static void RefreshEntity(DataSet dataSet, UserLogOperationTypeEnum entity)
		{
			// Only the first row of the first table is used, and an empty table throws. Columns
			// are read by name here, unlike the reader overload, which reads them by ordinal.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Byte)dataRow["Id"];
			entity.Name = (System.String)dataRow["Name"];
			entity.Description = Convert.IsDBNull(dataRow["Description"]) ? null : (System.String)dataRow["Description"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on DeepLoadType.<br/>
		/// </summary>		
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum object.</param>
		/// <param name="deep">Boolean. True means we want to deepLoad the collections objects not marked with DeepLoadType.Exclude attribbute</param>
		/// <param name="deepLoadType">Enumeration</param>
		/// <param name="childTypes">System.Type[] Array of types that are to be loaded</param>
		/// <param name="innerList">A cache of object being loaded</param>	
		/// <remarks>This method is used internally to do a deepload.</remarks>	
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers need not check for null before calling.
			if (entity == null)
				return;
			
			// Child loads are collected first and then recursed into afterward, so every
			// collection of this entity is assigned before any deeper level is loaded.
			Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<System.Delegate, object>>();
			#region List<UserLogObjectTypeEnumXoperationTypeEnum>
			if (CanDeepLoad(entity, "List<UserLogObjectTypeEnumXoperationTypeEnum>|UserLogObjectTypeEnumXoperationTypeEnumCollection", deepLoadType, innerList)) 
			{
				// The link rows are fetched by this entity's id, which therefore must already be
				// set before DeepLoad is called.
				entity.UserLogObjectTypeEnumXoperationTypeEnumCollection = DataRepository.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByOperationTypeEnumId(transactionManager, entity.Id);
				// Recursion happens only when deep is set and the collection has rows. The
				// object-type list further down checks for null rather than for an empty count.
				if (deep && entity.UserLogObjectTypeEnumXoperationTypeEnumCollection.Count > 0)
				{
					deepHandles.Add("UserLogObjectTypeEnumXoperationTypeEnumCollection",
						new KeyValuePair<System.Delegate, object>(new DeepLoadHandle<UserLogObjectTypeEnumXoperationTypeEnum>(DataRepository.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepLoad),
						new object[] { transactionManager, entity.UserLogObjectTypeEnumXoperationTypeEnumCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<UserLogObjectTypeEnum>
			if (CanDeepLoad(entity, "List<UserLogObjectTypeEnum>|ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum", deepLoadType, innerList)) 
			{
				entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum = DataRepository.UserLogObjectTypeEnumProvider.GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(transactionManager, entity.Id);
				if (deep && entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum != null)
				{
					deepHandles.Add("ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum",
						new KeyValuePair<System.Delegate, object>(new DeepLoadHandle<UserLogObjectTypeEnum>(DataRepository.UserLogObjectTypeEnumProvider.DeepLoad),
						new object[] { transactionManager, entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<UserLog>
			if (CanDeepLoad(entity, "List<UserLog>|UserLogCollection", deepLoadType, innerList)) 
			{
				entity.UserLogCollection = DataRepository.UserLogProvider.GetByOperationTypeEnumId(transactionManager, entity.Id);
				if (deep && entity.UserLogCollection.Count > 0)
				{
					deepHandles.Add("UserLogCollection",
						new KeyValuePair<System.Delegate, object>(new DeepLoadHandle<UserLog>(DataRepository.UserLogProvider.DeepLoad),
						new object[] { transactionManager, entity.UserLogCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				// The argument arrays must match the DeepLoad signature in order: transaction
				// manager, collection, deep flag, load type, child types and session.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}		
		#endregion 

		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing. Otherwise the method returns true
			// once the saves complete.
			if (entity == null)
				return false;
				
			// A root entity that is not deleted is saved before its children, so the children can
			// take its id. A deleted root is saved only after the children have been processed, so
			// dependent rows are handled before the parent row goes.
			if (!entity.IsDeleted) // Root entity is saved first only if it is not deleted
			{
				Save(transactionManager, entity);
			}
			
			Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<System.Delegate, object>>();
			#region List<UserLogObjectTypeEnum>
			
			if (CanDeepSave(entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum, "List<UserLogObjectTypeEnum>|ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum", deepSaveType, innerList)) 
			{
				if (entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum.Count > 0 || entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum.DeletedItems.Count > 0)
				{
					// This collection is saved directly here and then queued again for a deep
					// save, so its items are written before the queued handlers run.
					DataRepository.UserLogObjectTypeEnumProvider.Save(transactionManager, entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum);
					deepHandles.Add("ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum",
						new KeyValuePair<System.Delegate, object>((DeepSaveHandle< UserLogObjectTypeEnum >) DataRepository.UserLogObjectTypeEnumProvider.DeepSave,
						new object[] { transactionManager, entity.ObjectTypeEnumIdUserLogObjectTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<UserLogObjectTypeEnumXoperationTypeEnum>
			
			if (CanDeepSave(entity.UserLogObjectTypeEnumXoperationTypeEnumCollection, "List<UserLogObjectTypeEnumXoperationTypeEnum>|UserLogObjectTypeEnumXoperationTypeEnumCollection", deepSaveType, innerList)) 
			{
				
				foreach(UserLogObjectTypeEnumXoperationTypeEnum child in entity.UserLogObjectTypeEnumXoperationTypeEnumCollection)
				{
					// Each link row takes its foreign keys from the loaded source entities when
					// they are present, so ids assigned during earlier saves are carried into the
					// link row.
					if(child.OperationTypeEnumIdSource != null)
					{
						child.OperationTypeEnumId = child.OperationTypeEnumIdSource.Id;
					}
					if(child.ObjectTypeEnumIdSource != null)
					{
						child.ObjectTypeEnumId = child.ObjectTypeEnumIdSource.Id;
					}
				}

				
				if (entity.UserLogObjectTypeEnumXoperationTypeEnumCollection.Count > 0 || entity.UserLogObjectTypeEnumXoperationTypeEnumCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("UserLogObjectTypeEnumXoperationTypeEnumCollection",
						new KeyValuePair<System.Delegate, object>((DeepSaveHandle< UserLogObjectTypeEnumXoperationTypeEnum >) DataRepository.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepSave,
						new object[] { transactionManager, entity.UserLogObjectTypeEnumXoperationTypeEnumCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<UserLog>
			
			if (CanDeepSave(entity.UserLogCollection, "List<UserLog>|UserLogCollection", deepSaveType, innerList)) 
			{
				
				// A log entry with no operation-type source is attached to this root's id, so new
				// entries added to the collection point to the entity being saved.
				foreach(UserLog child in entity.UserLogCollection)
				{
					if(child.OperationTypeEnumIdSource != null)
					{
						child.OperationTypeEnumId = child.OperationTypeEnumIdSource.Id;
					}
					else
					{
						child.OperationTypeEnumId = entity.Id;
					}
				}

				
				// A collection is queued only when it has items or pending deletions, so an
				// untouched empty collection causes no provider call.
				if (entity.UserLogCollection.Count > 0 || entity.UserLogCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("UserLogCollection",
						new KeyValuePair<System.Delegate, object>((DeepSaveHandle< UserLog >) DataRepository.UserLogProvider.DeepSave,
						new object[] { transactionManager, entity.UserLogCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
		
			
			// Queued child saves run only after all foreign keys have been assigned above. Every
			// handler shares the same transaction manager and session.
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			// Save Root Entity through Provider, if deleted            
			if (entity.IsDeleted) 
				Save(transactionManager, entity);
						
			deepHandles = null;
			return true;
		}

	}//End Class
	
	#region UserLogOperationTypeEnumFilterBuilder
	/// <summary>
	/// The filter, parameter and sort builders add nothing of their own. Only the column enum ties
	/// each one to this table.
	/// </summary>
	[CLSCompliant(true)]
	public class UserLogOperationTypeEnumFilterBuilder : SqlFilterBuilder<UserLogOperationTypeEnumColumn>
	{		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserLogOperationTypeEnumFilterBuilder class.
		/// </summary>
		public UserLogOperationTypeEnumFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the UserLogOperationTypeEnumFilterBuilder class.
		/// </summary>
		public UserLogOperationTypeEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the UserLogOperationTypeEnumFilterBuilder class.
		/// </summary>
		public UserLogOperationTypeEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
		
		#region Unary methods
		
		#endregion Unary methods
		
	}
	#endregion UserLogOperationTypeEnumFilterBuilder

	#region UserLogOperationTypeEnumParameterBuilder
	[CLSCompliant(true)]
	public class UserLogOperationTypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<UserLogOperationTypeEnumColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the UserLogOperationTypeEnumParameterBuilder class.
		/// </summary>
		public UserLogOperationTypeEnumParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the UserLogOperationTypeEnumParameterBuilder class.
		/// </summary>
		public UserLogOperationTypeEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the UserLogOperationTypeEnumParameterBuilder class.
		/// </summary>
		public UserLogOperationTypeEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors

		#region Unary methods
		
		#endregion Unary methods
		
	}
	#endregion UserLogOperationTypeEnumParameterBuilder
	
	#region UserLogOperationTypeEnumSortBuilder
	[CLSCompliant(true)]
	public class UserLogOperationTypeEnumSortBuilder : SqlSortBuilder<UserLogOperationTypeEnumColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserLogOperationTypeEnumSqlSortBuilder class.
		/// </summary>
		public UserLogOperationTypeEnumSortBuilder() : base() { }
		
		#endregion Constructors	
	}	
	#endregion UserLogOperationTypeEnumSortBuilder

} // end namespace
