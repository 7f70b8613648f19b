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
	#region DocumentPropertyTypeRelationshipChainProviderBase
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeRelationshipChain"/> provider implementation.
	///</summary>
	public abstract class DocumentPropertyTypeRelationshipChainProviderBase : DocumentPropertyTypeRelationshipChainProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainProviderBase class.
		/// </summary>
		protected DocumentPropertyTypeRelationshipChainProviderBase() {}
	}
	#endregion

	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeRelationshipChainProviderBase"/> implementation.
	/// It exposes methods for manipulating entities of type <see cref="DocumentPropertyTypeRelationshipChain"/>.
	///</summary>
	#region DocumentPropertyTypeRelationshipChainProviderBaseCore
	public abstract class DocumentPropertyTypeRelationshipChainProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChainKey>
	
	{		
		#region Delete Methods
		
		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="_id">DocumentPropertyTypeRelationshipChain Key Description: </param>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _id);
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key"><see cref="DocumentPropertyTypeRelationshipChainKey"/> key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChainKey key)
		{
			// The key must be non-null, because key.Id is read first. Deletion by key always goes
			// to the Id-based overload.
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
			// No transaction manager is passed. Behaviour without one rests on the implementing
			// override.
			return Delete(null, _id);
		}
		#endregion Delete Methods

		#region Get By Index Functions
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key"><see cref="DocumentPropertyTypeRelationshipChainKey"/> key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets rows based on primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChainKey key, int start, int pageLength)
		{
			// This fetches one page by the key's Id. The total-row count from the full overload is
			// discarded.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain GetById(int _id)
		{
			// The -1 is only an initial value. The out argument of the call below always replaces
			// it.
			int count = -1;
			// Start 0 and a page length of int.MaxValue read from the first row until the reader
			// is exhausted.
			return GetById(null, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain GetById(int _id, int start, int pageLength)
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
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain GetById(TransactionManager transactionManager, int _id)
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
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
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
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the _id index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain GetById(int _id, int start, int pageLength, out int count)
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
        public static MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationshipChain> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeRelationshipChain> rows, int start, int pageLength)
		{			
			// The provider settings are captured once, so all rows in this page share the same
			// factory, tracking and load-policy choices.
			bool useEntityFactory = DataRepository.Provider.UseEntityFactory;
			bool enableEntityTracking = DataRepository.Provider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = DataRepository.Provider.CurrentLoadPolicy;
			Type entityCreationFactoryType = DataRepository.Provider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				// Skips start rows. If the reader runs out during the skip, rows comes back with
				// nothing added, e.g. start 5 over 3 rows.
				if ( !reader.Read() )
					return rows;
			}
			// At most pageLength rows are added, fewer if the reader ends. Start 1 with pageLength
			// 2 over 6 rows adds the second and third rows. Zero or a negative value adds none.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break;
				
				// The key is only built when the entity factory is used. Otherwise
				// EntityTrackingKey is assigned null.
				string key = null;				
				MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain c = null;
				if (useEntityFactory)
				{					
					// The tracking key is "DocumentPropertyTypeRelationshipChain|" followed by the
					// Id, e.g. Id 7 gives "DocumentPropertyTypeRelationshipChain|7". The -1 maps
					// the one-based column enum value to a zero-based ordinal.
					key = new System.Text.StringBuilder("DocumentPropertyTypeRelationshipChain")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyTypeRelationshipChainColumn.Id - 1)]).ToString();
					// Whether this instance is overwritten from the row is settled by the
					// entity-state test below.
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<DocumentPropertyTypeRelationshipChain>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyTypeRelationshipChain",	 //Creational Type
					entityCreationFactoryType, // Factory used to create instance
					enableEntityTracking);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain();
				}
				
				// The row is copied in when tracking is off, when the entity is Added, when
				// PreserveChanges meets an Unchanged entity, or when DiscardChanges meets a
				// changed one. In every other case local values stay as they are.
				if (!enableEntityTracking || c.EntityState == EntityState.Added || 
					(enableEntityTracking && (currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged
					|| currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				{
					// Entity events stay off during assignment. AcceptChanges then records the
					// loaded values as the unchanged baseline.
					c.SuppressEntityEvents = true;
					// Id is cast straight to Int32, so a DBNull there throws InvalidCastException.
					c.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipChainColumn.Id - 1)];
					// Name may be DBNull in the row, and it is mapped to null rather than cast.
					c.Name = (reader.IsDBNull(((int)DocumentPropertyTypeRelationshipChainColumn.Name - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeRelationshipChainColumn.Name - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity joins the list even when its fields were not reloaded.
				rows.Add(c);
			} // end for
			
			return rows;
		}	
		#endregion

		#region RefreshEntity
		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyTypeRelationshipChain"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain entity)
		{
			// Only one row is consumed. With an empty reader the entity stays as it was, and later
			// rows are ignored.
			if (!reader.Read()) return;
			
			entity.Id = (System.Int32)reader[((int)DocumentPropertyTypeRelationshipChainColumn.Id - 1)];
			entity.Name = (reader.IsDBNull(((int)DocumentPropertyTypeRelationshipChainColumn.Name - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeRelationshipChainColumn.Name - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyTypeRelationshipChain"/> object from the <see cref="DataSet"/>.
		/// </summary>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain entity)
		{
			// The first table must hold at least one row, or the indexer throws. Columns are read
			// by name here.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)row["Id"];
			// Convert.IsDBNull maps a DBNull Name to null, in line with the reader overload.
			entity.Name = Convert.IsDBNull(row["Name"]) ? null : (System.String)row["Name"];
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
		/// <param name="entity">.<see cref="DocumentPropertyTypeRelationshipChain"/> object to load.</param>
		/// <param name="deep">Retrieves all child, and grandhild collections. This parameter is not used in the DAL Separation paradigm, and should always be set to false.</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types to include in the <see cref="DeepLoad"/>.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoad"/> type (Include | Exclude).</param>
		/// <param name="innerList"><see cref="DeepSession"/> object.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// Passing null does nothing.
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
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the object and all of the child collections, but only as deep as a particular Type.
		/// This behavior is useful for shallow saves where you want to Save the child collections but don't want to 
		/// keep loading all the way down to the leaf node of the object graph. You specify the Types that you want 
		/// to Save in the <see cref="Type"/> array argument.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="DocumentPropertyTypeRelationshipChain"/> object to Save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> (Include | Exclude).</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types to load.</param> 		
		/// <param name="innerList"><see cref="DeepSession"/> object.  For internal use to avoid circular loops on recursive calls.</param>		
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without any save. All other paths return true.
			if (entity == null)
			{
				return false;
			}
			
			// A live entity is saved before the child step and a deleted one after it, so a parent
			// is written before, and removed after, anything that depends on it.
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

	#region DocumentPropertyTypeRelationshipChainFilterBuilder

	/// <summary>
	/// Represents a filter to be applied to a Linq To Objects query;)
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipChainFilterBuilder : SqlFilterBuilder<DocumentPropertyTypeRelationshipChainColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainFilterBuilder class.
		/// </summary>
		public DocumentPropertyTypeRelationshipChainFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		public DocumentPropertyTypeRelationshipChainFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		/// <param name="useAnd">
		/// Specifies whether the expression is appended by an AND or OR filter.
		///</param>
		public DocumentPropertyTypeRelationshipChainFilterBuilder(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}

		#endregion Constructors
	}
	#endregion     
	
	#region DocumentPropertyTypeRelationshipChainParameterBuilder
	
	/// <summary>
	/// This class builds <see cref="ParameterizedSqlFilterBuilder"/> objects for the
	/// <see cref="DocumentPropertyTypeRelationshipChain"/> table entity.
	/// </summary>	
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipChainParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeRelationshipChainColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainParameterBuilder class.
		/// </summary>
		public DocumentPropertyTypeRelationshipChainParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		public DocumentPropertyTypeRelationshipChainParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		/// <param name="useAnd">
		/// Specifies whether the expression is appended by an AND or OR filter.
		///</param>
		public DocumentPropertyTypeRelationshipChainParameterBuilder(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}

		#endregion Constructors
	}
	#endregion
	
	#region DocumentPropertyTypeRelationshipChainSortBuilder
	
	/// <summary>
	/// This class builds <see cref="SqlSortBuilder"/> objects for the
	/// <see cref="DocumentPropertyTypeRelationshipChain"/> table entity.
	/// </summary>	
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipChainSortBuilder : SqlSortBuilder<DocumentPropertyTypeRelationshipChainColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipChainSortBuilder class.
		/// </summary>
		public DocumentPropertyTypeRelationshipChainSortBuilder() : base() {}
		#endregion	
	}
	#endregion
}//End namespace
