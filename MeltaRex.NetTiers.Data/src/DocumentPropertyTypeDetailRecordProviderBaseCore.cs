#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeDetailRecordProviderBase"/> implementation.
	/// It exposes methods to manage <see cref="DocumentPropertyTypeDetailRecord"/> objects based on the underlying storage. 
	///</summary>
	public abstract class DocumentPropertyTypeDetailRecordProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord, MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecordKey>
	{		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecordKey key)
		{
			// The composite key is split into its two parts, parent id first, matching the order
			// of the abstract overload.
			return Delete(transactionManager, key.ParentPropertyValueId, key.PropertyValueId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId)
		{
			// No transaction manager is passed, so the implementing provider decides how the
			// delete runs outside a transaction.
			return Delete(null, _parentPropertyValueId, _propertyValueId);
		}
		
		#endregion Delete Methods
		
		#region Abstract Methods
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		///<param name="_propertyValueId"></param>
		///<returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId);
		
		
	 	#region GetByParentPropertyValueId
		/// <summary>
		///  Gets rows from the datasource based on the ParentPropertyValueId value. 
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <param name="count">out. 
		///Gives the total number of rows that satisfy the specified where clause, if that is what is specified. 
		///If no where clause specified, provides the total rows in the table.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>		
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(System.Int32 _parentPropertyValueId)
		{
			// The total count is produced by the full overload but not handed back to the caller.
			int count = -1;
			// A start of 0 with int.MaxValue as page length asks for every matching row.
			return GetByParentPropertyValueId(_parentPropertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the ParentPropertyValueId value.
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(TransactionManager transactionManager, System.Int32 _parentPropertyValueId)
		{
			int count = -1;
			// Runs in the caller's transaction with no paging; the count is dropped.
			return GetByParentPropertyValueId(transactionManager, _parentPropertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the ParentPropertyValueId value. 
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, int start, int pageLength)
		{
			int count = -1;
			// Paged fetch inside the caller's transaction; the total count is dropped.
			return GetByParentPropertyValueId(transactionManager, _parentPropertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the ParentPropertyValueId value. 
		///  
		/// </summary>
		/// <param name="_parentPropertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(System.Int32 _parentPropertyValueId, int start, int pageLength)
		{
			int count = -1;
			// Paged fetch without a transaction manager; the total count is dropped.
			return GetByParentPropertyValueId(null, _parentPropertyValueId, start, pageLength, out count);				
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the ParentPropertyValueId value. 
		///  
		/// </summary>
		/// <param name="_parentPropertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <param name="count">output. 
		///Gives the total number of rows that satisfy the specified where clause, if that is what is specified. 
		///If no where clause specified, provides the total rows in the table.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(System.Int32 _parentPropertyValueId, int start, int pageLength, out int count)
		{
			// The only overload without a transaction manager that passes the total count back.
			return GetByParentPropertyValueId(null, _parentPropertyValueId, start, pageLength, out count);
		} 
		
		/// <summary>
		///  Gets rows from the datasource based on the ParentPropertyValueId value. 
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <param name="count">output. 
		///Gives the total number of rows that satisfy the specified where clause, if that is what is specified. 
		///If no where clause specified, provides the total rows in the table.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByParentPropertyValueId(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, int start, int pageLength, out int count);
						
		#endregion GetByParentPropertyValueId
		
	 	#region GetByPropertyValueId
		/// <summary>
		///  Gets rows from the datasource based on the PropertyValueId value. 
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <param name="count">out. 
		///Gives the total number of rows that satisfy the specified where clause, if that is what is specified. 
		///If no where clause specified, provides the total rows in the table.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>		
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(System.Int32 _propertyValueId)
		{
			int count = -1;
			// A start of 0 with int.MaxValue as page length asks for every row with this
			// PropertyValueId.
			return GetByPropertyValueId(_propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the PropertyValueId value.
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId)
		{
			int count = -1;
			// Runs in the caller's transaction with no paging; the count is dropped.
			return GetByPropertyValueId(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the PropertyValueId value. 
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			// Paged fetch inside the caller's transaction; the total count is dropped.
			return GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the PropertyValueId value. 
		///  
		/// </summary>
		/// <param name="_propertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			// Paged fetch without a transaction manager; the total count is dropped.
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);				
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the PropertyValueId value. 
		///  
		/// </summary>
		/// <param name="_propertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <param name="count">output. 
		///Gives the total number of rows that satisfy the specified where clause, if that is what is specified. 
		///If no where clause specified, provides the total rows in the table.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			// The only overload without a transaction manager that passes the total count back.
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		} 
		
		/// <summary>
		///  Gets rows from the datasource based on the PropertyValueId value. 
		///  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <param name="count">output. 
		///Gives the total number of rows that satisfy the specified where clause, if that is what is specified. 
		///If no where clause specified, provides the total rows in the table.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyTypeDetailRecord> GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength, out int count);
						
		#endregion GetByPropertyValueId
		
		#endregion Abstract Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DocumentPropertyTypeDetailRecord Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecordKey key, int start, int pageLength)
		{
			// Both key parts together form the primary key, so this returns a single record or
			// whatever the implementation returns when no row matches; start and pageLength are
			// passed on unchanged.
			return GetByParentPropertyValueIdPropertyValueId(transactionManager, key.ParentPropertyValueId, key.PropertyValueId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values.
		/// </summary>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId)
		{
			int count = -1;
			// Whole-range lookup by both key parts, with no transaction manager; the count is
			// dropped.
			return GetByParentPropertyValueIdPropertyValueId(null, _parentPropertyValueId, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values.
		/// </summary>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			// Paged lookup without a transaction manager; the count is dropped.
			return GetByParentPropertyValueIdPropertyValueId(null, _parentPropertyValueId, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId)
		{
			int count = -1;
			// Whole-range lookup inside the caller's transaction; the count is dropped.
			return GetByParentPropertyValueIdPropertyValueId(transactionManager, _parentPropertyValueId, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values.
		/// </summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			// Paged lookup inside the caller's transaction; the count is dropped.
			return GetByParentPropertyValueIdPropertyValueId(transactionManager, _parentPropertyValueId, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			// The only overload without a transaction manager that passes the total count back.
			return GetByParentPropertyValueIdPropertyValueId(null, _parentPropertyValueId, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord GetByParentPropertyValueIdPropertyValueId(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions
		
		#region DeleteByTypeID
			
		/// <summary>
		/// 	Deletes rows from the datasource based on IX_Document_Property_Type_Detail index.
		/// </summary>
		/// <param name="typeId"></param>
		/// <remarks>Deletes based on a foreign key constraint on the table</remarks>
		public void DeleteByTypeID(System.Nullable<System.Int32> typeId)
		{
			// typeId is nullable, so null is passed on as it is; which rows a null matches is left
			// to the implementing provider. The whole range is covered, with no transaction
			// manager.
			DeleteByTypeID(null, 0, int.MaxValue, typeId);
		}
		
		/// <summary>
		/// 		Deletes rows from the datasource based on IX_Document_Property_Type_Detail index.
		/// </summary>
		/// <param name="typeId"></param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <remarks>Deletes based on a foreign key constraint on the table</remarks>
		public void DeleteByTypeID(int start, int pageLength, System.Nullable<System.Int32> typeId)
		{
			// Same delete limited to a range, with no transaction manager.
			DeleteByTypeID(null, start, pageLength, typeId);
		}
				
		/// <summary>
		/// 	Deletes rows from the datasource based on IX_Document_Property_Type_Detail index.
		///		This overloaded method takes a transaction object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <remarks>Deletes based on a foreign key constraint on the table</remarks>
		public void DeleteByTypeID(TransactionManager transactionManager, System.Nullable<System.Int32> typeId)
		{
			// Whole-range delete inside the caller's transaction.
			DeleteByTypeID(transactionManager, 0, int.MaxValue, typeId);
		}
		
		/// <summary>
		/// 		Deletes rows from the datasource based on IX_Document_Property_Type_Detail index.
		///		This method takes a transaction object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"></param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		/// <remarks>Deletes based on a foreign key constraint on the table</remarks>
		public abstract void DeleteByTypeID(TransactionManager transactionManager, int start, int pageLength, System.Nullable<System.Int32> typeId);

		#endregion DeleteByTypeID
		
		#region Helper Functions
		
		/// <summary>
		/// 	Fill a TList&lt;DocumentPropertyTypeDetailRecord&gt; From a DataReader
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object.</param>
		/// <param name="rows">Collection to fill..</param>
		/// <param name="start">Skip the first 'n' rows. Pass in 0 to omit this parameter.</param>
		/// <param name="pageLength">The maximum number of rows to return from this function. Pass in Int32.MaxValue to omit this parameter.</param>
		public static TList<DocumentPropertyTypeDetailRecord> Fill(IDataReader reader, TList<DocumentPropertyTypeDetailRecord> rows, int start, int pageLength)
		{
			// Get the NetTiersProvider
			NetTiersProvider currentProvider = DataRepository.Provider;
			// Provider settings are read once before the loop so every row of one fill follows the
			// same factory, tracking and load-policy choice.
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			// The load policy only matters when tracking is enabled; see the condition further
			// down.
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
					
						
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// With start = 3 and only 2 rows available, the method returns at the third Read.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
					
			// pageLength caps how many rows are appended: 0 appends none, and int.MaxValue in
			// effect means every remaining row.
			for (int i = 0; i < pageLength; i++)
			{
				// A short final page simply stops here; the reader is left positioned after the
				// last row consumed.
				if (!reader.Read())
					break; // we are done
					
				string key = null;
					
				MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the type name and both key columns with "|": a row
					// with parent 7 and property 12 gives "DocumentPropertyTypeDetailRecord|7|12".
					// Two rows with the same pair give the same key, and the key is what
					// LocateOrCreate is given to find or make the instance.
					key = new System.Text.StringBuilder("DocumentPropertyTypeDetailRecord")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyTypeDetailRecordColumn.ParentPropertyValueId - 1)])
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyTypeDetailRecordColumn.PropertyValueId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyTypeDetailRecord>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyTypeDetailRecord",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the factory every row yields a new instance, so the same key pair
					// read twice gives two separate objects.
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord();
				}
				
				// Fields are written only when tracking is off, when the located entity is newly
				// Added, when PreserveChanges is in force and the tracked entity has no pending
				// edits, or when DiscardChanges is in force and it does have edits. In the other
				// two cases the tracked entity keeps its in-memory values, yet it is still added
				// to rows below, so callers can get an entity whose values differ from the row
				// just read.
				if (!enableEntityTracking ||
					(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
					))
				{
					// Events are suppressed while the fields are set so that loading a row raises
					// no change notifications; they are switched back on only after AcceptChanges.
					c.SuppressEntityEvents = true;
					c.ParentPropertyValueId = (System.Int32)reader[((int)DocumentPropertyTypeDetailRecordColumn.ParentPropertyValueId - 1)];
					// The Original values are set to the values just read so that a later update
					// or delete locates the row by the key it was loaded with, even if the caller
					// then changes the key fields.
					c.OriginalParentPropertyValueId = c.ParentPropertyValueId;
					c.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyTypeDetailRecordColumn.PropertyValueId - 1)];
					c.OriginalPropertyValueId = c.PropertyValueId;
					// The key stays null when the entity factory is off, so entities built that
					// way carry no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded entity as Unchanged, so a later Save
					// sees no pending edit from the load itself.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// Rows are appended to the collection passed in, which is not cleared first, so
				// filling a non-empty list keeps its earlier items.
				rows.Add(c);
			}			
					
			// The same collection instance that was passed in is returned.
			return rows;
		}
			
		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyTypeDetailRecord"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object.</param>
		/// <param name="entity"><see cref="DocumentPropertyTypeDetailRecord"/> object to refresh</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord entity)
		{
            // Only the first row of the reader is used; when there is none the entity is left
            // unchanged and no error is raised.
            if (!reader.Read()) return;
            
			entity.ParentPropertyValueId = (System.Int32)reader[((int)DocumentPropertyTypeDetailRecordColumn.ParentPropertyValueId - 1)];
			// The Original value is read by column name while the current value is read by
			// ordinal, so both the enum offset and the column name must point at the same column
			// for the two to agree.
			entity.OriginalParentPropertyValueId = (System.Int32)reader["Parent_Property_Value_ID"];
			entity.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyTypeDetailRecordColumn.PropertyValueId - 1)];
			// Same pairing for the second key column, read by ordinal and by the name
			// "Property_Value_ID".
			entity.OriginalPropertyValueId = (System.Int32)reader["Property_Value_ID"];
			// After the refresh the entity counts as Unchanged, with the current and Original key
			// values equal.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyTypeDetailRecord"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance</param>
		/// <param name="entity"><see cref="DocumentPropertyTypeDetailRecord"/> object to refresh</param>
		public static void RefreshEntity(System.Data.DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord entity)
		{
			// Requires at least one table holding at least one row; an empty data set makes this
			// indexer throw. Any further rows are ignored.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Here every value is read by column name, so this overload does not depend on the
			// column enum order.
			entity.ParentPropertyValueId = (System.Int32)dataRow["Parent_Property_Value_ID"];
			entity.OriginalParentPropertyValueId = (System.Int32)dataRow["Parent_Property_Value_ID"];
			entity.PropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			entity.OriginalPropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			// As with the reader overload, the refreshed entity ends up Unchanged.
			entity.AcceptChanges();
		}
		
		#endregion Helper Functions
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see langword="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> object that are related to <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> object in a 1:1 or 1:N relationship up to 1 levels deep.
		/// It also Loads the Many To Many associations up to 1 levels deep.
		/// Deep Loading with multiple <see cref="DeepLoadType"/> optimizes performance by loading 
		/// the <see cref="MeltaRex.NetTiers.Entities.TList`1"/> in a single pass, and then reconcile all the 
		/// relationships.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> object to load.</param>
		/// <param name="deep">Boolean. True to deep load the Child <see cref="MeltaRex.NetTiers.Entities.EntityBaseCore"/> objects types.</param>
		/// <param name="deepLoadType">The kind of deep loading operation to perform used for Method Invocation. <see cref="DeepLoadType"/> enums for valid values.</param>
		/// <param name="childTypes">Default value <see cref="System.Type"/> array<code>Null</code></param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <seealso cref="MeltaRex.NetTiers.Entities.EntityBaseCore"/>
		/// <seealso cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/>
		/// <seealso cref="MeltaRex.NetTiers.Entities.TList`1"/>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers may pass the result of a lookup that found
			// nothing.
			if (entity == null) return;
			#region ParentPropertyValueIdSource	- VT_DocumentPropertyTypeDetailRecord_DocumentPropertyValue
			
			// The string names the target type and the property, separated by "|"; both links
			// target DocumentPropertyValue, so only the property name tells the two apart for
			// CanDeepLoad.
			if (CanDeepLoad(entity, "DocumentPropertyValue|ParentPropertyValueIdSource", deepLoadType, innerList))
			{
				// A source that is already set is left as it is and not reloaded, so a deep load
				// never overwrites a link the caller assigned or loaded earlier.
				if(entity.ParentPropertyValueIdSource == null)
				{
					object[] pkItems = new object[1];
					pkItems[0] = entity.ParentPropertyValueId;
					// A tracked DocumentPropertyValue with that key is reused before any query is
					// issued; the key is built from the single primary key value, here the parent
					// id.
					MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
					if (tmpEntity != null)
					{
						entity.ParentPropertyValueIdSource = tmpEntity;
					}
					else
					{
						// Only on a cache miss is the database queried, inside the caller's
						// transaction manager. The parent id is passed as a DocumentPropertyValue
						// PropertyValueId, so both links of this record refer to
						// DocumentPropertyValue rows.
						entity.ParentPropertyValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.ParentPropertyValueId);
					}
									
					if (deep && entity.ParentPropertyValueIdSource != null)
					{
						// SkipChildren is set only for the nested call, so the linked value loads
						// without walking its own children, and it is cleared again right after
						// that call returns.
						innerList.SkipChildren = true;
						DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.ParentPropertyValueIdSource, deep, deepLoadType, childTypes, innerList); 
						innerList.SkipChildren = false;
					}
				}
			}
			#endregion ParentPropertyValueIdSource

			#region PropertyValueIdSource	- VT_DocumentPropertyTypeDetailRecord_DocumentPropertyValue
			
			// Second link, handled exactly like the parent link but keyed on PropertyValueId.
			if (CanDeepLoad(entity, "DocumentPropertyValue|PropertyValueIdSource", deepLoadType, innerList))
			{
				if(entity.PropertyValueIdSource == null)
				{
					object[] pkItems = new object[1];
					pkItems[0] = entity.PropertyValueId;
					// Cache lookup first, as for the parent link; the single key item is this
					// record's PropertyValueId.
					MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
					if (tmpEntity != null)
					{
						entity.PropertyValueIdSource = tmpEntity;
					}
					else
					{
						// Database fallback on a cache miss, again inside the caller's transaction
						// manager.
						entity.PropertyValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
					}
									
					if (deep && entity.PropertyValueIdSource != null)
					{
						// As for the parent link, children of the linked value are skipped only
						// for the duration of this call.
						innerList.SkipChildren = true;
						DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.PropertyValueIdSource, deep, deepLoadType, childTypes, innerList); 
						innerList.SkipChildren = false;
					}
				}
			}
			#endregion PropertyValueIdSource
		
			// holds deferred deep load calls, fired after all local children are loaded
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}

		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord object with criteria based of the child 
		/// type property collections only N Levels Deep based on <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> object that are related to <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> object in a 1:1 or 1:N relationship up to 1 levels deep.
		/// It also Saves the Many To Many associations up to 1 levels deep. This means that the items are either
		/// inserted/updated/deleted as needed, based on whether items were marked dirty. If items were not marked 
		/// dirty, then no action is taken.
		/// Also note that this deep save is implemented with the optimized deep loading in mind. Thus it can be
		/// used to deep load a particular graph, manipulate the objects in the graph (and optionally mark them dirty),
		/// or add new items to the collection, and then call this method to reconcile the changes made to the 
		/// database. 
		/// 
		/// All changes made in the object graph and then reconciled using this deep save method are wrapped 
		/// inside a transaction, so the enfore ACID, and ensure that partial saves are not made. Either 
		/// all of the changes including nested objects are made or none of them are made to the database.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/> object to Save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> which determine which items are to be saved.</param>
		/// <param name="childTypes">A list of child types to limit the deep save to.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance that contains all the child types sorted based on insert/update/delete order.</param>
		/// <returns>Returns true if save operation was successful.</returns>
		/// <seealso cref="MeltaRex.NetTiers.Entities.EntityBaseCore"/>
		/// <seealso cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord"/>
		/// <seealso cref="MeltaRex.NetTiers.Entities.TList`1"/>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing, not even the linked values, and reports false.
			if(entity == null)	return false;
			#region ParentPropertyValueIdSource
			// The linked values are saved before the root record so that any key they receive on
			// insert can be copied into the root's columns before the root itself is written.
			// Changing this order would save the root with stale ids.
			if (CanDeepSave(entity, "DocumentPropertyValue|ParentPropertyValueIdSource", deepSaveType, innerList) && entity.ParentPropertyValueIdSource != null)
			{
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.ParentPropertyValueIdSource);
				// Copy the key back after the save: if the source was new and its save assigned
				// PropertyValueId 42, the root's ParentPropertyValueId becomes 42 before the root
				// is saved.
				entity.ParentPropertyValueId = entity.ParentPropertyValueIdSource.PropertyValueId;
			}
			#endregion
	
			#region PropertyValueIdSource
			if (CanDeepSave(entity, "DocumentPropertyValue|PropertyValueIdSource", deepSaveType, innerList) && entity.PropertyValueIdSource != null)
			{
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.PropertyValueIdSource);
				// Same as above for the second link; both links point at a DocumentPropertyValue,
				// so each takes that entity's PropertyValueId whichever side it fills.
				entity.PropertyValueId = entity.PropertyValueIdSource.PropertyValueId;
			}
			#endregion
	
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			// holds deferred deep save calls
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// Deep Save <c>DocumentPropertyTypeDetailRecord</c> children.
			#region Conditional Save Properties
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			#endregion
			
			// Save Root Entity through Provider, if it was deleted
			// We save it here, becuase we need to save the Non-Persistent Property Sources
			// after we've saved the main entity but before we delete it.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			deepHandles = null;

			// True is returned whenever entity is not null; the results of the Save calls above
			// are not consulted.
			return true;
		}
		#endregion
	} // end class
	
	#region DocumentPropertyTypeDetailRecordFilterBuilder
	
	/// <summary>
	/// Used to create a strongly typed instance based of <see cref="SqlFilterBuilder{DocumentPropertyTypeDetailRecordColumn}"/> class.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeDetailRecordFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecordColumn>
	{
		#region Constructors		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyTypeDetailRecordFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case?.</param>
		public DocumentPropertyTypeDetailRecordFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
			
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case?</param>
		/// <param name="useAnd">Use AND instead of OR operator?</param>
		public DocumentPropertyTypeDetailRecordFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	
	#endregion DocumentPropertyTypeDetailRecordFilterBuilder

	#region DocumentPropertyTypeDetailRecordParameterBuilder
	/// <summary>
	/// Used to create a strongly typed instance based of <see cref="ParameterizedSqlFilterBuilder{DocumentPropertyTypeDetailRecordColumn}"/> class.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeDetailRecordParameterBuilder : ParameterizedSqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecordColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordParameterBuilder"/> class.
		/// </summary>
		public DocumentPropertyTypeDetailRecordParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case?</param>
		public DocumentPropertyTypeDetailRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case?</param>
		/// <param name="useAnd">Use AND instead of OR operator?</param>
		public DocumentPropertyTypeDetailRecordParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	#endregion DocumentPropertyTypeDetailRecordParameterBuilder
	
	#region DocumentPropertyTypeDetailRecordSortBuilder
	/// <summary>
	/// Used to create a strongly typed instance based of <see cref="SqlSortBuilder{DocumentPropertyTypeDetailRecordColumn}"/> class.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeDetailRecordSortBuilder : SqlSortBuilder<DocumentPropertyTypeDetailRecordColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordSortBuilder"/> class.
		/// </summary>
		public DocumentPropertyTypeDetailRecordSortBuilder() : base() { }
		#endregion Constructors
	}
	#endregion DocumentPropertyTypeDetailRecordSortBuilder
} // end namespace
