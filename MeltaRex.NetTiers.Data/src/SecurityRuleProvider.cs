#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="SecurityRuleProviderBase"/> implementation.
	/// It exposes methods to  Select, Insert, Update and Delete data,
	/// along with the SPs used by each method.
	/// It is the only provider to exchange data.
	///</summary>
    /// <remarks>Note that this class is abstract.</remarks>
	public abstract class SecurityRuleProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.SecurityRule, MeltaRex.NetTiers.Entities.SecurityRuleKey>
	{				
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityRuleKey key)
		{
			// This delegates to the overload that takes the Id alone, so key must not be null.
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>0 if the delete failed... 1 if the record was deleted.</returns>
		public bool Delete(long _id)
		{
			// Passing a null transaction manager lets the concrete provider run the delete outside
			// any caller transaction.
			return Delete(null, _id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>0 if the delete failed... 1 if the record was deleted.</returns>
		public abstract bool Delete(TransactionManager transactionManager, long _id);

		#endregion
	
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the INDEX: 'PK_SECURITY_RULE' Primary Key.
		/// </summary>	
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.SecurityRule Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityRuleKey key, int start, int pageLength)
		{
			// This forwards to GetById. Paging arguments are passed through even though a
			// primary-key lookup matches at most one row.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// These GetById overloads all funnel into the abstract overload, filling in a null
		/// transaction manager, start 0 and pageLength int.MaxValue where the caller omits them.
		/// </summary>
		public MeltaRex.NetTiers.Entities.SecurityRule GetById(long _id)
		{
			int count = -1;
			// Starting at 0 with int.MaxValue rows means no paging limit. The count output is
			// thrown away.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		public MeltaRex.NetTiers.Entities.SecurityRule GetById(long _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		public MeltaRex.NetTiers.Entities.SecurityRule GetById(TransactionManager transactionManager, long _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		public MeltaRex.NetTiers.Entities.SecurityRule GetById(TransactionManager transactionManager, long _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// The caller receives count from the abstract overload, which runs without a transaction
		/// manager.
		/// </summary>
		public MeltaRex.NetTiers.Entities.SecurityRule GetById(long _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the INDEX: 'PK_SECURITY_RULE' Primary Key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.SecurityRule GetById(TransactionManager transactionManager, long _id, int start, int pageLength, out int count);
						
		#endregion
	
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;SecurityRule&gt; From a pre-filled <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> pre-filled with data from the 'SECURITY_RULE' table.</param>
		/// <param name="rows">The collection where to stored the fetched rows.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Fill a TList&lt;SecurityRule&gt; From a pre-filled <see cref="IDataReader"/> using the the Column Alias of the Stored Procedure.</remarks>
		public static TList<SecurityRule> Fill(IDataReader reader, TList<SecurityRule> rows, int start, int pageLength)
		{
			// Provider settings are read once up front, so every row in this call uses the same
			// factory, tracking and load-policy choices.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
			// move to the specified starting record
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
			}
				
			// At most pageLength rows are read, and the loop stops early when the reader is
			// exhausted. A pageLength of zero or less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
				
		     	string key = null;
				SecurityRule entity = null;
				
				if (useEntityFactory)
				{
					// The tracking key has the form "SecurityRule|<Id>", so Id 42 gives
					// "SecurityRule|42". Two rows with the same Id resolve to the same tracked
					// instance, and rows can then hold that one object twice.
					key = new System.Text.StringBuilder("SecurityRule")
					.Append("|").Append((System.Int64)reader[(int)SecurityRuleColumn.Id - 1])
					.ToString();
					entity = EntityManager.LocateOrCreate<SecurityRule>(
					key.ToString(), // EntityTrackingKey
					"SecurityRule",	//Creational Type
					entityCreationFactoryType, //Factory used to create entity
					enableEntityTracking);  // Track this entity?				
				}
				else
				{
					  entity = new SecurityRule();
				}
				
				// A row is written into the entity only when tracking is off, when the entity was
				// newly added to the tracker, or when the load policy permits overwriting it.
				// PreserveChanges overwrites only Unchanged entities, so local edits survive.
				// DiscardChanges overwrites only entities that are not Unchanged, so pending edits
				// are replaced by stored values. An entity that is skipped is still added to rows,
				// carrying its current in-memory values.
				if (!enableEntityTracking ||
					(enableEntityTracking && entity.EntityState == EntityState.Added) ||
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged) ||
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged)
				   )
				{
					// set the SuppressEntityEvents to true to prevent entity events from firing
					entity.SuppressEntityEvents = true;
					
					// SecurityRuleColumn values are 1-based while reader ordinals are 0-based,
					// which is why every lookup subtracts 1. The select list must return columns
					// in enum order, because the values are read by position and not by name.
					entity.Id = (System.Int64)reader[(int)SecurityRuleColumn.Id - 1];
					entity.BitAccessMask = (reader.IsDBNull((int)SecurityRuleColumn.BitAccessMask - 1))?null:(System.Int32?)reader[(int)SecurityRuleColumn.BitAccessMask - 1];
					// Id and EntityType are cast without a DBNull check, so a NULL in either
					// column throws InvalidCastException. The other columns map NULL to a null
					// nullable value.
					entity.EntityType = (System.Byte)reader[(int)SecurityRuleColumn.EntityType - 1];
					entity.HasAccess = (reader.IsDBNull((int)SecurityRuleColumn.HasAccess - 1))?null:(System.Boolean?)reader[(int)SecurityRuleColumn.HasAccess - 1];
					entity.PriorityOrder = (reader.IsDBNull((int)SecurityRuleColumn.PriorityOrder - 1))?null:(System.Byte?)reader[(int)SecurityRuleColumn.PriorityOrder - 1];
					entity.ObjectType = (reader.IsDBNull((int)SecurityRuleColumn.ObjectType - 1))?null:(System.Byte?)reader[(int)SecurityRuleColumn.ObjectType - 1];
					entity.Active = (reader.IsDBNull((int)SecurityRuleColumn.Active - 1))?null:(System.Boolean?)reader[(int)SecurityRuleColumn.Active - 1];
					entity.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// a later Save does not treat them as edits.
					entity.AcceptChanges();		
					// reset the SuppressEntityEvents to false
					entity.SuppressEntityEvents = false;
				}
				rows.Add(entity);
			} 
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="SecurityRule"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="SecurityRule"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, SecurityRule entity)
		{
			// Only the next row is used. If the reader has none, the entity is left as it was and
			// AcceptChanges is not called.
			if (!reader.Read())
				return;

			entity.Id = (System.Int64)reader[(int)SecurityRuleColumn.Id - 1];
			entity.BitAccessMask = (reader.IsDBNull((int)SecurityRuleColumn.BitAccessMask - 1))?null:(System.Int32?)reader[(int)SecurityRuleColumn.BitAccessMask - 1];
			entity.EntityType = (System.Byte)reader[(int)SecurityRuleColumn.EntityType - 1];
			entity.HasAccess = (reader.IsDBNull((int)SecurityRuleColumn.HasAccess - 1))?null:(System.Boolean?)reader[(int)SecurityRuleColumn.HasAccess - 1];
			entity.PriorityOrder = (reader.IsDBNull((int)SecurityRuleColumn.PriorityOrder - 1))?null:(System.Byte?)reader[(int)SecurityRuleColumn.PriorityOrder - 1];
			entity.ObjectType = (reader.IsDBNull((int)SecurityRuleColumn.ObjectType - 1))?null:(System.Byte?)reader[(int)SecurityRuleColumn.ObjectType - 1];
			entity.Active = (reader.IsDBNull((int)SecurityRuleColumn.Active - 1))?null:(System.Boolean?)reader[(int)SecurityRuleColumn.Active - 1];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="SecurityRule"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="SecurityRule"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, SecurityRule entity)
		{
			// Only the first row of the first table is used. An empty DataSet throws, because
			// Tables[0] or Rows[0] does not exist. Columns are found by name here, unlike the
			// reader overload, which goes by position.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int64)dataRow["ID"];
			entity.BitAccessMask = Convert.IsDBNull(dataRow["Bit_Access_Mask"]) ? null : (System.Int32?)dataRow["Bit_Access_Mask"];
			entity.EntityType = (System.Byte)dataRow["Entity_Type"];
			entity.HasAccess = Convert.IsDBNull(dataRow["Has_Access"]) ? null : (System.Boolean?)dataRow["Has_Access"];
			entity.PriorityOrder = Convert.IsDBNull(dataRow["Priority_Order"]) ? null : (System.Byte?)dataRow["Priority_Order"];
			entity.ObjectType = Convert.IsDBNull(dataRow["Object_Type"]) ? null : (System.Byte?)dataRow["Object_Type"];
			entity.Active = Convert.IsDBNull(dataRow["Active"]) ? null : (System.Boolean?)dataRow["Active"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the <see cref="IEntity"/> object based off the 
		/// child relationtionships using the enumerations to only populate the
		/// types of children collections for the object you want.
		/// <para>
		/// Deep loading enables you to retrieve an object and it's child 
		/// objects with one method call where as lazy loading enables you 
		/// to retrieve the child objects as they are accessed on the object.
		/// </para>
		/// </remarks>			
		/// <param name="entity"><see cref="SecurityRule"/> instance to load.</param>		
		/// <param name="deep">Whether we should deep save child objects or not.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Exclude or Include child objects.</param>
		/// <param name="childTypes"><see cref="SecurityRule"/> Array of Types that are child objects that we want to exclude while deep loading.</param> 
		/// <param name="innerList">A collection of child types for easy access.</param> 
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityRule entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored silently, with no exception.
			if (entity == null)
				return;
			
			#region Deep Load By Type 
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// The dictionary is always empty here, so no child collections are loaded and the loop
			// never runs.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Make deep call using DynamicInvoke
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			#endregion
			
			return;
		}
		
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> All immediate children using the <see cref="DeepSaveType"/> Criteria.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the <see cref="IEntity"/> object based off the 
		/// child relationtionships using the enumerations to only Save the types of children.
		/// <para>
		/// Deep Saving enables you to save all immediate children with a root 
		/// object with one method call where as lazy loading enables you 
		/// to retrieve the child objects as they are accessed on the object
		/// and has to save them one at a time.
		/// </para>
		/// </remarks>			
		/// <param name="entity"><see cref="SecurityRule"/> instance to save.</param>		
		/// <param name="deepSaveType">Whether we should deep save child objects or not.</param>
		/// <param name="childTypes"><see cref="SecurityRule"/> Array of Types that are child objects that we want to exclude while deep saving.</param> 
		/// <param name="innerList">A collection of child types for easy access.</param> 	
		/// <returns>true if all immediate children successfully deep saved; false otherwise.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityRule entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false, and nothing is saved.
			if (entity == null)
				return false;
			
			#region Save Root Entity through Provider, if not already saved in delete mode
			
			// A deleted entity is saved only after the child handlers run, so children are removed
			// before their parent. A live entity is saved first, so children can refer to it.
			if(!entity.IsDeleted)
				Save(transactionManager, entity);
			
			#endregion 
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// No handlers are registered, so this loop never runs and DeepSave reduces to a single
			// Save of the root.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Make deep call using DynamicInvoke
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			#region Save Root Entity through Provider, if in delete mode, DeepSave's first need to save leaf, then parent.
			
			if(entity.IsDeleted)
				Save(transactionManager, entity);
			
			#endregion
			deepHandles = null;
			// This returns true whenever the entity is not null, because any failure inside Save
			// propagates as an exception and is not reported through the return value.
			return true;
		}
		#endregion
	} // end class
	
	#region SecurityRuleFilterBuilder
	
	/// <summary>
	/// Class that is used to contruct filters to be passed into DataRepository methods.
	/// </summary>
	[CLSCompliant(true)]
	public class SecurityRuleFilterBuilder : SqlFilterBuilder<SecurityRuleColumn>
	{
		#region Constructors
		
		/// <summary>  
		/// Initializes a new instance of the SecurityRuleFilterBuilder class.
		/// </summary>
		public SecurityRuleFilterBuilder() : base() { }
		
		/// <summary>  
		/// Initializes a new instance of the SecurityRuleFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public SecurityRuleFilterBuilder(bool ignoreCase) : base(ignoreCase) {  }
		
		/// <summary>
		/// Initializes a new instance of the SecurityRuleFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public SecurityRuleFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	#endregion


	
	#region SecurityRuleParameterBuilder
	
	/// <summary>
	/// Class that is used to contruct parameters to be passed into DataRepository methods.
	/// </summary>
	[CLSCompliant(true)]
	public class SecurityRuleParameterBuilder : ParameterizedSqlFilterBuilder<SecurityRuleColumn>
	{
		#region Constructors
		
		/// <summary>  
		/// Initializes a new instance of the SecurityRuleParameterBuilder class.
		/// </summary>
		public SecurityRuleParameterBuilder() : base() { }
		
		/// <summary>  
		/// Initializes a new instance of the SecurityRuleParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public SecurityRuleParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the SecurityRuleParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public SecurityRuleParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
	
	#region SecurityRuleSortBuilder
	
	/// <summary>
	/// Utility class used to construct sort parameters to be passed into the standard DataRepository methods.
	/// </summary>
	[CLSCompliant(true)]
	public class SecurityRuleSortBuilder : SqlSortBuilder<SecurityRuleColumn>
	{
		#region Constructors
		/// <summary>  
		/// Initializes a new instance of the SecurityRuleSortBuilder class.
		/// </summary>
		public SecurityRuleSortBuilder() : base() { }
		#endregion
	}
	#endregion
}
