#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	///This class is the base class for any <see cref="SystemInformationProviderBase"/> implementation.
	///</summary>
	
	public abstract class SystemInformationProviderBase : SystemInformationProviderBaseCore
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationProviderBase"/> class.
		/// </summary>
		protected SystemInformationProviderBase() : base() {}
		#endregion
	} // end class - SystemInformationProviderBase
	
	///<summary>
	///This class is the base class for any <see cref="SystemInformationProviderBaseCore"/> implementation.
	///</summary>
	public abstract class SystemInformationProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.SystemInformation, MeltaRex.NetTiers.Entities.SystemInformationKey>
	{	
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationProviderBaseCore"/> class.
		/// </summary>
		protected SystemInformationProviderBaseCore() : base() {}
		#endregion
		

		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.String _informationKey);
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SystemInformationKey key)
		{
			// Forwards to the string-key overload, which the concrete provider implements.
			return Delete(transactionManager, key.InformationKey);
		} 
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.String _informationKey)
		{
			// A null transaction manager runs the delete outside any caller transaction.
			return Delete(null, _informationKey);
		}
		
		#endregion Delete Methods
			
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get By Index Functions
		
		#endregion	
		
		#region Get Paged Methods
		
		
		#endregion
		
		#region Get By Foriegn Key Functions
		#endregion
		
		#region Get By Primary Key Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.SystemInformation Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SystemInformationKey key, int start, int pageLength)
		{
			// start and pageLength are passed straight through to the key lookup.
			return GetByInformationKey(transactionManager, key.InformationKey, start, pageLength);
		}		
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(System.String _informationKey)
		{
			// The -1 only satisfies the out parameter. The callee overwrites it, and the result is
			// discarded.
			int count = -1;
			// Start 0 with int.MaxValue reads every returned row.
			return GetByInformationKey(null,_informationKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(System.String _informationKey, int start, int pageLength)
		{
			int count = -1;
			return GetByInformationKey(null, _informationKey, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(TransactionManager transactionManager, System.String _informationKey)
		{
			int count = -1;
			return GetByInformationKey(transactionManager, _informationKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method executes with the default count of -1 and does not return the count of the total number of records which would be affected.</remarks>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(TransactionManager transactionManager, System.String _informationKey, int start, int pageLength)
		{
			int count = -1;
			return GetByInformationKey(transactionManager, _informationKey, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(System.String _informationKey, int start, int pageLength, out int count)
		{
			return GetByInformationKey(null, _informationKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) defined in the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_informationKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class on success, returns null otherwise.</returns>
		public abstract MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(TransactionManager transactionManager, System.String _informationKey, int start, int pageLength, out int count);

		#endregion

		#region Helper Functions
		
		#region Fill
		
		/// <summary>
		/// Fills a <see cref="TList{SystemInformation}"/> With the Entity fetched from the data source.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList{SystemInformation}"/> with the Entity fetched from the data source.</returns>
		public static TList<SystemInformation> Fill(IDataReader reader, TList<SystemInformation> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
            LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are skipped. Running out during the skip returns the list with
				// no rows added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added after the skip.
			for (int i = 0; i < pageLength; i++) 
			{
				if (!reader.Read())
					break; // we are done
					
				// The key stays null when the entity factory is off.
				string key = null;
				
				MeltaRex.NetTiers.Entities.SystemInformation c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("SystemInformation")
					.Append("|").Append((System.String)reader[((int)SystemInformationColumn.InformationKey - 1)]).ToString();
					// With tracking on, an instance that already exists for this key may be
					// returned, which is why the state check follows.
					c = EntityManager.LocateOrCreate<SystemInformation>(
					key.ToString(), // EntityTrackingKey
					"SystemInformation",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?					
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.SystemInformation();
				}
				
				// The same rule applies here: fields are overwritten only when tracking is off,
				// the entity is Added, PreserveChanges meets an Unchanged entity, or
				// DiscardChanges meets a changed one. Otherwise the tracked instance is returned
				// with its values as they were.
				if (!enableEntityTracking || (enableEntityTracking && c.EntityState == EntityState.Added) || (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				{
					// Events are suppressed while the columns are copied in, so loading is not
					// raised as a change.
					c.SuppressEntityEvents = true;
					// The key is a string, and a NULL in this column makes the cast throw rather
					// than produce null. As in the other provider, the enum value minus one gives
					// the zero-based ordinal.
					c.InformationKey = (System.String)reader[((int)SystemInformationColumn.InformationKey - 1)];
					// The original key is kept separately so that renaming InformationKey can
					// still target the stored row.
					c.OriginalInformationKey = c.InformationKey;
					// A NULL value becomes a null string rather than DBNull.
					c.InformationValue = (reader.IsDBNull(((int)SystemInformationColumn.InformationValue - 1)))?null:(System.String)reader[((int)SystemInformationColumn.InformationValue - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges sets the loaded values as the baseline, so the entity is
					// Unchanged.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}

				rows.Add(c);
			}
			return rows;
		}
		
		#endregion Fill
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object using a <see cref="System.Data.IDataReader"/> object.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(IDataReader reader, SystemInformation entity)
		{
			// An empty reader leaves the entity untouched.
			if (!reader.Read())
				return;
			
			entity.InformationKey = (System.String)reader[((int)SystemInformationColumn.InformationKey - 1)];
			// The original key is read by the column name "Information_Key", while the current key
			// is read by ordinal. Both must be the same column.
			entity.OriginalInformationKey = (System.String)reader["Information_Key"];
			entity.InformationValue = (reader.IsDBNull(((int)SystemInformationColumn.InformationValue - 1)))?null:(System.String)reader[((int)SystemInformationColumn.InformationValue - 1)];
			entity.AcceptChanges();
		}
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object using a <see cref="System.Data.DataSet"/> object.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> object to read from.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, SystemInformation entity)
		{			
			// Only row 0 of table 0 is used. An empty table makes the indexing throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.InformationKey = (System.String)dataRow["Information_Key"];
			entity.OriginalInformationKey = (System.String)dataRow["Information_Key"];
			// A NULL value becomes a null string.
			entity.InformationValue = (System.Convert.IsDBNull(dataRow["Information_Value"]))?null:(System.String)dataRow["Information_Value"];
			entity.AcceptChanges();
		}
		#endregion
		
		#endregion
		
		#region DeepLoad
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child <see cref="IEntityId"/> type property collections for this <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object to load.</param>
		/// <param name="deep">Boolean flag used to determine how deep to load nested property collections.
		/// The <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object's first-level property collections will always be loaded. Set the <paramref name="deep"/> argument to <c>true</c> to deep load nested collections one-level deep.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method used to load the collection.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Entities types to Include or Exclude from Load, used along with <see cref="DeepLoadType"/>.
		/// </param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SystemInformation entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored.
			if(entity == null)
				return;
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// Load the collected child entities.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion
		
		#region DeepSave
		
		/// <summary>
		/// Deep Save the entire object graph of the SystemInformation object with criteria based of the child 
		/// collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object. </param>
		/// <param name="entity">The <see cref="SystemInformation"/> object to save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method used to save the object.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/>(s) Array Include or Exclude from collection, specified by <see cref="DeepSaveType"/>.
		/// </param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		/// Note: 
		/// <list type="bullet">
		/// <item>In Full Deep Save, the Provider is responsible for setting the Primary Key in the Parent table while it is inserting the Child entity.</item>
		/// </list> 
		/// </remarks>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SystemInformation entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing, and false is returned.
			if(entity == null)
				return false;
			
				// A live entity is saved first. An entity marked deleted is saved only after the
				// children, at the end.
				if (!entity.IsDeleted)
					this.Save(transactionManager, entity);
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// Save the collected child entities.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			deepHandles = null;
			
			// True is returned for any non-null entity. Failures surface as exceptions from Save.
			return true;
		}
		#endregion
	} // end class
	
	#region SystemInformationFilterBuilder
	
	///<summary>
	///An instance of this class is used to generate Filter Conditions at execution time, and when passing parameters to avoid SQL Injection.
	///</summary>
	[System.CLSCompliant(true)]
	public class SystemInformationFilterBuilder : SqlFilterBuilder<SystemInformationColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationFilterBuilder"/> class.
		/// </summary>
		public SystemInformationFilterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		public SystemInformationFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		/// <param name="useAnd"><c>True</c> to use AND; <c>false</c> to use OR.</param>
		public SystemInformationFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
		#endregion Constructors

	}
	
	#endregion SystemInformationFilterBuilder
	
	#region SystemInformationParameterBuilder
	
	///<summary>
	///An instance of this class is used to generate Parameterized Filter Conditions at execution time.
	///</summary>
	[System.CLSCompliant(true)]
	public class SystemInformationParameterBuilder : ParameterizedSqlFilterBuilder<SystemInformationColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationParameterBuilder"/> class.
		/// </summary>
		public SystemInformationParameterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		public SystemInformationParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		/// <param name="useAnd"><c>True</c> to use AND; <c>false</c> to use OR.</param>
		public SystemInformationParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }

		#endregion Constructors
	}
	#endregion SystemInformationParameterBuilder
	
	#region SystemInformationSortBuilder
	
	///<summary>
	///An instance of this class is used to generate SQL Order By Conditions at execution time.
	///</summary>
	[System.CLSCompliant(true)]
	public class SystemInformationSortBuilder : SqlSortBuilder<SystemInformationColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="SystemInformationSortBuilder"/> class.
		/// </summary>
		public SystemInformationSortBuilder() : base() {}
		
		#endregion Constructors
	}
	#endregion SystemInformationSortBuilder
} // end namespace
