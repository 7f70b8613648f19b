using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;


using System.Text;


using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="SecurityAccessObjectTypeProviderBase"/> implementation.
	/// </summary>
	public abstract class SecurityAccessObjectTypeProviderBase : SecurityAccessObjectTypeProviderBaseCore
	{		
	} // end class

	#region SecurityAccessObjectTypeProviderBaseCore
	
	///<summary>
	/// This class is the base class for any <see cref="SecurityAccessObjectTypeProviderBase"/> implementation.
	/// </summary>
	public abstract class SecurityAccessObjectTypeProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.SecurityAccessObjectType, MeltaRex.NetTiers.Entities.SecurityAccessObjectTypeKey>
	{		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityAccessObjectTypeKey key)
		{
			// The composite key carries only ObjectTypeId, so deleting by key is the same as
			// deleting by that single byte value.
			return Delete(transactionManager, key.ObjectTypeId);
		}
		
		/// <summary>
		/// 	Deletes rows from the DataSource corresponding the parameters.
		/// </summary>
		/// <param name="_objectTypeId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public bool Delete(System.Byte _objectTypeId)
		{
			// A null transaction manager is passed on, so whether this delete joins a transaction
			// is decided by the abstract overload's implementation.
			return Delete(null, _objectTypeId);
		}
		
		/// <summary>
		/// 	Deletes rows from the DataSource corresponding the parameters.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeId">. Primary Key.</param>
		public abstract bool Delete(TransactionManager transactionManager, System.Byte _objectTypeId);
		
		#endregion

		#region Get By Entity Keys Methods
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.SecurityAccessObjectType Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityAccessObjectTypeKey key, int start, int pageLength)
		{
			// Paging arguments pass straight through; count is discarded because this override
			// returns a single entity.
			return GetByObjectTypeId(transactionManager, key.ObjectTypeId, start, pageLength);
		}
		
		#endregion

		#region Get By Index Functions

		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="_objectTypeId">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.SecurityAccessObjectType GetByObjectTypeId(System.Byte _objectTypeId)
		{
			// count starts at -1 only because an out argument needs a variable; the callee sets
			// the real value.
			int count = -1;
			// Start 0 with int.MaxValue as page length means no paging limit: every matching row
			// may be read.
			return GetByObjectTypeId(null,_objectTypeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="_objectTypeId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.SecurityAccessObjectType GetByObjectTypeId(System.Byte _objectTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeId(null, _objectTypeId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeId">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.SecurityAccessObjectType GetByObjectTypeId(TransactionManager transactionManager, System.Byte _objectTypeId)
		{
			int count = -1;
			return GetByObjectTypeId(transactionManager, _objectTypeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.SecurityAccessObjectType GetByObjectTypeId(TransactionManager transactionManager, System.Byte _objectTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeId(transactionManager, _objectTypeId, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="_objectTypeId">. Primary Key.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.SecurityAccessObjectType GetByObjectTypeId(System.Byte _objectTypeId, int start, int pageLength, out int count) 
		{
			return GetByObjectTypeId(null, _objectTypeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="_objectTypeId">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.SecurityAccessObjectType GetByObjectTypeId(TransactionManager transactionManager, System.Byte _objectTypeId, int start, int pageLength, out int count);

		#endregion Get By Index Functions

		#region Fill-By Functions

		/// <summary>
		/// 	Fills the given collection with the rows read from the data reader.
		/// </summary>
		/// <param name="reader">The data reader positioned before the first row.</param>
		/// <param name="rows">The collection that receives the loaded SecurityAccessObjectType objects.</param>
		/// <param name="start">The zero based record index to start from.</param>
		/// <param name="pageLength">The number of records to return.</param>
		/// <returns>The filled collection.</returns>
		/// <remarks>External methods should never call this overload, methods in derived classes should call this method to load the specified rows</remarks>
		public static MeltaRex.NetTiers.Entities.TList<SecurityAccessObjectType> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.SecurityAccessObjectType> rows, int start, int pageLength)
		{
			// Provider settings are read once, before the loop, so every row in this call uses the
			// same factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;	
			bool enableEntityTracking = currentProvider.EnableEntityTracking;	
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				// Skipping uses the reader itself. With start 2, pageLength 3 and ten rows, rows 0
				// and 1 are skipped and rows 2 to 4 are loaded. If the reader holds fewer rows
				// than start, the collection comes back unchanged.
				if ( !reader.Read() )
					return rows; // not enough rows, just return
			}
			
			// A pageLength of zero or less loads nothing. A reader that runs out early simply ends
			// the page with fewer rows.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break; // we are done
					
				// key stays null when the entity factory is off, so EntityTrackingKey is then set
				// to null.
				string key = null;
				
				SecurityAccessObjectType c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the byte id, e.g. id 7 gives
					// "SecurityAccessObjectType|7". Column 0 must hold a byte; any other type
					// makes the cast throw InvalidCastException.
					key = new System.Text.StringBuilder("SecurityAccessObjectType")
					.Append("|").Append((System.Byte)reader[0]).ToString();
					// With tracking enabled, the same key can return an instance already held by
					// EntityManager, so two reads of one id may yield the same object.
					c = EntityManager.LocateOrCreate<SecurityAccessObjectType>(
					key.ToString(), 
					"SecurityAccessObjectType", 
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.SecurityAccessObjectType();
				}
				
				#region EntityTracking
				// Columns are copied only in these cases: tracking is off; the entity is new
				// (Added); under PreserveChanges, it has no pending changes; or under
				// DiscardChanges, its pending changes are overwritten. Otherwise the tracked
				// instance keeps its current values, and it is still added to rows.
				if (!enableEntityTracking
					|| c.EntityState == EntityState.Added
					|| (enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Events are suppressed during the copy, so handlers do not see a half-loaded
					// entity or mark it changed.
					c.SuppressEntityEvents = true;
					c.ObjectTypeId = (System.Byte)reader[0];
					// The original id is set to match the loaded id, so a later update finds the
					// row by the value read here.
					c.OriginalObjectTypeId = c.ObjectTypeId;
					// The string casts throw InvalidCastException if a column returns DBNull.
					c.ObjectTypeDisplayName = (System.String)reader[1];
					c.ObjectTypeSystemName = (System.String)reader[2];
					// Stores the tracking key, or null when the factory is off.
					c.EntityTrackingKey = key;
					// AcceptChanges must come after all assignments so the loaded values count as
					// unchanged rather than pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				#endregion
				
				// Added even when the copy was skipped, so the page always holds one entry per row
				// read.
				rows.Add(c);
			}

			return rows;
		}
		
		/// <summary>
		/// 	Refreshes the <see cref="MeltaRex.NetTiers.Entities.SecurityAccessObjectType"/> object from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	Refreshes this <see cref="MeltaRex.NetTiers.Entities.SecurityAccessObjectType"/> object by re-loading it from the source datasource. 
		/// 	An example of when this method is useful, if you have a SQL Trigger on a particular table that modifies data
		/// 	in a row every time an update occurs.  You can keep your business object up to date with what's in the database by
		/// 	calling Refresh.
		/// </remarks>
		/// <remarks>External methods should never call this overload, methods in derived classes should call this method to load the specified entity</remarks>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.SecurityAccessObjectType entity)
		{
		    // Reads only the first row. An empty reader leaves the entity untouched, and its
		    // values are not accepted again.
		    if (!reader.Read())
			    return;

			entity.ObjectTypeId = (System.Byte)reader[0];
			// The original id is read by column name, while the other fields use ordinals 0 to 2;
			// both must point at the same column.
			entity.OriginalObjectTypeId = (System.Byte)reader["Object_Type_ID"];
			entity.ObjectTypeDisplayName = (System.String)reader[1];
			entity.ObjectTypeSystemName = (System.String)reader[2];
			// Accepting after refresh clears pending changes, so values just read are not written
			// back as edits.
			entity.AcceptChanges();
		}

		/// <summary>
		/// 	Refreshes the <see cref="MeltaRex.NetTiers.Entities.SecurityAccessObjectType"/> object from the DataSource.
		/// </summary>
		/// <remarks>External methods should never call this overload, methods in derived classes should call this method to load the specified entity</remarks>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.SecurityAccessObjectType entity)
		{
			// Only the first row of the first table is used. An empty table makes Rows[0] throw
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ObjectTypeId = (System.Byte)dataRow["Object_Type_ID"];
			entity.OriginalObjectTypeId = (System.Byte)dataRow["Object_Type_ID"];
			entity.ObjectTypeDisplayName = (System.String)dataRow["Object_Type_Display_Name"];
			entity.ObjectTypeSystemName = (System.String)dataRow["Object_Type_System_Name"];
			entity.AcceptChanges();
		}
		#endregion 

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object and all of it's embedded child objects recursively based on the  
		/// specific types and collections.
		/// </summary>
		/// <remarks>		
		///		Deep Loads the non-lazy properties of the <see cref="SecurityAccessObjectType"/> object and all of it's embedded child objects recursively, 
		///		optionally loading only the specified types and/or collections. Deep Loading an object does not modify the original semantics
		///		of the method itself. A deep loaded object is the functionally equivalent to the same object when loaded through it's "single object load" style methods (GetByXXX()).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="SecurityAccessObjectType"/> object that will be deep loaded. Cannot be null.</param>
		/// <param name="deep"><c>False</c>(default) will only lazy load the <c>IEntity</c> properties one level deeper; <c>True</c> will deep load all <c>IEntity</c> properties.</param>
		/// <param name="deepLoadType">How the child types should be deep loaded. See <see cref="DeepLoadType"/> for more information.</param>
		/// <param name="childTypes">Type array you're interested in loading.</param>
		/// <param name="innerList">A collection of child types that are already loaded in the current chain of DeepLoad's invokation.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityAccessObjectType entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored silently instead of raising an error.
			if(entity == null)
				return;

    		Dictionary<string, KeyValuePair<Delegate, object>> props = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> prop in props.Values)
				prop.Key.DynamicInvoke((object[])prop.Value);
				
			props = null;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the SecurityAccessObjectType object with criteria based of the child 
		/// Type property array field specified.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="deepSaveType">How the child types should be saved.</param>
		/// <param name="childTypes">The child types.</param>
		/// <param name="innerList">The inner list.</param>
		/// <returns><c>True</c> if the entity was saved; <c>False</c> when it is null.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SecurityAccessObjectType entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
        {
            if (entity == null)
                return false;

            // A live entity is saved before any child work, so children can refer to a row that
            // already exists.
            if (!entity.IsDeleted)
                Save(transactionManager, entity);

            Dictionary<string, KeyValuePair<Delegate, object>> props = new Dictionary<string, KeyValuePair<Delegate, object>>();
            foreach (KeyValuePair<Delegate, object> prop in props.Values)
                prop.Key.DynamicInvoke((object[])prop.Value);


            // A deleted entity is saved last, after the child pass, so its row is removed only
            // after children are handled.
            if (entity.IsDeleted)
                Save(transactionManager, entity);
            props = null;
            // Returns true for any non-null entity; the results of Save are not checked.
            return true;


        }

		#endregion	
	}
	#endregion

	#region SecurityAccessObjectTypeFilterBuilder

	/// <summary>
	/// Used to create a SQLfilter
	/// </summary>
	[CLSCompliant(true)]
	public class SecurityAccessObjectTypeFilterBuilder : SqlFilterBuilder<SecurityAccessObjectTypeColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeFilterBuilder"/> class.
		/// </summary>
		public SecurityAccessObjectTypeFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public SecurityAccessObjectTypeFilterBuilder( bool ignoreCase ) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public SecurityAccessObjectTypeFilterBuilder( bool ignoreCase, bool useAnd ) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion

	#region SecurityAccessObjectTypeParameterBuilder

	/// <summary>
	/// Used to create a parameterized SQL Filter.
	/// </summary>
	[CLSCompliant(true)]
	public class SecurityAccessObjectTypeParameterBuilder : ParameterizedSqlFilterBuilder<SecurityAccessObjectTypeColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeParameterBuilder"/> class.
		/// </summary>
		public SecurityAccessObjectTypeParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public SecurityAccessObjectTypeParameterBuilder( bool ignoreCase ) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public SecurityAccessObjectTypeParameterBuilder( bool ignoreCase, bool useAnd ) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
	
	#region SecurityAccessObjectTypeSortBuilder

	/// <summary>
	/// Used to create a <see cref="SqlSortBuilder&lt;SecurityAccessObjectTypeColumn&gt;"/> instance.
	/// SortBuilder that specifies the properties on which to sort BY and the direction of the sort.
	/// </summary>
	[CLSCompliant(true)]
	public class SecurityAccessObjectTypeSortBuilder : SqlSortBuilder<SecurityAccessObjectTypeColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeSortBuilder"/> class.
		/// </summary>
		public SecurityAccessObjectTypeSortBuilder() : base() { }

		#endregion

	} // end class
	#endregion
} // end namespace
