#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Xml;
using System.Xml.XPath;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="UserLogDetailsXmlProviderBase"/> implementation.
	/// It exposes methods commonly seen in data source access classes.
	/// </summary>
	public abstract class UserLogDetailsXmlProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserLogDetailsXml, MeltaRex.NetTiers.Entities.UserLogDetailsXmlKey>
	{
		#region Abstract Methods	
		/// <summary>	
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _logId);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.UserLogDetailsXml class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(TransactionManager transactionManager, System.Int32 _logId, int start, int pageLength, out int count);
		
		#endregion "Abstract Methods"
		
		/// <summary> 
		/// 	Deletes a row from the DataSource. 
		/// </summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="key">The unique identifier of the row to delete.</param> 
		/// <returns>Returns true if operation is successful.</returns> 
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetailsXmlKey key)
		{		
			// Unwraps the composite key to its single LogId column.
			return Delete(transactionManager, key.LogId);
		}
		
		/// <summary> 
		/// 	Deletes a row from the DataSource.
		/// </summary>
		 /// <param name="_logId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 _logId)
		{
			// Passes no TransactionManager.
			return Delete(null, _logId);
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the specified key.
		/// </summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="key">The unique identifier of the row to retrieve.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.UserLogDetailsXml Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetailsXmlKey key, int start, int pageLength)
		{
			return GetByLogId(transactionManager, key.LogId, start, pageLength);
		}
							
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_logId"> Primary Key.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.UserLogDetailsXml class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(System.Int32 _logId)
		{
			int count = -1;
			// pageLength int.MaxValue reads every matching row. The row count is thrown away.
			return GetByLogId(null,_logId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_logId"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.UserLogDetailsXml class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(System.Int32 _logId, int start, int pageLength)
		{
			int count = -1;
			return GetByLogId(null, _logId, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"> Primary Key.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.UserLogDetailsXml class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(TransactionManager transactionManager, System.Int32 _logId)
		{
			int count = -1;
			return GetByLogId(transactionManager,_logId, 0, int.MaxValue,out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.UserLogDetailsXml class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(TransactionManager transactionManager, System.Int32 _logId, int start, int pageLength)
		{
			int count = -1;
			return GetByLogId(transactionManager, _logId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_logId"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.UserLogDetailsXml class.</returns>
		public MeltaRex.NetTiers.Entities.UserLogDetailsXml GetByLogId(System.Int32 _logId, int start, int pageLength, out int count)
		{
			return GetByLogId(null, _logId, start, pageLength, out count);
		}
				
		#region DataSet Methods		
				
		/// <summary>  
		/// 	Refreshes the <see cref="T:MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> object using the supplied <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> instance containing the data to transfer to entity.</param>
		/// <param name="entity">A <see cref="T:MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{
			// Only the first row of the first table is used. An empty result throws here rather
			// than returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			//restore the key values in case the _entity has been modified
			((UserLogDetailsXmlBase) entity).LogId = (System.Int32) dataRow["LogId"];
			((UserLogDetailsXmlBase) entity).OriginalLogId = (System.Int32) dataRow["LogId"];
			((UserLogDetailsXmlBase) entity).Xml = Convert.IsDBNull(dataRow["XML"]) ? null : (System.String)dataRow["XML"];
			
			// The refreshed entity is accepted, so it no longer counts as modified.
			entity.AcceptChanges();
		}
		#endregion
		
		/// <summary> 
		/// Fill a TList&lt;UserLogDetailsXml&gt; From a pre populated DataReader.
		/// This function expects the reader object to match the column names of the database missing the underscore
		/// </summary> 
		/// <param name="reader">Datareader which is pre populated and ready to use for filling this method.</param>
		/// <param name="rows">The collection where we are filling all the item in.</param>
		/// <param name="start">Start result.</param>
		/// <param name="pageLength">How many rows do we want returned.</param>
		public static TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.UserLogDetailsXml> rows, int start, int pageLength)
		{
			// Provider settings are read once, so every row in this call follows the same factory,
			// tracking and load-policy choices.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				if ( !reader.Read() )
					return rows;	// not enough rows, just return
			}
			// Reads at most pageLength rows. Callers pass int.MaxValue to mean every remaining
			// row.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break;		// we are done
				string key = null;
				MeltaRex.NetTiers.Entities.UserLogDetailsXml c = null;
				if ( useEntityFactory )
				{
					// The column enum is 1-based and reader ordinals are 0-based, hence "- 1". The
					// tracking key is the type name, a pipe and the id, for example
					// "UserLogDetailsXml|42".
					key = new System.Text.StringBuilder("UserLogDetailsXml")
					.Append("|")
					.Append((System.Int32)reader[((int)UserLogDetailsXmlColumn.LogId - 1)]).ToString();
					// This may return an instance that is already tracked, so the state check
					// below decides whether its values are overwritten.
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.UserLogDetailsXml>(
					key.ToString(), // EntityTrackingKey
					"UserLogDetailsXml",	//Creational Type
					entityCreationFactoryType,	//Factory used to create entity
					enableEntityTracking	// Track this entity?
					);
				
				}
				else 
				{
					// Without the factory, key stays null, so the entity's EntityTrackingKey is
					// set to null.
					c = new MeltaRex.NetTiers.Entities.UserLogDetailsXml();
				}
				// Row values are copied when tracking is off or the entity is newly Added. Under
				// PreserveChanges only Unchanged entities are overwritten, which keeps local
				// edits. Under DiscardChanges only entities that are not Unchanged are
				// overwritten. Otherwise the tracked instance is added to rows as it is.
				if (!enableEntityTracking ||
				(enableEntityTracking && c.EntityState == EntityState.Added) ||
				(enableEntityTracking &&
				( 
				(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
				|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
				)))
				{
					// Events are suppressed while fields are assigned and turned back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					c.LogId = (System.Int32)reader[((int)UserLogDetailsXmlColumn.LogId - 1)];
					// OriginalLogId is set to the loaded key so that a later change to LogId can
					// still be matched to the stored row.
					c.OriginalLogId = (System.Int32)reader[((int)UserLogDetailsXmlColumn.LogId - 1)];
					c.Xml = (reader.IsDBNull(((int)UserLogDetailsXmlColumn.Xml - 1)))?null:(System.String)reader[((int)UserLogDetailsXmlColumn.Xml - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges leaves the freshly loaded entity in the Unchanged state.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Entities are added whether or not their values were refreshed.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> object.
		/// </summary>
		/// <param name="reader">IDataReader to load from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserLogDetailsXml"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.UserLogDetailsXml entity)
		{
			// If there is no row, the entity is left untouched and no error is raised.
			if ( !reader.Read() )
				return;
			
			entity.LogId = (System.Int32)reader[((int)UserLogDetailsXmlColumn.LogId - 1)];
			entity.OriginalLogId = (System.Int32)reader["LogId"];
			entity.Xml = (reader.IsDBNull(((int)UserLogDetailsXmlColumn.Xml - 1)))?null:(System.String)reader[((int)UserLogDetailsXmlColumn.Xml - 1)];
			entity.AcceptChanges();
		}
		#region Deep Load Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child _entity associated with this object with filters or for more than just this current level.
		/// If you just need to load the first level of child _entity, then the load all methods would make more sense.
        /// </remarks>
		/// <param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="UserLogDetailsXml"/> object for which to retrieve the child entities.</param>
		/// <param name="deep">
		///	Boolean. True to recursively include nested levels. 
		///	A value of true will populate the immediate child entities, plus the next level of child entities.
		/// You must specify true, even if you are using deep loading along two paths (such as deepLoadType = DeepLoadType.IncludeChildren, Type[] {typeof(Employee), typeof(Order)})
		///	</param>
		/// <param name="deepLoadType">
		///	DeepLoadType enum.
		///	You can customize the load behaviour further by specifying an explicit load type (include/exclude), and the collection of child types to take into 
		///	consideration when filtering on include/exclude.
		///	See comments on <see cref="DeepLoadType"/> to see what child types should be passed on to DeepLoad() for each enum value.
		/// </param>
		/// <param name='childTypes'>
		///	Type[].
		///	An array of Type objects used in conjunction with the second parameter. The types defined in this array represent the child types to include or exclude when deep loading.
		///	You can deep load a single child property (such as Customer) or a higher level collection (such as Orders)
		///	See comments on <see cref="DeepLoadType"/> to see what child types should be passed on to DeepLoad() for each enum value.
		///	</param>
		/// <param name='childPropertyNames'>
		///	A list of child property names within the Entity to specifically include or exclude when doing a property load. Examples would include:
		///	- EmployeeId
		/// - Customer
		/// - OrderCollection
		///	<seealso cref="T:MeltaRex.NetTiers.Entities.UserLogDetailsXmlColumn"/>
		///	</param>
		/// <remarks>
		/// See above in the regions for more information about the DeepLoad method.
		///	</remarks>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetailsXml entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			
			#region UserLogIdSource
			// This runs only when the relation is allowed for this session and LogIdSource is not
			// already set, so an existing reference is never replaced.
			if (CanDeepLoad(entity, "UserLog|LogIdSource", deepLoadType, innerList) && entity.LogIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.LogId;
				// The tracked cache is checked first, keyed by LogId, before going to the
				// database.
				UserLog tmpEntity = EntityManager.LocateEntity<UserLog>(EntityLocator.ConstructKeyFromPkItems(typeof(UserLog), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
					entity.LogIdSource = tmpEntity;
				else
					entity.LogIdSource = DataRepository.UserLogProvider.GetByLogId(transactionManager, entity.LogId);
				
				if (deep && entity.LogIdSource != null)
				{
					// SkipChildren stays true only during the nested load and is reset afterwards,
					// so this entity's own relations are unaffected.
					innerList.SkipChildren = true;
					DataRepository.UserLogProvider.DeepLoad(transactionManager, entity.LogIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion LogIdSource
			
			//Relationship Loop
			Dictionary<string, KeyValuePair<Delegate, object>> delegateList = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// delegateList is created empty, so this loop runs nothing.
			foreach ( KeyValuePair<Delegate, object> pair in delegateList.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			delegateList = null;
		}
		#endregion Deep Load

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save( <see cref="IEntity"/>) Methods that take IEntity as parameter
		/// Only work on strongly typed entity objects that inherit IEntity interface
		/// e.g Employee Entity inherit IEntity interface, so this method will work on Employee Entity 
		/// but EmployeeProperty can not be used with this method as it does not 
		/// inherit IEntity interface instead it uses IEntityId interface
        ///	<seealso cref="IEntity"/>
        ///	<seealso cref="IEntityId"/>
		/// </summary>
		/// <param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="IEntity"/> object for which to save the child entities.</param>
		/// <param name="deepSaveType">
		///	DeepSaveType enum.
		/// You can customize the save behaviour further by specifying an explicit save type (include/exclude), and the collection of child types to take into 
		///	consideration when filtering on include/exclude.
		///	See comments on <see cref="DeepSaveType"/> to see what child types should be passed on to DeepSave() for each enum value.
		/// </param>
		/// <param name='childTypes'>
		///	Type[].
		///	An array of Type objects used in conjunction with the second parameter. The types defined in this array represent the child types to include or exclude when deep loading.
		///	You can deep save a single child property (such as Customer), or a higher level collection (such as Orders)
		/// You cannot include children of child types that are read-only, you must instead create a call to DataRepository.Provider.DeepSave for those types.
		///	See comments on <see cref="DeepSaveType"/> to see what child types should be passed on to DeepSave() for each enum value.
		///	</param>
		/// <remarks>
		/// See above in the regions for more information about the DeepLoad method.
		///	</remarks>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetailsXml entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
			
			
			#region UserLogIdSource
			// The parent UserLog is saved first so that its LogId, which may be new, can be copied
			// onto this row before this row is saved.
			if (CanDeepSave(entity, "UserLog|LogIdSource", deepSaveType, innerList) && entity.LogIdSource != null)
			{
				DataRepository.UserLogProvider.Save(transactionManager, entity.LogIdSource);
				entity.LogId = entity.LogIdSource.LogId;
			}
			#endregion LogIdSource
			
			// A row that is not deleted is saved before the relationship loop. A deleted row is
			// saved only after it.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			//Relationship Loop
			Dictionary<string, KeyValuePair<Delegate, object>> delegateList = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach ( KeyValuePair<Delegate, object> pair in delegateList.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			delegateList = null;
			return true;
		}
		#endregion DeepSave Methods
	}
}
