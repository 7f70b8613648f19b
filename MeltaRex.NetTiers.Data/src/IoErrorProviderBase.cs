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
	/// This class is the base class for any <see cref="IoErrorProviderBase"/> implementation.
	/// It exposes methods to retrieve EntityKeys.
	/// <br/>
	/// This class is marked as <c>abstract</c> because it has abstract members that are implemented in SqlIoErrorProvider.
	/// </summary>
	public abstract class IoErrorProviderBase : IoErrorProviderBaseCore
	{
	} // end class

	///<summary>
	/// This class is the base class for any <see cref="IoErrorProviderBase"/> implementation.
	/// It exposes methods to retrieve EntityKeys.
	/// <br/>
	/// This class is marked as <c>abstract</c> because it has abstract members that are implemented in SqlIoErrorProvider.
	/// </summary>
	public abstract class IoErrorProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.IoError, MeltaRex.NetTiers.Entities.IoErrorKey>
	{
		#region Get methods Table 'IoError' : Primary Key = [Error_ID]

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_errorId">. Primary Key.</param>
		/// <remarks>
		/// Deleted based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns> 
		public bool Delete(System.Int32 _errorId)
		{
			return Delete(null, _errorId);
		}		
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_errorId"></param>
		/// <remarks>
		/// Deleted based on primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns> 
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _errorId);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause. paged results
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_errorId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows included in the WHERE clause criteria applied to this method.</param>
		/// <returns>Returns a typed collection of IoError objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.IoError GetByErrorId(TransactionManager transactionManager, System.Int32 _errorId, int start, int pageLength, out int count);
    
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
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.IoErrorKey key)
		{
			// Deleting by key goes through the abstract id overload, which the SQL provider
			// implements.
			return Delete(transactionManager, key.ErrorId);
		}

		/// <summary>
		/// 	Retrieves an Entity by using a Key containing the primary key values
		/// </summary>
		/// <param name="key"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method is used when navigating across relationships.</remarks>
		/// <returns>Returns an TList&lt;IoError&gt; class.</returns>
		public override MeltaRex.NetTiers.Entities.IoError Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.IoErrorKey key, int start, int pageLength)
		{
			// Key-based retrieval for relationship navigation goes through the primary-key lookup.
			return GetByErrorId(transactionManager, key.ErrorId, start, pageLength);
		}
		#endregion
		
		#region Non bulk versions of Get methods
		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="key">Key is "ErrorId"</param>
		public MeltaRex.NetTiers.Entities.IoError GetByErrorId(System.Int32 _errorId)
		{
			int count = -1;
			// Reads all matching rows from the start and discards the count.
			return GetByErrorId(null, _errorId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="key">Key is "ErrorId"</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public MeltaRex.NetTiers.Entities.IoError GetByErrorId(System.Int32 _errorId, int start, int pageLength)
		{
			int count =  -1;
			return GetByErrorId(null, _errorId, start, pageLength, out count);
		}

		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Key is "ErrorId"</param>
		public MeltaRex.NetTiers.Entities.IoError GetByErrorId(TransactionManager transactionManager, System.Int32 _errorId)
		{
			int count = -1;
			return GetByErrorId(transactionManager, _errorId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// <para> Gets rows from the datasource based on the WHERE clause. Non paged results</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Key is "ErrorId"</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public MeltaRex.NetTiers.Entities.IoError GetByErrorId(TransactionManager transactionManager, System.Int32 _errorId, int start, int pageLength)
		{
			int count = -1;
			return GetByErrorId(transactionManager, _errorId, start, pageLength, out count);
			
		}		
		#endregion
		
		#region GetByErrorId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause. paged results
		/// </summary>
		/// <param name="_errorId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows included in the WHERE clause criteria applied to this method.</param>
		/// <returns>Returns a typed collection of IoError objects.</returns>
		public MeltaRex.NetTiers.Entities.IoError GetByErrorId(System.Int32 _errorId, int start, int pageLength, out int count)
		{
			return GetByErrorId(null, _errorId, start, pageLength, out count);
		}
		
		#endregion
		#region Fill Collection
		
		/// <summary>
		/// Fill a TList&lt;IoError&gt; From a SafeDataReader.
		/// </summary>
		/// <param name="reader">SafeDataReader to read from.</param>
		/// <param name="rows">TList&lt;IoError&gt; to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public static TList<IoError> Fill(IDataReader reader, TList<IoError> rows, int start, int pageLength)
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

			for (int i = 0; i < pageLength; i++)
			{
				// A reader that runs out of rows before pageLength is reached ends the page early.
				// For example, start=0 and pageLength=50 over 7 rows returns 7 entities.
				if (!reader.Read())
					break; // we are done
				
				string key = null;
                
					#region Bind the 3 columns

					IoError entity = null;
					if (useEntityFactory)
					{
						// The tracking key uses ErrorId from column 2, not column 0, because the
						// columns arrive in the order time, details, id. For example, "IoError|7".
						// Changing the select order breaks both the key and the casts.
						key = new System.Text.StringBuilder("IoError")
							.Append("|").Append((System.Int32)reader[2]).ToString();
						// With tracking enabled an already tracked IoError can be returned, and
						// whether its fields are overwritten depends on the check that follows.
						entity = EntityManager.LocateOrCreate<IoError>(key.ToString(), "IoError", entityCreationFactoryType, enableEntityTracking);
					}
					else
					{
						entity = new IoError();
					}
					
					// Rebinding follows the same load-policy rule as the other providers: always
					// when tracking is off or the entity is new, otherwise only as PreserveChanges
					// or DiscardChanges allows.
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
						// Every column is cast directly with no NULL check, so a NULL in any of
						// the three columns throws InvalidCastException.
						entity.ErrorTime = (System.DateTime)reader[0];
						entity.ErrorDetails = (System.String)reader[1];
						entity.ErrorId = (System.Int32)reader[2];
						entity.EntityTrackingKey = key;
						// AcceptChanges makes the loaded values the unchanged baseline before
						// events are switched back on.
						entity.AcceptChanges();
						((IEntity)entity).SuppressEntityEvents = false;
					}
						
					// A tracked entity that was not rebound still goes into the page with its
					// in-memory values.
					rows.Add(entity);

					#endregion
				
			}
			
         return rows;
		}
				
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.IoError"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="entity">The Entity to load into.</param>
        public static void RefreshEntity(IDataReader reader, IoError entity)
		{
			// With no row to read, the entity is left as it was.
			if (!reader.Read()) return;
			
			// Reader access is positional in the same order that Fill uses: time, details, id.
			entity.ErrorTime = (System.DateTime)reader[0];
			entity.ErrorDetails = (System.String)reader[1];
			entity.ErrorId = (System.Int32)reader[2];
			entity.AcceptChanges();
		
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.IoError"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> object to read from.</param>
		/// <param name="entity">The Entity to load into.</param>
        public static void RefreshEntity(DataSet dataSet, IoError entity)
		{
			// Only the first row of the first table is read, and an empty result throws. Column
			// names here use the database spellings such as "Error_ID", not the property names.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ErrorTime = (System.DateTime)dataRow["Error_Time"];
			entity.ErrorDetails = (System.String)dataRow["Error_Details"];
			entity.ErrorId = (System.Int32)dataRow["Error_ID"];
			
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
		/// <param name="entity">The <c>IoError</c> object to Deep load.</param>
		/// <param name="deep">Boolean. Will be passed in on each recursive call as 
		/// loading will continue through the child tables.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Include/Exclude object types.</param>
		/// <param name="childTypes"><see cref="Type"/> Array of Property types to Include/Exclude from deep loading.</param>
		/// <param name="innerList"><see cref="PropertyCollection"/> collection of child collections and their own child collections
		/// to Exclude from deep loading.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.IoError entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList) 
		{
			if(entity == null)
			{
				return; 
			}

			#region ListLoaded
			
			// call Fill List of DeepLoad
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// The handle dictionary is always empty here, so IoError deep load does nothing beyond
			// the null check.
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
		/// Deep Save the entire object graph of the IoError object with criteria based of a
		/// <see cref="DeepSaveType"/> object specifying which child types to Include or to Exclude.
		/// </summary>
		/// <remarks>
		/// Use this method to load the <c>IoError</c> object based on the easy to use 
		/// <see cref="DeepSaveType"/> enumeration.
		/// <br/>
		/// All entities (<c>Entity</c>) can provide overloaded implementations of this method in partial classes.
		/// You can modify the different <see cref="DeepSave(TransactionManager,IEntity,DeepSaveType,Type[])"/> overloads in order to customize 
		/// saving of child collections such as setting database commands timeout, filtering, validating before save, and so on.
		/// </remarks>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <c>IoError</c> object to Deep Save.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include/Exclude object types.</param>
		/// <param name="childTypes"><see cref="Type"/> Array of Property types to Include/Exclude from deep saving.</param>
		/// <param name="innerList"><see cref="PropertyCollection"/> collection of child collections and their own child collections
		/// to Exclude from deep saving.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.IoError entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			bool success = true;
			
			if(entity == null)
			{
				return false;
			}
			
			// A live record is saved before its child handles run, and a deleted one only after
			// them, so children are handled before their parent row is removed.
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
			
			// This returns true whenever the entity is non-null, regardless of what Save did.
			return success;
		}
		#endregion
	} // end class
	
	#region IoErrorFilterBuilder
	
	/// <summary>
	/// Class that provides a simple way to build og parameterized filters
	/// for the SQL data access methods such as Find and Delete.
	/// </summary>	
	[CLSCompliant(true)]
	public class IoErrorFilterBuilder : SqlFilterBuilder<IoErrorColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the IoErrorFilterBuilder class.
		/// </summary>
		public IoErrorFilterBuilder() : base() { }						

		/// <summary>
		/// Initializes a new instance of the IoErrorFilterBuilder class.
		/// </summary>
		public IoErrorFilterBuilder(bool ignoreCase) : base(ignoreCase) { }		

		/// <summary>
		/// Initializes a new instance of the IoErrorFilterBuilder class.
		/// </summary>
		public IoErrorFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion IoErrorFilterBuilder

	#region IoErrorParameterBuilder
	
	/// <summary>
	/// Provides type safe access for the Find, Delete and custom methods.	
	/// </summary>	
	[CLSCompliant(true)]
	public class IoErrorParameterBuilder : ParameterizedSqlFilterBuilder<IoErrorColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the IoErrorParameterBuilder class.
		/// </summary>
		public IoErrorParameterBuilder() : base() { }						

		/// <summary>
		/// Initializes a new instance of the IoErrorParameterBuilder class.
		/// </summary>
		public IoErrorParameterBuilder(bool ignoreCase) : base(ignoreCase) { }		

		/// <summary>
		/// Initializes a new instance of the IoErrorParameterBuilder class.
		/// </summary>
		public IoErrorParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion IoErrorParameterBuilder
	
	#region IoErrorSortBuilder
	
	/// <summary>
	/// Class that provides a simple way to build a multi-column sort 
	/// for the SQL data access methods such as Find and Delete.
	/// </summary>	
	[CLSCompliant(true)]
	public class IoErrorSortBuilder : SqlSortBuilder<IoErrorColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the IoErrorSqlSortBuilder class.
		/// </summary>
		public IoErrorSortBuilder() : base() { }

		#endregion Constructors
	}
	
	#endregion IoErrorSortBuilder
	
} // end namespace
