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
	/// This class is the base class for any <see cref="DocumentPropertyValueToolTipProviderBase"/> implementation.
	/// It exposes predefined set of functions to query and search for  <see cref="DocumentPropertyValueToolTip"/> object(s).
	///</summary>
	public abstract class DocumentPropertyValueToolTipProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip, MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTipKey>
	{		
		#region Abstract methods
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="IEntity.EntityState"/> to identify if the operation successed.
		/// </remarks>
		/// <param name="_propertyValueId">. Primary Key.</param>
		/// <returns>Returns succes status in the <see cref="IEntity.EntityState"/>.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _propertyValueId);
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__DocumentPropertyVal__7F2BE32F index.
		/// </summary>
		/// <param name="_propertyValueId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods
		///<summary>
		///  Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTipKey key)
		{
			return Delete(transactionManager, key.PropertyValueId);
		}
		
		
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="IEntity.EntityState"/> to identify if the operation successed.
		/// </remarks>
		/// <param name="_propertyValueId">. Primary Key.</param>
		/// <returns>Returns a flag indicating success.</returns>
		public bool Delete(int _propertyValueId)
		{
			// A null transaction manager means the call runs outside any caller transaction.
			return Delete(null, _propertyValueId);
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
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTipKey key, int start, int pageLength)
		{
			return GetByPropertyValueId(transactionManager, key.PropertyValueId, start, pageLength);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__DocumentPropertyVal__7F2BE32F index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(int _propertyValueId)
		{
			int count = -1;
			// Passing start 0 and a page length of int.MaxValue asks for every matching row. The
			// count is discarded.
			return GetByPropertyValueId(null,_propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__DocumentPropertyVal__7F2BE32F index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(int _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__DocumentPropertyVal__7F2BE32F index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId)
		{
			int count = -1;
			return GetByPropertyValueId(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__DocumentPropertyVal__7F2BE32F index.
		/// </summary>
		/// <remarks>This could returns null</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key PK__DocumentPropertyVal__7F2BE32F index.
		/// </summary>
		/// <param name="_propertyValueId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip GetByPropertyValueId(int _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}
		
		#endregion
				
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;DocumentPropertyValueToolTip&gt; From a DataReader, with support for Inheritance.
		/// </summary>
		/// <param name="reader">a SqlDataReader to load the objects from</param>
		/// <param name="rows">The Collection that need to be filled</param>
		/// <param name="start">The starting row index</param>
		/// <param name="pageLength">The maximun rows to retrieve</param>
		/// <returns></returns>
		public static TList<DocumentPropertyValueToolTip> Fill(IDataReader reader, TList<DocumentPropertyValueToolTip> rows, int start, int pageLength)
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
				
				DocumentPropertyValueToolTip c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the id, so id 42 gives
					// "DocumentPropertyValueToolTip|42". Two rows with the same id therefore
					// resolve to the same tracked instance.
					key = new System.Text.StringBuilder("DocumentPropertyValueToolTip")
					.Append("|").Append((System.Int32)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyValueToolTip>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyValueToolTip",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new DocumentPropertyValueToolTip();
				}
				
				// Columns are copied only for a new instance, when tracking is off, under
				// PreserveChanges when the tracked copy is Unchanged, or under DiscardChanges when
				// it has edits. In every other case the tracked object keeps its current state,
				// but it is still added to the results.
				if ((!enableEntityTracking || c.EntityState == EntityState.Added) || (enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges &&  c.EntityState == EntityState.Unchanged) || (enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					// Note: We must now set each property individually for Entity Tracking compatibility
					c.SuppressEntityEvents = true;
				
					c.PropertyValueId = (System.Int32)reader[0];
					// The original id is recorded so that a later change to the key can still find
					// the existing row.
					c.OriginalPropertyValueId = c.PropertyValueId;
					c.Tooltip = (System.String)reader[1];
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
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to load the data from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{
			// An empty reader leaves the entity untouched and does not report an error.
			if (!reader.Read()) return;
			
			entity.PropertyValueId = (System.Int32)reader[0];
			entity.OriginalPropertyValueId = (System.Int32)reader["Property_Value_ID"];
			// A DBNull tooltip would make this cast throw, so the column must not be null.
			entity.Tooltip = (System.String)reader[1];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to load the data from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity)
		{
			// This requires at least one table holding at least one row; otherwise the indexers
			// throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			entity.OriginalPropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			entity.Tooltip = (System.String)dataRow["Tooltip"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Level Deep based on <see cref="DeepLoadType"/>.<br/>
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object.</param>
		/// <param name="deep">Boolean. Recursive or Non-recursive method.</param>
		/// <param name="deepLoadType">Enumeration <see cref="DeepLoadType"/>. 
		/// Method used to load the entity and its underlying objects.
		/// See all options in the list of values above.</param>
		/// <param name="childTypes">System.Type[] containing the types to load.
		/// It can also contains the types of collections pointed by object properties.</param>
		/// <param name="innerList">Collection of all business objects that have a deep loading already executed on them.
		/// This is used to prevent multiple loading of an object.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
				
			#region PropertyValueIdSource	- Exactly 1 MeltaRex.NetTiers.Entities.DocumentPropertyValue
			if (CanDeepLoad(entity, "DocumentPropertyValue|PropertyValueIdSource", deepLoadType, innerList) 
				 && entity.PropertyValueIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropertyValueId;
				// The parent shares this row's id as its key, so an already tracked parent is
				// reused before the database is queried.
				MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
					entity.PropertyValueIdSource = tmpEntity;
				else
					entity.PropertyValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
					
				if (deep && entity.PropertyValueIdSource != null)
				{
					// Children are skipped while the parent loads, so the walk does not come back
					// down into other children. The flag is reset afterwards so later loads behave
					// normally.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.PropertyValueIdSource, deep, deepLoadType, childTypes, innerList);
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
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip object with criteria based of the child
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
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip"/> object.</param>
		/// <param name="deepSaveType">Type of DeepSave method to use.</param>
		/// <param name="childTypes">System.Type[] containing the types to save.
		/// It can also contains the types of collections pointed by object properties.</param>
		/// <param name="innerList">Collection of all business objects that have a deep loading already executed on them.
		/// This is used to prevent multiple loading of an object.</param>
		/// <returns>Success</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueToolTip entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
				
			#region PropertyValueIdSource
			// Save Source
			if (CanDeepSave(entity, "DocumentPropertyValue|PropertyValueIdSource", deepSaveType, innerList) 
				&& entity.PropertyValueIdSource != null)
			{
				// The parent is saved first so its id exists before this row is written. That id
				// is then copied in so the foreign key matches.
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.PropertyValueIdSource);
				entity.PropertyValueId = entity.PropertyValueIdSource.PropertyValueId;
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
