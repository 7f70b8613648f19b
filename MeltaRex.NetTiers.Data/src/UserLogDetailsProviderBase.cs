using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserLogDetailsProviderBase"/> implementation.
	/// It exposes methods to retrieve EntityKeys.
	/// <br/>
	/// This class is marked as <c>abstract</c> because it has abstract members that are implemented in SqlUserLogDetailsProvider.
	/// </summary>
	public abstract class UserLogDetailsProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserLogDetails, MeltaRex.NetTiers.Entities.UserLogDetailsKey>
	{
		#region Get methods T - FK - I

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_logId">. Primary Key.</param>
		/// <remarks>
		/// Deleted based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns> 
		public bool Delete(int _logId)
		{
			return Delete(null, _logId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"></param>
		/// <remarks>
		/// Deleted based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns> 
		public abstract bool Delete(TransactionManager transactionManager, int _logId);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause. paged results
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows included in the WHERE clause criteria applied to this method.</param>
		/// <returns>Returns a typed collection of UserLogDetails objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserLogDetails GetByLogId(TransactionManager transactionManager, int _logId, int start, int pageLength, out int count);
    
		#endregion
		
		#region Helper Functions

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>
		/// Deleted based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns> 
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetailsKey key)
		{
			// A key-based delete goes through the id overload, so subclasses only implement the
			// abstract id version.
			return Delete(transactionManager, key.LogId);
		}

		/// <summary>
		/// 	Retrieves an Entity by using a Key containing the primary key values
		/// </summary>
		/// <param name="key"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method is used when navigating across relationships.</remarks>
		/// <returns>Returns an TList&lt;UserLogDetails&gt; class.</returns>
		public override MeltaRex.NetTiers.Entities.UserLogDetails Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetailsKey key, int start, int pageLength)
		{
			// Navigation across relationships is routed to the primary-key lookup.
			return GetByLogId(transactionManager, key.LogId, start, pageLength);
		}
		#endregion
		
		#region Non bulk versions of Get methods
		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="key">Key is "LogId"</param>
		public MeltaRex.NetTiers.Entities.UserLogDetails GetByLogId(int _logId)
		{
			// The count output is discarded. Passing start 0 and pageLength int.MaxValue reads
			// every matching row.
			int count = -1;
			return GetByLogId(null, _logId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="key">Key is "LogId"</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public MeltaRex.NetTiers.Entities.UserLogDetails GetByLogId(int _logId, int start, int pageLength)
		{
			int count =  -1;
			return GetByLogId(null, _logId, start, pageLength, out count);
		}

		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Key is "LogId"</param>
		public MeltaRex.NetTiers.Entities.UserLogDetails GetByLogId(TransactionManager transactionManager, int _logId)
		{
			int count = -1;
			return GetByLogId(transactionManager, _logId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Key is "LogId"</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public MeltaRex.NetTiers.Entities.UserLogDetails GetByLogId(TransactionManager transactionManager, int _logId, int start, int pageLength)
		{
			int count = -1;
			return GetByLogId(transactionManager, _logId, start, pageLength, out count);
			
		}		
		#endregion
		
		#region GetByLogId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause. paged results
		/// </summary>
		/// <param name="_logId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows included in the WHERE clause criteria applied to this method.</param>
		/// <returns>Returns a typed collection of UserLogDetails objects.</returns>
		public MeltaRex.NetTiers.Entities.UserLogDetails GetByLogId(int _logId, int start, int pageLength, out int count)
		{
			return GetByLogId(null, _logId, start, pageLength, out count);
		}
		
		#endregion
		#region Fill Collection
		
		/// <summary>
		/// Fill a TList&lt;UserLogDetails&gt; From a SafeDataReader.
		/// </summary>
		/// <param name="reader">SafeDataReader to read from.</param>
		/// <param name="rows">TList&lt;UserLogDetails&gt; to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public static TList<UserLogDetails> Fill(IDataReader reader, TList<UserLogDetails> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
				if (!reader.Read())
					return rows; // not enough rows, just return				

			// The start rows are skipped, then at most pageLength rows are read, so start=20 and
			// pageLength=10 returns rows 21 to 30 of the reader; a reader with too few rows ends
			// the page early with no error.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				// The key stays null when the entity factory is not used, so entities built with
				// new carry no tracking key.
				string key = null;
                
					#region Bind the 2 columns

					UserLogDetails entity = null;
					if (useEntityFactory)
					{
						// The tracking key is the type name, a bar, and the LogId from column 0,
						// for example "UserLogDetails|42". It must match the key that other code
						// builds for the same row, or the same row is loaded as two separate
						// objects.
						key = new System.Text.StringBuilder("UserLogDetails")
							.Append("|").Append((System.Int32)reader[0]).ToString();
						// With tracking enabled this can return an instance that is already in
						// memory instead of a new one, which is why the state check below decides
						// whether to overwrite it.
						entity = EntityManager.LocateOrCreate<UserLogDetails>(key.ToString(), "UserLogDetails", entityCreationFactoryType, enableEntityTracking);
					}
					else
					{
						entity = new UserLogDetails();
					}
					
					// Fields are bound when tracking is off, when the entity is newly created
					// (Added), or when the load policy allows it: PreserveChanges overwrites only
					// unchanged tracked entities, and DiscardChanges overwrites only tracked
					// entities that have pending changes. Any other tracked entity keeps its
					// in-memory values.
					if (!enableEntityTracking ||
						entity.EntityState == EntityState.Added ||
						(enableEntityTracking &&
							(
								(currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged) ||
								(currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged)
							)
						))
					{
						((IEntity)entity).SuppressEntityEvents = true;
						entity.LogId = (System.Int32)reader[0];
						// OriginalLogId is set equal to the loaded key. It records the key value
						// the row had when it was read.
						entity.OriginalLogId = entity.LogId;
						// A database NULL in Details becomes a null string. A direct cast of
						// DBNull would throw.
						entity.Details = (reader.IsDBNull(1)) ? null : (System.String)reader[1];
						entity.EntityTrackingKey = key;
						// AcceptChanges marks the freshly loaded values as the unchanged baseline,
						// so loading by itself is never treated as an edit.
						entity.AcceptChanges();
						((IEntity)entity).SuppressEntityEvents = false;
					}
						
					// The entity is added whether or not its fields were bound, so a tracked
					// entity kept by the load policy still appears in the page with its current
					// values.
					rows.Add(entity);

					#endregion
				
			}
			
         return rows;
		}
				
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="entity">The Entity to load into.</param>
        public static void RefreshEntity(IDataReader reader, UserLogDetails entity)
		{
			// An empty reader leaves the entity untouched and raises no error.
			if (!reader.Read()) return;
			
			entity.LogId = (System.Int32)reader[0];
			// This reads the same column as LogId, once by index and once by name, so the name
			// "LogId" must match the query's column name.
			entity.OriginalLogId = (System.Int32)reader["LogId"];
			entity.Details = (reader.IsDBNull(1)) ? null : (System.String)reader[1];
			entity.AcceptChanges();
		
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> object to read from.</param>
		/// <param name="entity">The Entity to load into.</param>
        public static void RefreshEntity(DataSet dataSet, UserLogDetails entity)
		{
			// Only the first row of the first table is used. An empty table throws instead of
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.LogId = (System.Int32)dataRow["LogId"];
			entity.OriginalLogId = (System.Int32)dataRow["LogId"];
			entity.Details = Convert.IsDBNull(dataRow["Details"]) ? null : (System.String)dataRow["Details"];
			
			entity.AcceptChanges();
		}
		#endregion

		#region DeepLoad
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the <see cref="IEntity"/> object based on the easy to use 
		/// <see cref="DeepLoadType"/> enumeration.
		/// For more advanced Deep Loading you can use the other overloaded methods that lets you 
		/// specify <see cref="Type"/> Filters <see cref="PropertyCollection"/> for another alternative approach.
		/// <br/>
		/// All entities (<c>Entity</c>) can provide overloaded implementations of this method in partial classes.
		/// You can modify the different <see cref="DeepLoad(TransactionManager,IEntity,bool,DeepLoadType,Type[])"/> overloads in order to customize 
		/// loading of child collections such as setting maximum rows to retrieve, filtering, ordering child associations, and so on.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <c>UserLogDetails</c> object to Deep load.</param>
		/// <param name="deep">Boolean. Will be passed in on each recursive call as 
		/// loading will continue through the child tables.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Include/Exclude object types.</param>
		/// <param name="childTypes"><see cref="Type"/> Array of Property types to Include/Exclude from deep loading.</param>
		/// <param name="innerList"><see cref="PropertyCollection"/> collection of child collections and their own child collections
		/// to Exclude from deep loading.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetails entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList) 
		{
			if(entity == null)
			{
				return; 
			}

			#region LogIdSource
			// The parent UserLog is fetched only when the deep-load rules allow it and the
			// property is not already set, so a parent that is already loaded is never replaced.
			if (CanDeepLoad(entity, "UserLog|LogIdSource", deepLoadType, innerList) && entity.LogIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.LogId;
				// The parent UserLog shares its key value with LogId. A tracked instance is reused
				// when one exists, which avoids a database round trip and a duplicate object.
				MeltaRex.NetTiers.Entities.UserLog tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserLog>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserLog), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.LogIdSource = tmpEntity;
				else    
					entity.LogIdSource = DataRepository.UserLogProvider.GetByLogId(transactionManager, entity.LogId);

				if( deep && entity.LogIdSource != null )
				{
					// SkipChildren is set only for the nested load of the parent and is cleared
					// afterwards, so the caller's session state is restored for the rest of this
					// load. An exception inside the nested load would leave it set.
					innerList.SkipChildren = true;
					
					DataRepository.UserLogProvider.DeepLoad(transactionManager, entity.LogIdSource, deep, deepLoadType, childTypes, innerList);
					
					innerList.SkipChildren = false;
				}
			}
			#endregion LogIdSource
			
			#region ListLoaded
			
			// call Fill List of DeepLoad
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// The dictionary is empty when the loop runs, so no child list is loaded here.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;

			#endregion	
		}

		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the UserLogDetails object with criteria based of a
		/// <see cref="DeepSaveType"/> object specifying which child types to Include or to Exclude.
		/// </summary>
		/// <remarks>
		/// Use this method to load the <c>UserLogDetails</c> object based on the easy to use 
		/// <see cref="DeepSaveType"/> enumeration.
		/// <br/>
		/// All entities (<c>Entity</c>) can provide overloaded implementations of this method in partial classes.
		/// You can modify the different <see cref="DeepSave(TransactionManager,IEntity,DeepSaveType,Type[])"/> overloads in order to customize 
		/// saving of child collections such as setting database commands timeout, filtering, validating before save, and so on.
		/// </remarks>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <c>UserLogDetails</c> object to Deep Save.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include/Exclude object types.</param>
		/// <param name="childTypes"><see cref="Type"/> Array of Property types to Include/Exclude from deep saving.</param>
		/// <param name="innerList"><see cref="PropertyCollection"/> collection of child collections and their own child collections
		/// to Exclude from deep saving.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogDetails entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			bool success = true;
			
			if(entity == null)
			{
				return false;
			}
			
			#region LogIdSource
			if (CanDeepSave(entity, "UserLog|LogIdSource", deepSaveType, innerList) && entity.LogIdSource != null)
			{
				// The parent is saved first so that its LogId, which may be assigned by the
				// database, can be copied into this record before the record itself is saved.
				DataRepository.UserLogProvider.Save(transactionManager, entity.LogIdSource);
				entity.LogId = entity.LogIdSource.LogId;
			}
			#endregion
			
			// A record that is not deleted is saved before its children, while a deleted one is
			// saved after them, so dependent rows go before the row they depend on is removed.
			if(!entity.IsDeleted)
				Save(transactionManager, entity); 
			
			// Deep Save ListLoaded
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			if(entity.IsDeleted)
				Save(transactionManager, entity); 
			
			deepHandles = null;
			
			// The result is always true once the entity is non-null; return values from Save are
			// not checked here.
			return success;
		}
		#endregion
		
	} // end class
	
	#region UserLogDetailsFilterBuilder
	
	/// <summary>
	/// Class that provides a simple way to build og parameterized filters
	/// for the SQL data access methods such as Find and Delete.
	/// </summary>	
	[CLSCompliant(true)]
	public class UserLogDetailsFilterBuilder : SqlFilterBuilder<UserLogDetailsColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsFilterBuilder class.
		/// </summary>
		public UserLogDetailsFilterBuilder() : base() { }						

		/// <summary>
		/// Initializes a new instance of the UserLogDetailsFilterBuilder class.
		/// </summary>
		public UserLogDetailsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }		

		/// <summary>
		/// Initializes a new instance of the UserLogDetailsFilterBuilder class.
		/// </summary>
		public UserLogDetailsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion UserLogDetailsFilterBuilder

	#region UserLogDetailsParameterBuilder
	
	/// <summary>
	/// Provides type safe access for the Find, Delete and custom methods.	
	/// </summary>	
	[CLSCompliant(true)]
	public class UserLogDetailsParameterBuilder : ParameterizedSqlFilterBuilder<UserLogDetailsColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsParameterBuilder class.
		/// </summary>
		public UserLogDetailsParameterBuilder() : base() { }						

		/// <summary>
		/// Initializes a new instance of the UserLogDetailsParameterBuilder class.
		/// </summary>
		public UserLogDetailsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }		

		/// <summary>
		/// Initializes a new instance of the UserLogDetailsParameterBuilder class.
		/// </summary>
		public UserLogDetailsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion UserLogDetailsParameterBuilder
	
	#region UserLogDetailsSortBuilder
	
	/// <summary>
	/// Class that provides a simple way to build a multi-column sort 
	/// for the SQL data access methods such as Find and Delete.
	/// </summary>	
	[CLSCompliant(true)]
	public class UserLogDetailsSortBuilder : SqlSortBuilder<UserLogDetailsColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsSqlSortBuilder class.
		/// </summary>
		public UserLogDetailsSortBuilder() : base() { }

		#endregion Constructors
	}
	
	#endregion UserLogDetailsSortBuilder
	
} // end namespace
