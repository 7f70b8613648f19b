using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserGroupProfileProviderBase"/> implementation.
	/// It exposes predefined set of functions to query and search for  <see cref="UserGroupProfile"/> object(s).
	///</summary>
	public abstract class UserGroupProfileProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserGroupProfile, MeltaRex.NetTiers.Entities.UserGroupProfileKey>
	{		
		#region Abstract methods
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="IEntity.EntityState"/> to identify if the operation successed.
		/// </remarks>
		/// <param name="_groupId">. Primary Key.</param>
		/// <returns>Returns succes status in the <see cref="IEntity.EntityState"/>.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _groupId);
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__USER_GRO__61853A844CA06362 index.
		/// </summary>
		/// <param name="_groupId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserGroupProfile GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods
		///<summary>
		///  Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupProfileKey key)
		{
			return Delete(transactionManager, key.GroupId);
		}
		
		
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="IEntity.EntityState"/> to identify if the operation successed.
		/// </remarks>
		/// <param name="_groupId">. Primary Key.</param>
		/// <returns>Returns a flag indicating success.</returns>
		public bool Delete(System.Int16 _groupId)
		{
			// A null transaction manager means the call runs outside any caller transaction.
			return Delete(null, _groupId);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		///<summary>
		///  Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to retrieve.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.UserGroupProfile Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupProfileKey key, int start, int pageLength)
		{
			return GetByGroupId(transactionManager, key.GroupId, start, pageLength);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__USER_GRO__61853A844CA06362 index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserGroupProfile GetByGroupId(System.Int16 _groupId)
		{
			int count = -1;
			// Passing start 0 and a page length of int.MaxValue asks for every matching row. The
			// count is discarded.
			return GetByGroupId(null,_groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__USER_GRO__61853A844CA06362 index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserGroupProfile GetByGroupId(System.Int16 _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__USER_GRO__61853A844CA06362 index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserGroupProfile GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId)
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__USER_GRO__61853A844CA06362 index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserGroupProfile GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__USER_GRO__61853A844CA06362 index.
		/// </summary>
		/// <param name="_groupId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserGroupProfile GetByGroupId(System.Int16 _groupId, int start, int pageLength, out int count)
		{
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
		
		#endregion
				
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;UserGroupProfile&gt; From a DataReader, with support for Inheritance.
		/// </summary>
		/// <param name="reader">a SqlDataReader to load the objects from</param>
		/// <param name="rows">The Collection that need to be filled</param>
		/// <param name="start">The starting row index</param>
		/// <param name="pageLength">The maximun rows to retrieve</param>
		/// <returns></returns>
		public static TList<UserGroupProfile> Fill(IDataReader reader, TList<UserGroupProfile> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping happens on the client, so with start 20 the first twenty rows are read
				// and thrown away. If there are fewer rows than that, the list comes back
				// unchanged.
				if (!reader.Read()) return rows; // not enough rows, just return
			}
			// Rows are appended to the caller's list, so pageLength 10 adds at most ten. The loop
			// stops early when the reader runs out.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break; // we are done
				string key = null;
				
				UserGroupProfile c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the id, so group 7 gives
					// "UserGroupProfile|7". The cast requires column 0 to come back as a 16-bit
					// integer.
					key = new System.Text.StringBuilder("UserGroupProfile")
					.Append("|").Append((System.Int16)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<UserGroupProfile>(
					key.ToString(), // EntityTrackingKey
					"UserGroupProfile",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new UserGroupProfile();
				}
				
				// Columns are copied only for a new instance, when tracking is off, under
				// PreserveChanges when the tracked copy is Unchanged, or under DiscardChanges when
				// it has edits. In every other case the tracked object keeps its current state,
				// but it is still added to the results.
				if ((!enableEntityTracking || c.EntityState == EntityState.Added) || (enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges &&  c.EntityState == EntityState.Unchanged) || (enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					// Note: We must now set each property individually for Entity Tracking compatibility
					c.SuppressEntityEvents = true;
				
					c.GroupId = (System.Int16)reader[0];
					// The original id is recorded so that a later change to the key can still find
					// the existing row.
					c.OriginalGroupId = c.GroupId;
					c.GroupProfileXmlText = (System.String)reader[1];
					// The config file column is nullable, so DBNull becomes a null array instead
					// of failing the cast.
					c.GroupUiConfigFile = reader.IsDBNull(2) ? null : (System.Byte[])reader[2];
					// The key stays null when the entity factory is off, so that entity is not
					// given a tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly read values as the unchanged baseline.
					// Without it every loaded row would look modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			} // while
			
			// return the collection
			return rows;
		}
				
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to load the data from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.UserGroupProfile entity)
		{
			// An empty reader leaves the entity untouched and does not report an error.
			if (!reader.Read()) return;
			
			entity.GroupId = (System.Int16)reader[0];
			entity.OriginalGroupId = (System.Int16)reader["Group_ID"];
			// A DBNull profile text would make this cast throw, so the column must not be null.
			entity.GroupProfileXmlText = (System.String)reader[1];
			entity.GroupUiConfigFile = reader.IsDBNull(2) ? null : (System.Byte[])reader[2];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to load the data from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.UserGroupProfile entity)
		{
			// This requires at least one table holding at least one row; otherwise the indexers
			// throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.GroupId = (System.Int16)dataRow["Group_ID"];
			entity.OriginalGroupId = (System.Int16)dataRow["Group_ID"];
			entity.GroupProfileXmlText = (System.String)dataRow["Group_Profile_XML_Text"];
			// The config file column is nullable, so DBNull becomes a null array instead of
			// failing the cast.
			entity.GroupUiConfigFile = Convert.IsDBNull(dataRow["Group_UI_Config_File"]) ? null : (System.Byte[])dataRow["Group_UI_Config_File"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Level Deep based on <see cref="DeepLoadType"/>.<br/>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> object.</param>
		/// <param name="deep">Boolean. Recursive or Non-recursive method.</param>
		/// <param name="deepLoadType">Enumeration <see cref="DeepLoadType"/>. 
		/// Method used to load the entity and its underlying objects.
		/// See all options in the list of values above.</param>
		/// <param name="childTypes">System.Type[] containing the types to load.
		/// It can also contains the types of collections pointed by object properties.</param>
		/// <param name="innerList">Collection of all business objects that have a deep loading already executed on them.
		/// This is used to prevent multiple loading of an object.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupProfile entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
				
			#region GroupIdSource	- Exactly 1 MeltaRex.NetTiers.Entities.UserGroup
			if (CanDeepLoad(entity, "UserGroup|GroupIdSource", deepLoadType, innerList) 
				 && entity.GroupIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.GroupId;
				// The parent shares this row's id as its key, so an already tracked parent is
				// reused before the database is queried.
				MeltaRex.NetTiers.Entities.UserGroup tmpEntity = EntityManager.LocateEntity<UserGroup>(EntityLocator.ConstructKeyFromPkItems(typeof(UserGroup), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
					entity.GroupIdSource = tmpEntity;
				else
					entity.GroupIdSource = DataRepository.UserGroupProvider.GetByGroupId(transactionManager, entity.GroupId);
					
				if (deep && entity.GroupIdSource != null)
				{
					// Children are skipped while the parent loads, so the walk does not come back
					// down into other children. The flag is reset afterwards so later loads behave
					// normally.
					innerList.SkipChildren = true;
					DataRepository.UserGroupProvider.DeepLoad(transactionManager, entity.GroupIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}		
			#endregion

			// delegates of deferred child loads, run once the local children are loaded
			Dictionary<string, KeyValuePair<Delegate, object>> pendingLoads = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pendingLoad in pendingLoads.Values)
			{
				pendingLoad.Key.DynamicInvoke((object[])pendingLoad.Value);
			}
			pendingLoads = null;
		}
		
		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.UserGroupProfile object with criteria based of the child
		/// property collections only N Level Deep based on DeepSaveType.<br/>
		/// Includes all Master/Lookup associations.
		/// </summary>
		/// <remarks>
		/// 	Deep Save ensures the entire object graph gets persisted (Insert/Update) to the datasource correctly
		/// 	by maintaining the foreign key constraints between the objects. Deep Save inserts/updates all the parent
		/// 	objects first following the tree to its leaf node, then walking back up the tree inserting/updating all
		/// 	the child objects until the entire object tree has been committed.
		/// </remarks>		
		/// <param name="transactionManager"><see cref="TransactionManager"/> Object.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> object.</param>
		/// <param name="deepSaveType">Type of DeepSave method to use.</param>
		/// <param name="childTypes">System.Type[] containing the types to save.
		/// It can also contains the types of collections pointed by object properties.</param>
		/// <param name="innerList">Collection of all business objects that have a deep loading already executed on them.
		/// This is used to prevent multiple loading of an object.</param>
		/// <returns>Success</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupProfile entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
				
			#region GroupIdSource
			// Save Source
			if (CanDeepSave(entity, "UserGroup|GroupIdSource", deepSaveType, innerList) 
				&& entity.GroupIdSource != null)
			{
				// The parent is saved first so its id exists before this row is written. That id
				// is then copied in so the foreign key matches.
				DataRepository.UserGroupProvider.Save(transactionManager, entity.GroupIdSource);
				entity.GroupId = entity.GroupIdSource.GroupId;
			}			
			#endregion 
			
			#region Save Root Entity via Insert/Update Methods
			
			// Save Root Entity through Provider
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			#endregion 
			
			// delegates of deferred child saves
			Dictionary<string, KeyValuePair<Delegate, object>> pendingSaves = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pendingSave in pendingSaves.Values)
			{
				pendingSave.Key.DynamicInvoke((object[])pendingSave.Value);
			}
			
			#region Save Root Entity through Provider, if not already saved
			// A deleted root is saved only after the deferred child saves have run, so dependent
			// rows are dealt with before this one is removed.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			#endregion
			
			pendingSaves = null;
			// True is returned whenever the entity is not null. It does not report whether the
			// individual saves succeeded.
			return true;
		}
		#endregion
	} // end class
} // end namespace
