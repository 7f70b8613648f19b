#region Using Directives
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#region NetTiers
    using _NetTiersEntity = MeltaRex.NetTiers.Entities.UserGroupRecord;
    using _NetTiersKey = MeltaRex.NetTiers.Entities.UserGroupRecordKey;
#endregion

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="UserGroupRecordProviderBase"/> implementation. It exposes predefined extensions methods as well abstract methods to implement.
	/// </summary>
	#region Class Definition

	#endregion
	public abstract class UserGroupRecordProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserGroupRecord, MeltaRex.NetTiers.Entities.UserGroupRecordKey>
	{
		#region Delete Methods		
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupRecordKey key)
		{
			// A composite key is split into its two Int16 parts for the abstract Delete.
			return Delete(transactionManager, key.UserId, key.GroupId);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_userId">Key: UserID</param>
		/// <param name="_groupId">Key: GroupID</param>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _userId, System.Int16 _groupId);

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_userId">Key: UserID</param>
		/// <param name="_groupId">Key: GroupID</param>
		public bool Delete(System.Int16 _userId, System.Int16 _groupId)
		{
			// A null transaction manager is passed for calls made outside a transaction.
			return Delete(null, _userId, _groupId);
		}
		
		#endregion Delete Methods
	
		#region Find Methods

		#region Find By Data Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search criterias.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength, out int count);
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This functions doesn't use any paging. Returns all rows matching the search criterias.</remarks>
		/// <param name="_groupId"></param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByGroupId(System.Int16 _groupId) 
		{
			// The count value is discarded; 0 and int.MaxValue ask for every matching row.
			int count = -1;
			return GetByGroupId(_groupId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This methods use the default value for 'RowCount' and doesn't return a 'Total Count'.</remarks>
		/// <param name="transactionManager"></param>
		/// <param name="_groupId"></param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId) 
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, 0, int.MaxValue, out count);
		}
				
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This methods use the default value for 'Total Count'.</remarks>
		/// <param name="transactionManager"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength) 
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, start, pageLength, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This methods use the default value for 'Total Count'.</remarks>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByGroupId(System.Int16 _groupId, int start, int pageLength) 
		{
			int count = -1;
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
				
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search criterias.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByGroupId(System.Int16 _groupId, int start, int pageLength, out int count)
		{
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
		
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search criterias.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByUserId(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count);
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This functions doesn't use any paging. Returns all rows matching the search criterias.</remarks>
		/// <param name="_userId"></param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByUserId(System.Int16 _userId) 
		{
			int count = -1;
			return GetByUserId(_userId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This methods use the default value for 'RowCount' and doesn't return a 'Total Count'.</remarks>
		/// <param name="transactionManager"></param>
		/// <param name="_userId"></param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByUserId(TransactionManager transactionManager, System.Int16 _userId) 
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, 0, int.MaxValue, out count);
		}
				
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This methods use the default value for 'Total Count'.</remarks>
		/// <param name="transactionManager"></param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByUserId(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength) 
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, start, pageLength, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <remarks> This methods use the default value for 'Total Count'.</remarks>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByUserId(System.Int16 _userId, int start, int pageLength) 
		{
			int count = -1;
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
				
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search criterias.</param>
		/// <returns>Returns a typed collection of UserGroupRecord objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroupRecord> GetByUserId(System.Int16 _userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
		
		#endregion

		#region Get By Index Methods
		
		#region From PK_UserGroupInfo_1
				
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override UserGroupRecord Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupRecordKey key, int start, int pageLength)
		{
			// A primary key lookup goes through the index method for the same two columns.
			return GetByUserIdGroupId(transactionManager, key.UserId, key.GroupId, start, pageLength);
		}
				
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupRecord"/> class.</returns>
		public UserGroupRecord GetByUserIdGroupId(System.Int16 _userId, System.Int16 _groupId)
		{
			int count = -1;
			// The key is unique, so asking for all rows returns at most one entity.
			return GetByUserIdGroupId(null, _userId, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupRecord"/> class.</returns>
		public UserGroupRecord GetByUserIdGroupId(System.Int16 _userId, System.Int16 _groupId, int start, int pageLength)
		{
			int count =  -1;
			return GetByUserIdGroupId(null, _userId, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupRecord"/> class.</returns>
		public UserGroupRecord GetByUserIdGroupId(TransactionManager transactionManager, System.Int16 _userId, System.Int16 _groupId)
		{
			int count = -1;
			return GetByUserIdGroupId(transactionManager, _userId, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupRecord"/> class.</returns>
		public UserGroupRecord GetByUserIdGroupId(TransactionManager transactionManager, System.Int16 _userId, System.Int16 _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdGroupId(transactionManager, _userId, _groupId, start, pageLength, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query. When paging is enabled, count is the total number of rows that match the query filter parameters.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupRecord"/> class.</returns>
		public UserGroupRecord GetByUserIdGroupId(System.Int16 _userId, System.Int16 _groupId, int start, int pageLength, out int count)
		{
			return GetByUserIdGroupId(null, _userId, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the supplied parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query. When paging is enabled, count is the total number of rows that match the query filter parameters.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupRecord"/> class.</returns>
		public abstract UserGroupRecord GetByUserIdGroupId(TransactionManager transactionManager, System.Int16 _userId, System.Int16 _groupId, int start, int pageLength, out int count);

		#endregion
		
		#endregion

		#endregion Find Methods

        #region Helper Functions

        /// <summary>
        /// Fill a TList&lt;UserGroupRecord&gt; From a data reader.
        /// </summary>
        /// <param name="reader">IDataReader to fill data from.</param>
        /// <param name="rows">TList&lt;UserGroupRecord&gt; to fill data into.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        public static TList<UserGroupRecord> Fill(IDataReader reader, TList<UserGroupRecord> rows, int start, int pageLength)
        {
            // Provider settings are read once, so every row in this call is loaded under the same
            // factory, tracking and load policy.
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
            // With pageLength of int.MaxValue, as the overloads without paging pass, this reads
            // until the reader is empty.
            for (int i = 0; i < pageLength; i++)
            {
                if (!reader.Read()) 
                    break; // we are done
                	// The key stays null when the entity factory is off, so EntityTrackingKey is
                	// set to null below.
                	string key = null;
				UserGroupRecord c = null;
        	
				if (useEntityFactory)
				{
					// The tracking key joins the type name and both key columns with "|", for
					// example user 7 in group 3 gives "UserGroupRecord|7|3". It must match the key
					// other code builds for the same row, or a second instance is created instead
					// of the cached one being found.
					key = new System.Text.StringBuilder("UserGroupRecord")
					.Append("|").Append((System.Int16)reader[0])
					.Append("|").Append((System.Int16)reader[1]).ToString();
					c = EntityManager.LocateOrCreate<UserGroupRecord>(
						key.ToString(), // EntityTrackingKey
						"UserGroupRecord",	//Creational Type
						entityCreationFactoryType,	// Factory used to create entity
						enableEntityTracking); // Should use tracking
				}
				else
				{
					c = new UserGroupRecord();
				}
				
				// Without tracking every row is loaded. With tracking, a new (Added) entity is
				// always loaded; otherwise PreserveChanges reloads only Unchanged entities, so
				// local edits survive, while DiscardChanges reloads only entities that are not
				// Unchanged, overwriting their edits. An Unchanged entity under DiscardChanges
				// keeps its cached values.
				if(!enableEntityTracking || c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Events are suppressed while the columns are copied in, so the load does not
					// raise change notifications; they are turned back on after AcceptChanges
					// marks the entity as unchanged.
					c.SuppressEntityEvents = true;
					// Columns are read by position, so the query must return User_ID, Group_ID,
					// Date_Start, Date_End in that order.
					c.UserId = (System.Int16)reader[0];
					// The Original key values record the key as read, so a later update or delete
					// can find the row even if UserId or GroupId are changed in memory.
					c.OriginalUserId = c.UserId;
					c.GroupId = (System.Int16)reader[1];
					c.OriginalGroupId = c.GroupId;
					c.DateStart = (System.DateTime)reader[2];
					// Date_End may be NULL in the database and becomes a null DateTime?;
					// Date_Start is cast directly and throws if it is NULL.
					c.DateEnd = reader.IsDBNull(3) ? null : (System.Nullable<System.DateTime>)reader[3];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the condition above skipped loading it, so a
				// tracked entity can appear with cached values rather than the values in this row.
				rows.Add(c);
            }
            return rows;
        }

        #region RefreshEntity
        
			/// <summary>
			/// Refreshes the <see cref="UserGroupRecord"/> object.
			/// </summary>
			/// <param name="reader">IDataReader to load data from.</param>
			/// <param name="entity">Entity to refresh.</param>
			public static void RefreshEntity(IDataReader reader, UserGroupRecord entity)
        {
            // With no row available the entity is left as it was, and no error is raised.
            if (!reader.Read()) return;
            
            entity.UserId = (System.Int16)reader[0];
			// The current value is read by position and the original by column name; both must
			// refer to the same column.
			entity.OriginalUserId = (System.Int16)reader["User_ID"];
			entity.GroupId = (System.Int16)reader[1];
			entity.OriginalGroupId = (System.Int16)reader["Group_ID"];
			entity.DateStart = (System.DateTime)reader[2];
			entity.DateEnd = reader.IsDBNull(3) ? null : (System.Nullable<System.DateTime>)reader[3];
            
            entity.AcceptChanges();
        }
			
			
			/// <summary>
			/// Refreshes the <see cref="UserGroupRecord"/> object.
			/// </summary>
			/// <param name="dataSet">The Dataset to load the object from.</param>
			/// <param name="entity">The object to load with data.</param>
			public static void RefreshEntity(DataSet dataSet, UserGroupRecord entity)
        {
        	// Only the first row of the first table is used. An empty table throws instead of
        	// being ignored.
        	DataRow dataRow = dataSet.Tables[0].Rows[0];
        	
        	entity.UserId = (System.Int16)dataRow["User_ID"];
			entity.OriginalUserId = (System.Int16)dataRow["User_ID"];
			entity.GroupId = (System.Int16)dataRow["Group_ID"];
			entity.OriginalGroupId = (System.Int16)dataRow["Group_ID"];
			entity.DateStart = (System.DateTime)dataRow["Date_Start"];
			// Convert.IsDBNull handles a NULL Date_End, which would otherwise fail the cast to
			// DateTime?.
			entity.DateEnd = Convert.IsDBNull(dataRow["Date_End"]) ? null : (System.Nullable<System.DateTime>)dataRow["Date_End"];
			entity.AcceptChanges();
        }
        
        #endregion
        
        #endregion

        #region DeepLoad

        /// <summary>
        /// Deep Loads the <see cref="IUserGroupRecord"/> object and all of the objects <see cref="IUserGroupRecord"/> object that it references.
        /// </summary>
        /// <param name="transactionManager">The transaction manager.</param>
        /// <param name="entity">Entity to load.</param>
        /// <param name="deep">If true, deep loaded the foreign keys (1:1, 1:n, n:n) relations</param>
        /// <param name="deepLoadType">DeepLoad Type (Included or Excluded)</param>
		/// <param name="childTypes">
        /// Type of Child Objects to Include or Exclude from the Load Process
		/// </param>
        /// <param name="innerList">A Hashtable of Deep Loaded objects in the current Deep Load operation.</param>
        public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupRecord entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
        {
        	if(entity == null)
				return;
			#region GroupIdSource  - ManyToOne
			// A source is loaded only when CanDeepLoad allows it and none is set yet, so a value
			// that is already assigned is never replaced.
			if (CanDeepLoad(entity, "UserGroup|GroupIdSource", deepLoadType, innerList) && entity.GroupIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.GroupId;
				// The entity cache is checked first; the database is queried only when the entity
				// is not found there.
				MeltaRex.NetTiers.Entities.UserGroup tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserGroup>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserGroup), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.GroupIdSource = tmpEntity;
				else
					entity.GroupIdSource = DataRepository.UserGroupProvider.GetByGroupId(transactionManager, entity.GroupId);
				
				if (deep && entity.GroupIdSource != null)
				{
					// SkipChildren is set while the related entity is deep loaded and then
					// cleared, so this session flag stays the same for later steps.
					innerList.SkipChildren = true;
					DataRepository.UserGroupProvider.DeepLoad(transactionManager, entity.GroupIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region UserIdSource  - ManyToOne
			if (CanDeepLoad(entity, "UserInfo|UserIdSource", deepLoadType, innerList) && entity.UserIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserId;
				MeltaRex.NetTiers.Entities.UserInfo tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.UserIdSource = tmpEntity;
				else
					entity.UserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserId);
				
				if (deep && entity.UserIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//Fire all DataSource Events
			Dictionary<string, KeyValuePair<Delegate, object>> eventDelegates = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in eventDelegates.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			eventDelegates = null;
        }
        #endregion

		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.UserGroupRecord object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="IUserGroupRecord"/> instance</param>
		/// <param name="deepSaveType">Type of child property (<see cref="DeepSaveType.IncludeChildren"/> or <see cref="DeepSaveType.ExcludeChildren"/>) to Save.</param>
        /// <param name="childTypes">
        /// Type of Child Objects to Include or Exclude from the Save Process
		/// </param>
        /// <param name="innerList">A Hashtable of Deep Loaded objects in the current Deep Load operation.</param>
		/// <returns>Returns true if save succeeded.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupRecord entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			
			if (entity == null)
			{
				// A null entity counts as a failed save.
				return false;
			}
			
			#region GroupIdSource
			if (CanDeepSave(entity, "UserGroup|GroupIdSource", deepSaveType, innerList) && entity.GroupIdSource != null)
			{
				// Related entities are saved first and their key is copied back, so the record
				// points to the keys they were stored under, including keys newly assigned on
				// insert.
				DataRepository.UserGroupProvider.Save(transactionManager, entity.GroupIdSource);
				entity.GroupId = entity.GroupIdSource.GroupId;
			}
			#endregion 
			
			#region UserIdSource
			if (CanDeepSave(entity, "UserInfo|UserIdSource", deepSaveType, innerList) && entity.UserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdSource);
				entity.UserId = entity.UserIdSource.UserId;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not already saved in delete mode 
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			//Fire all DataSource Events
			Dictionary<string, KeyValuePair<Delegate, object>> eventDelegates = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in eventDelegates.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			eventDelegates = null;
			
			// True is returned whenever the entity is not null; the results of the Save calls are
			// not checked.
			return true;
		}
		
 		#endregion
		 	
	}//End of class
	
	#region UserGroupRecordFilterBuilder

	/// <summary>
	/// Represents a "UserGroupRecord"	table
	///	holded by a SQL compliant datasource. 
	/// Allow you to build filter and sort for your SQL query. 
	///</summary>
	[CLSCompliant(true)] 
	public class UserGroupRecordFilterBuilder : SqlFilterBuilder<UserGroupRecordColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>UserGroupRecordFilterBuilder</c> class.
		/// </summary>
		public UserGroupRecordFilterBuilder() : base()	{ }

		/// <summary>
		/// Initializes a new instance of the <c>UserGroupRecordFilterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		public UserGroupRecordFilterBuilder(bool ignoreCase) : base(ignoreCase)	{ }

		/// <summary>
		/// Initializes a new instance of the <c>UserGroupRecordFilterBuilder</c> class.
		/// </summary>		
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		/// <param name="useAnd">This parameter specify how to combine the comparaisons. (false=OR, true=AND)</param>
		public UserGroupRecordFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)	{ }
		#endregion Constructors
	}//End of class

	#endregion UserGroupRecordFilterBuilder

	#region UserGroupRecordParameterBuilder
	
	/// <summary>
	/// Represents a "UserGroupRecord"	table
	///	holded by a SQL compliant datasource. 
	/// Allow you to build parameter collection for your SQL query.
	/// Use a <see cref="SqlFilterParameter"/> object to build your parameters. 
	///</summary>
	[CLSCompliant(true)]
	public class UserGroupRecordParameterBuilder : ParameterizedSqlFilterBuilder<UserGroupRecordColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>UserGroupRecordParameterBuilder</c> class.
		/// </summary>
		public UserGroupRecordParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <c>UserGroupRecordParameterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		public UserGroupRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the <c>UserGroupRecordParameterBuilder</c> class.
		/// </summary>		
		/// <param name="ignoreCase">This parameter specify if filters values must be case sensitive or not.</param>
		/// <param name="useAnd">This parameter specify how to combine the comparaisons. (false=OR, true=AND)</param>
		public UserGroupRecordParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}//End of class

	#endregion UserGroupRecordParameterBuilder

	#region UserGroupRecordSortBuilder
	
	/// <summary>
	/// Represents a "UserGroupRecord"	table
	///	holded by a SQL compliant datasource. 
	/// Allow you to build a strongly typed 
	/// "ORDER BY" SQL clause.
	///</summary>
	[CLSCompliant(true)]
	public class UserGroupRecordSortBuilder : SqlSortBuilder<UserGroupRecordColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>UserGroupRecordSqlSortBuilder</c> class.
		/// </summary>
		public UserGroupRecordSortBuilder() : base() { }

		#endregion Constructors

	}//End of class

	#endregion UserGroupRecordSortBuilder
} // end namespace
