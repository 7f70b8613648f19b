using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using TransactionManager = MeltaRex.NetTiers.Data.TransactionManager;
namespace MeltaRex.NetTiers.Data.Bases
{
	#region CacheAuditDocumentPropertyRecordProviderBase
	///<summary>
	/// This class is the base class for any <see cref="CacheAuditDocumentPropertyRecord"/> provider implementation.
	///</summary>
	public abstract class CacheAuditDocumentPropertyRecordProviderBase : CacheAuditDocumentPropertyRecordProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordProviderBase class.
		/// </summary>
		protected CacheAuditDocumentPropertyRecordProviderBase() {}
	}
	#endregion

	///<summary>
	/// This class is the base class for any <see cref="CacheAuditDocumentPropertyRecordProviderBase"/> implementation.
	/// It exposes methods for manipulating entities of type <see cref="CacheAuditDocumentPropertyRecord"/>.
	///</summary>
	#region CacheAuditDocumentPropertyRecordProviderBaseCore
	public abstract class CacheAuditDocumentPropertyRecordProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecordKey>
	
	{		
		#region Delete Methods
		
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="_id">. Primary Key.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _id);
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key"><see cref="CacheAuditDocumentPropertyRecordKey"/> key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecordKey key)
		{
			// The key must be non-null, since key.Id is read before anything else runs. Deletion
			// by key is always the Id-based overload.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(int _id)
		{
			// This passes no transaction manager. What happens without one is up to the
			// implementing override.
			return Delete(null, _id);
		}
		#endregion Delete Methods

		#region Get By Index Functions
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key"><see cref="CacheAuditDocumentPropertyRecordKey"/> key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets rows based on primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecordKey key, int start, int pageLength)
		{
			// This fetches one page through the key's Id. The total-row count from the full
			// overload is dropped here.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord GetById(int _id)
		{
			// Out arguments need no starting value. The -1 is always overwritten by the call
			// below.
			int count = -1;
			// Start 0 with int.MaxValue as page length reads from the first row until the reader
			// runs out, so no page limit applies.
			return GetById(null, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord GetById(int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord GetById(TransactionManager transactionManager, int _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>		
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord GetById(int _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		#endregion Get By Methods

		#region Helper Functions
        #region FillReader
        /// <summary>
		/// This method satisfies the Fill() abstraction interface in the base class. Here it loads the
		/// given IndexedCollection.
		/// Reads a series of rows from a DataReader and Fills a List(Of Entity).
		/// </summary>
        public static MeltaRex.NetTiers.Entities.TList<CacheAuditDocumentPropertyRecord> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<CacheAuditDocumentPropertyRecord> rows, int start, int pageLength)
		{			
			// The provider settings are read once before any row, so every row of this page is
			// built under the same factory, tracking and load-policy settings.
			bool useEntityFactory = DataRepository.Provider.UseEntityFactory;
			bool enableEntityTracking = DataRepository.Provider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = DataRepository.Provider.CurrentLoadPolicy;
			Type entityCreationFactoryType = DataRepository.Provider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				// Skips the first start rows. If the reader ends first, rows is returned with
				// nothing added. For example, start 10 over 4 rows adds nothing.
				if ( !reader.Read() )
					return rows;
			}
			// This adds at most pageLength rows and stops early when the reader ends. Start 2 with
			// pageLength 3 over 10 rows adds the third, fourth and fifth rows. A pageLength of 0
			// or less adds nothing.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break;
				
				// The key stays null when the entity factory is off, so EntityTrackingKey is then
				// set to null.
				string key = null;				
				MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord c = null;
				if (useEntityFactory)
				{					
					// The tracking key is the type name, a bar and the Id, e.g. Id 42 gives
					// "CacheAuditDocumentPropertyRecord|42". The -1 turns the one-based column
					// enum value into the reader's zero-based ordinal.
					key = new System.Text.StringBuilder("CacheAuditDocumentPropertyRecord")
					.Append("|").Append((System.Int32)reader[((int)CacheAuditDocumentPropertyRecordColumn.Id - 1)]).ToString();
					// The state check below decides whether the instance returned here has its
					// fields overwritten from the row.
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<CacheAuditDocumentPropertyRecord>(
					key.ToString(), // EntityTrackingKey
					"CacheAuditDocumentPropertyRecord",	 //Creational Type
					entityCreationFactoryType, // Factory used to create instance
					enableEntityTracking);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord();
				}
				
				// Fields are loaded when tracking is off, when the entity is newly Added, when the
				// policy is PreserveChanges and the entity is Unchanged, or when the policy is
				// DiscardChanges and the entity has changes. Otherwise the instance keeps its
				// current values.
				if (!enableEntityTracking || c.EntityState == EntityState.Added || 
					(enableEntityTracking && (currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged
					|| currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				{
					// Events are suppressed while the fields are set. AcceptChanges then marks the
					// loaded values as the unchanged state before events are turned back on.
					c.SuppressEntityEvents = true;
					// These are direct Int32 casts, so a DBNull in Id or PropertyTypeId throws
					// InvalidCastException.
					c.Id = (System.Int32)reader[((int)CacheAuditDocumentPropertyRecordColumn.Id - 1)];
					c.PropertyTypeId = (System.Int32)reader[((int)CacheAuditDocumentPropertyRecordColumn.PropertyTypeId - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not its fields were reloaded above.
				rows.Add(c);
			} // end for
			
			return rows;
		}	
		#endregion

		#region RefreshEntity
		/// <summary>
		/// Refreshes the <see cref="CacheAuditDocumentPropertyRecord"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord entity)
		{
			// Only the next row is read. With no row the entity is left untouched, and any further
			// rows are ignored.
			if (!reader.Read()) return;
			
			entity.Id = (System.Int32)reader[((int)CacheAuditDocumentPropertyRecordColumn.Id - 1)];
			entity.PropertyTypeId = (System.Int32)reader[((int)CacheAuditDocumentPropertyRecordColumn.PropertyTypeId - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="CacheAuditDocumentPropertyRecord"/> object from the <see cref="DataSet"/>.
		/// </summary>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord entity)
		{
			// At least one table with one row is required, or the indexer throws. Columns are
			// looked up by name here, not by ordinal.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)row["Id"];
			entity.PropertyTypeId = (System.Int32)row["PropertyTypeId"];
			entity.AcceptChanges();
		}		
		#endregion
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the object and all of the child collections, but only as deep as a particular Type.
		/// This behavior is useful for shallow loads where you want to load the child collections but don't want to 
		/// keep loading all the way down to the leaf node of the object graph. You specify the Types that you want 
		/// to load in the <see cref="Type"/> array argument.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">.<see cref="CacheAuditDocumentPropertyRecord"/> object to load.</param>
		/// <param name="deep">Retrieves all child, and grandhild collections. This parameter is not used in the DAL Separation paradigm, and should always be set to false.</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types to include in the <see cref="DeepLoad"/>.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoad"/> type (Include | Exclude).</param>
		/// <param name="innerList"><see cref="DeepSession"/> object.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op.
			if (entity == null)
			{
				return;
			}
			
			// Load collection properties
			var props = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> pair in props.Values)
				pair.Key.DynamicInvoke((object[])pair.Value);
			props = null;
		}
		#endregion
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the object and all of the child collections, but only as deep as a particular Type.
		/// This behavior is useful for shallow saves where you want to Save the child collections but don't want to 
		/// keep loading all the way down to the leaf node of the object graph. You specify the Types that you want 
		/// to Save in the <see cref="Type"/> array argument.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="CacheAuditDocumentPropertyRecord"/> object to Save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> (Include | Exclude).</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types to load.</param> 		
		/// <param name="innerList"><see cref="DeepSession"/> object.  For internal use to avoid circular loops on recursive calls.</param>		
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyRecord entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is the only case that returns false. Nothing is saved for it.
			if (entity == null)
			{
				return false;
			}
			
			// A live entity is saved before the child step, and a deleted one only after it. This
			// order means a parent row is written before, and removed after, anything that depends
			// on it.
			if (!entity.IsDeleted)
			{
				Save(transactionManager, entity);
			}
			
			// Load collection properties
			var props = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> pair in props.Values)
				pair.Key.DynamicInvoke((object[])pair.Value);
					
			if (entity.IsDeleted)
			{
				Save(transactionManager, entity);
			}
			props = null;
			
			return true;
		}
		#endregion
	}//End Class
	#endregion
	
	#region CacheAuditDocumentPropertyRecordFilterBuilder

	/// <summary>
	/// Represents a filter to be applied to a Linq To Objects query;)
	/// </summary>
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyRecordFilterBuilder : SqlFilterBuilder<CacheAuditDocumentPropertyRecordColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordFilterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyRecordFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		public CacheAuditDocumentPropertyRecordFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		/// <param name="useAnd">
		/// Specifies whether the expression is appended by an AND or OR filter.
		///</param>
		public CacheAuditDocumentPropertyRecordFilterBuilder(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}

		#endregion Constructors
	}
	#endregion     
	
	#region CacheAuditDocumentPropertyRecordParameterBuilder
	
	/// <summary>
	/// This class builds <see cref="ParameterizedSqlFilterBuilder"/> objects for the
	/// <see cref="CacheAuditDocumentPropertyRecord"/> table entity.
	/// </summary>	
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyRecordParameterBuilder : ParameterizedSqlFilterBuilder<CacheAuditDocumentPropertyRecordColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordParameterBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyRecordParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		public CacheAuditDocumentPropertyRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		/// <param name="useAnd">
		/// Specifies whether the expression is appended by an AND or OR filter.
		///</param>
		public CacheAuditDocumentPropertyRecordParameterBuilder(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}

		#endregion Constructors
	}
	#endregion
	
	#region CacheAuditDocumentPropertyRecordSortBuilder
	
	/// <summary>
	/// This class builds <see cref="SqlSortBuilder"/> objects for the
	/// <see cref="CacheAuditDocumentPropertyRecord"/> table entity.
	/// </summary>	
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyRecordSortBuilder : SqlSortBuilder<CacheAuditDocumentPropertyRecordColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyRecordSortBuilder class.
		/// </summary>
		public CacheAuditDocumentPropertyRecordSortBuilder() : base() {}
		#endregion	
	}
	#endregion
}//End namespace
