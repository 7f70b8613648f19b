#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using System.ComponentModel;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserLogObjectTypeEnumProviderBase"/> implementation.
	/// It exposes methods to manage the data flow of <c>UserLogObjectTypeEnum</c> and its DataSource.
	/// </summary>
	public abstract class UserLogObjectTypeEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumKey>
	{		
		#region Get By Foreign Key Functions
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance
		/// which is conditionally getted by foreign key <c>FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum1</c> attribute.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(System.Byte _operationTypeEnumId)
		{
			// The count output is discarded; 0 and int.MaxValue request every matching row.
			int count = -1;
			return GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(null,_operationTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance
		/// which is conditionally getted by foreign key <c>FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum1</c> attribute.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(System.Byte _operationTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(null, _operationTypeEnumId, start, pageLength, out count);
		}
						
		/// <summary>
		///	Gets a MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt; instance
		/// which is conditionally getted by foreign key <c>FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum1</c> attribute.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(TransactionManager transactionManager, System.Byte _operationTypeEnumId)
		{
			int count = -1;
			return GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(transactionManager,_operationTypeEnumId, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance
		/// which is conditionally getted by foreign key <c>FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum1</c> attribute.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(TransactionManager transactionManager, System.Byte _operationTypeEnumId, int start, int pageLength )
		{
			int count = -1;
			return GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(transactionManager, _operationTypeEnumId, start, pageLength, out count);
		}
				
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance
		/// which is conditionally getted by foreign key <c>FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum1</c> attribute.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows could be get without paging.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(System.Byte _operationTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(null, _operationTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance
		/// which is conditionally getted by foreign key <c>FK_UserLogObjectTypeEnumXoperationTypeEnum_UserLogObjectTypeEnum1</c> attribute.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows could be get without paging.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserLogObjectTypeEnum&gt;"/> instance.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<UserLogObjectTypeEnum> GetByOperationTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(TransactionManager transactionManager, System.Byte _operationTypeEnumId, int start, int pageLength, out int count);
						
		#endregion
	
		#region Delete Methods
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumKey key)
		{
			// The composite key carries a single Id, so both the key and id overloads reach the
			// same abstract Delete.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	Deletes based on the primary key(s) of the <c>UserLogObjectTypeEnum</c> object specified.
		/// </remarks>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Byte _id)
		{
			return Delete(null, _id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	Deletes based on the primary key(s) of the <c>UserLogObjectTypeEnum</c> object specified.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Byte _id);
		#endregion Delete Methods

		#region Get Methods
		/// <summary>
		///	Gets a row from the DataSource.
		/// </summary>
		/// <remarks>Based on the key(s) of the <see cref="UserLogObjectTypeEnumKey"/> key.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Number of the row at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumKey key, int start, int pageLength)
		{
			// The key-based Get delegates to GetById with the key's single Id.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetById(System.Byte _id)
		{
			// Both start and pageLength cover the whole result, and the count output is ignored.
			int count = -1;
			return GetById(null,_id, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetById(System.Byte _id, int start, int pageLength)
		{
			int count =  -1;
			return GetById(null, _id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetById(TransactionManager transactionManager, System.Byte _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetById(TransactionManager transactionManager, System.Byte _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_id"></param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetById(System.Byte _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetById(TransactionManager transactionManager, System.Byte _id, int start, int pageLength, out int count);
						
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetByName(System.String _name)
		{
			// Lookup by name with no paging; the count output is ignored.
			int count = -1;
			return GetByName(null,_name, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetByName(System.String _name, int start, int pageLength)
		{
			int count =  -1;
			return GetByName(null, _name, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_name"></param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Select records from the database that match the specified WHERE clause.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);
						
	
		/// <summary>
		/// Fill a TList&lt;UserLogObjectTypeEnum&gt; From a Sql Query
		/// </summary>
		public static TList<UserLogObjectTypeEnum> Fill(IDataReader reader, TList<UserLogObjectTypeEnum> rows, int start, int pageLength)
		{
			// Provider settings are read once per fill so every row in this pass follows the same
			// factory, tracking and load-policy rules.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type creationalType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for ( int i = 0; i <  start; i++ )
			{
				// Running out of rows while skipping to start returns the list unchanged, so a
				// start past the end yields no new rows rather than an error.
				if ( !reader.Read() )
					return rows; // not enough rows, just return
			}
			// pageLength bounds the rows taken after the skip; int.MaxValue, as passed by the
			// overloads without paging, reads to the end of the reader.
			for ( int i = 0; i < pageLength; i++ )
			{
				if (!reader.Read()) break; // we are done
				string key = null;
		
				UserLogObjectTypeEnum c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the Id, so a row with Id 7
					// gives "UserLogObjectTypeEnum|7"; the same Id always resolves to the same
					// tracked instance.
					key = new StringBuilder("UserLogObjectTypeEnum")
					.Append('|').Append((System.Byte)reader[((int)UserLogObjectTypeEnumColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<UserLogObjectTypeEnum>(
					key.ToString(), // EntityTrackingKey
					"UserLogObjectTypeEnum",	//Creational Type
					creationalType, //Factory used if Instance does not exists in the EntityManager
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new UserLogObjectTypeEnum();
				}
				
				// A row's values are copied only when tracking is off, the entity is newly added,
				// or the load policy permits it: PreserveChanges overwrites only Unchanged
				// entities, so local edits survive, and DiscardChanges overwrites only entities
				// that are not Unchanged.
				if (!enableEntityTracking ||
					(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking && 
						( (currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) 
							|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
						)
					)
				)
				{
					// Entity events are suppressed while fields are set so that filling from the
					// database does not raise change notifications; they are restored after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// Column enum values are one-based while reader ordinals are zero-based, hence
					// the minus one; reordering the enum or the SELECT list breaks these casts.
					c.Id = (System.Byte)reader[((int)UserLogObjectTypeEnumColumn.Id - 1)];
					c.Name = (System.String)reader[((int)UserLogObjectTypeEnumColumn.Name - 1)];
					// Description is the only nullable column; a DBNull becomes null instead of
					// failing the string cast.
					c.Description = (reader.IsDBNull(((int)UserLogObjectTypeEnumColumn.Description - 1)))?null:(System.String)reader[((int)UserLogObjectTypeEnumColumn.Description - 1)];
					// Without the entity factory the key stays null, so entities built through the
					// plain constructor carry no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// a later save does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the policy check skipped the copy, so the list
				// still holds the tracked instance with its current in-memory values.
				rows.Add(c);
			} // for
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum entity)
		{
			// An empty reader leaves the entity untouched rather than clearing it.
			if ( !reader.Read() ) 
				return;

			entity.Id = (System.Byte)reader[((int)UserLogObjectTypeEnumColumn.Id - 1)];
			entity.Name = (System.String)reader[((int)UserLogObjectTypeEnumColumn.Name - 1)];
			entity.Description = (reader.IsDBNull(((int)UserLogObjectTypeEnumColumn.Description - 1)))?null:(System.String)reader[((int)UserLogObjectTypeEnumColumn.Description - 1)];
			
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> object to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum entity)
		{
			// Only the first row of the first table is read; an empty table throws here.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Byte)row["Id"];
			entity.Name = (System.String)row["Name"];
			entity.Description = Convert.IsDBNull(row["Description"]) ? null : (System.String)row["Description"];
			
			entity.AcceptChanges();
		}
		
		#endregion Get Methods
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum"/> object from the
		/// DataSource with its children collection objets <see cref="MeltaRex.NetTiers.Entities.IEntityParentId"/> filled depending on the value the deepLoad and deepLoadType arguments .
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum"/></param>
		/// <param name="deep">Boolean flag used to specify if deep loading whould be done</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method used to load.</param>
		/// <param name="childTypes">An <see cref="System.Type"/> array used to specify which child collection type should be deep loaded.
		/// This can be null or empty if deepLoadType Includes all members</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op; DeepSave returns false in the same case.
			if (entity == null)
				return;

			#region Collections
			// Deep load dictionnary
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// A collection is fetched only when CanDeepLoad allows it and it is still null, so an
			// already loaded collection is never replaced by a fresh query.
			if(CanDeepLoad(entity, "List<UserLogObjectTypeEnumXoperationTypeEnum>|UserLogObjectTypeEnumXoperationTypeEnumCollection", deepLoadType, innerList) 
				&& entity.UserLogObjectTypeEnumXoperationTypeEnumCollection == null )
			{
				entity.UserLogObjectTypeEnumXoperationTypeEnumCollection = DataRepository.UserLogObjectTypeEnumXoperationTypeEnumProvider.GetByObjectTypeEnumId(transactionManager, entity.Id);

				// Nested deep loading is queued only for a non-empty result; the operation-type
				// branch checks for null instead, so it is queued even when empty.
				if (deep && entity.UserLogObjectTypeEnumXoperationTypeEnumCollection.Count > 0)
				{	
					deepHandles.Add("UserLogObjectTypeEnumXoperationTypeEnumCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< UserLogObjectTypeEnumXoperationTypeEnum >) DataRepository.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepLoad,
					new object[] { transactionManager, entity.UserLogObjectTypeEnumXoperationTypeEnumCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}

			if(CanDeepLoad(entity, "List<UserLogOperationTypeEnum>|OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum", deepLoadType, innerList) 
				&& entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum == null )
			{
				entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum = DataRepository.UserLogOperationTypeEnumProvider.GetByObjectTypeEnumIdFromUserLogObjectTypeEnumXoperationTypeEnum(transactionManager, entity.Id);

				if (deep && entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum != null)
				{	
					deepHandles.Add("OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< UserLogOperationTypeEnum >) DataRepository.UserLogOperationTypeEnumProvider.DeepLoad,
					new object[] { transactionManager, entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum, deep, deepLoadType, childTypes, innerList }
					));
				}
			}

			if(CanDeepLoad(entity, "List<UserLog>|UserLogCollection", deepLoadType, innerList) 
				&& entity.UserLogCollection == null )
			{
				entity.UserLogCollection = DataRepository.UserLogProvider.GetByObjectTypeEnumId(transactionManager, entity.Id);

				if (deep && entity.UserLogCollection.Count > 0)
				{	
					deepHandles.Add("UserLogCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< UserLog >) DataRepository.UserLogProvider.DeepLoad,
					new object[] { transactionManager, entity.UserLogCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			// Child loads and saves are queued first and run only after every collection is set,
			// so the nested calls see a fully populated parent.
			foreach(KeyValuePair<Delegate, object> handle in deepHandles.Values)
				handle.Key.DynamicInvoke(handle.Value as object[]);
					
			deepHandles = null;
			#endregion 
			
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum object with criteria based of a <see cref="MeltaRex.NetTiers.Entities.DeepSaveType"/>
		/// </summary>
		/// <remarks>
		/// Includes all or partial object graph of <see cref="MeltaRex.NetTiers.Entities.IEntityParentId"/> children
		/// using a <see cref="TransactionManager">TransactionManager</see> object for transaction management purposes.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum"/> instance</param>
		/// <param name="deepSaveType">The <see cref="MeltaRex.NetTiers.Entities.DeepSaveType"/> method used to save.</param>
		/// <param name="childTypes">An <see cref="System.Type"/> array used to specify which child collection type should be deep saved.
		/// This can be null or empty if deepSaveType Includes all members</param>
		/// <returns>A value of true if deepsave succeeded.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
				
			// A live entity is saved before its children so that children can take its Id; a
			// deleted one is saved only after the children, at the end, so dependent rows are
			// handled before the parent row is removed.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			#region Collections
			
			// Deep save dictionnary
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			if(CanDeepSave(entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum, "List<UserLogOperationTypeEnum>|OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum", deepSaveType, innerList) 
				&& entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum != null
					&& (entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum.Count > 0 || entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum.DeletedItems.Count > 0))
			{
				// The operation-type collection is saved once directly and then queued again for a
				// deep save of its own graph.
				DataRepository.UserLogOperationTypeEnumProvider.Save(transactionManager, entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum);
				deepHandles.Add("OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum",
				new KeyValuePair<Delegate, object>((DeepSaveHandle<UserLogOperationTypeEnum>) DataRepository.UserLogOperationTypeEnumProvider.DeepSave,
				new object[] { transactionManager, entity.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum, deepSaveType, childTypes, innerList }
				));
			}
	
			if (CanDeepSave(entity.UserLogObjectTypeEnumXoperationTypeEnumCollection, "List<UserLogObjectTypeEnumXoperationTypeEnum>|UserLogObjectTypeEnumXoperationTypeEnumCollection", deepSaveType, innerList) 
				&& entity.UserLogObjectTypeEnumXoperationTypeEnumCollection != null)
			{
				foreach(UserLogObjectTypeEnumXoperationTypeEnum item in entity.UserLogObjectTypeEnumXoperationTypeEnumCollection)
				{
					// Link rows take their foreign keys from attached source entities when
					// present, so Ids generated during saving reach the link row; without a source
					// the existing key is kept.
					if(item.ObjectTypeEnumIdSource != null)
					{
						item.ObjectTypeEnumId = item.ObjectTypeEnumIdSource.Id;
						
					}
					
					if(item.OperationTypeEnumIdSource != null)
					{
						item.OperationTypeEnumId = item.OperationTypeEnumIdSource.Id;
						
					}
					
				}
				
				// A collection is queued when it has items or pending deletions, so removals alone
				// still reach the database.
				if (entity.UserLogObjectTypeEnumXoperationTypeEnumCollection.Count > 0 || entity.UserLogObjectTypeEnumXoperationTypeEnumCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("UserLogObjectTypeEnumXoperationTypeEnumCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< UserLogObjectTypeEnumXoperationTypeEnum >) DataRepository.UserLogObjectTypeEnumXoperationTypeEnumProvider.DeepSave,
					new object[] { transactionManager, entity.UserLogObjectTypeEnumXoperationTypeEnumCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.UserLogCollection, "List<UserLog>|UserLogCollection", deepSaveType, innerList) 
				&& entity.UserLogCollection != null)
			{
				foreach(UserLog item in entity.UserLogCollection)
				{
					// A log row with no attached source is bound to this entity's Id, so new logs
					// added to the collection point at their parent.
					if(item.ObjectTypeEnumIdSource != null)
					{
						item.ObjectTypeEnumId = item.ObjectTypeEnumIdSource.Id;
					}
					else
					{
						item.ObjectTypeEnumId = entity.Id;
					}
				}
				
				if (entity.UserLogCollection.Count > 0 || entity.UserLogCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("UserLogCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< UserLog >) DataRepository.UserLogProvider.DeepSave,
					new object[] { transactionManager, entity.UserLogCollection, deepSaveType, childTypes, innerList }
					));
				}
			}

			foreach(KeyValuePair<Delegate, object> handle in deepHandles.Values)
				handle.Key.DynamicInvoke(handle.Value as object[]);

			#endregion
			
			// Deletion of the parent runs last, after every child handle has run, for the ordering
			// reason above.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);		
			
			deepHandles = null;
			
			return true;
		}
		#endregion
	} // end class
	
	#region UserLogObjectTypeEnumFilterBuilder
	
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumFilterBuilder : SqlFilterBuilder<UserLogObjectTypeEnumColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the UserLogObjectTypeEnumFilterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumFilterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the UserLogObjectTypeEnumFilterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the UserLogObjectTypeEnumFilterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion
	
	#region UserLogObjectTypeEnumParameterBuilder

	/// <summary>
	/// Represents the ParameterBuilder class that is used to provide
	/// paramterized Sql statements.
	/// </summary>
	/// <remarks>
	/// This sample extends the ParameterizedSqlFilterBuilder class.
	/// </remarks>
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<UserLogObjectTypeEnumColumn>
	{	
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumParameterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumParameterBuilder () : base() { }

		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumParameterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumParameterBuilder (bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumParameterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumParameterBuilder (bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion
	
	#region UserLogObjectTypeEnumSortBuilder
	
	/// <summary>
	/// Represents the SortBuilder class that is used to provide
	/// DynamicSql statements for sorting.
	/// </summary>
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumSortBuilder : SqlSortBuilder<UserLogObjectTypeEnumColumn>
	{
	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumSortBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumSortBuilder() : base() { }
	
		#endregion Constructors
	
	}
	
	#endregion
}
