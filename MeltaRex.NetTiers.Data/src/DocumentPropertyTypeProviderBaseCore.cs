using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeProviderBase"/> implementation. It exposes predefined Data Access Methods (Select, Insert, ...)
	///</summary>
	///<remarks>
	/// Use the Append and Then extensions to fluently and safely build property names for the include graph on Find and Get methods below (e.g. Find(... ,MyEntityPath.Append(MyEntityMetadata.TPropName1).Then(MyChildType.CPropName1)).
	///</remarks>
	public abstract class DocumentPropertyTypeProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyType, MeltaRex.NetTiers.Entities.DocumentPropertyTypeKey>
	{
		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeKey key)
		{
			// Delegates to the id overload, so a composite key is reduced to its single
			// PropertyTypeId.
			return Delete(transactionManager, key.PropertyTypeId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_propertyTypeId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _propertyTypeId)
		{
			// A null TransactionManager means the call is made outside any transaction.
			return Delete(null, _propertyTypeId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId">. Primary Key.</param>		
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _propertyTypeId);

		#endregion Delete methods
		
		#region Get By Index Functions

		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByTextCasingEnumId(System.Byte _textCasingEnumId)
		{
			// The total count is discarded. Start 0 and pageLength int.MaxValue ask for every
			// matching row.
			int count = -1;
			return GetByTextCasingEnumId(_textCasingEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByTextCasingEnumId(TransactionManager transactionManager, System.Byte _textCasingEnumId)
		{
			int count = -1;
			return GetByTextCasingEnumId(transactionManager, _textCasingEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByTextCasingEnumId(TransactionManager transactionManager, System.Byte _textCasingEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTextCasingEnumId(transactionManager, _textCasingEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		/// <remarks>This does not use Transactions or TransactionManager.</remarks>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByTextCasingEnumId(System.Byte _textCasingEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTextCasingEnumId(null, _textCasingEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		/// <remarks>This does not use transactions nor TransactionManager.</remarks>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByTextCasingEnumId(System.Byte _textCasingEnumId, int start, int pageLength, out int count)
		{
			return GetByTextCasingEnumId(null, _textCasingEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByTextCasingEnumId(TransactionManager transactionManager, System.Byte _textCasingEnumId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets an MeltaRex.NetTiers.Entities.DocumentPropertyType object from the DataSource
		/// 	based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Key info</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Looks up the source, typedEntityTree, by key.</remarks>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyType object that matches the specified primary key.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyType Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyTypeKey key, int start, int pageLength)
		{
			// The key's PropertyTypeId is the only field used. Paging is passed through, although
			// at most one row is expected.
			return GetByPropertyTypeId(transactionManager, key.PropertyTypeId, start, pageLength);
		}
		
		#region Get By Foreign Keys

		#region GetByPropertyTypeSystemNamePropertyTypeCategoryId

		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(System.String _propertyTypeSystemName, System.Byte? _propertyTypeCategoryId)
		{
			int count = -1;
			// Returns a single entity, not a list, so the system name and category pair is
			// expected to be unique. A null category id is passed through as-is.
			return GetByPropertyTypeSystemNamePropertyTypeCategoryId(null,_propertyTypeSystemName, _propertyTypeCategoryId, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(System.String _propertyTypeSystemName, System.Byte? _propertyTypeCategoryId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeSystemNamePropertyTypeCategoryId(null, _propertyTypeSystemName, _propertyTypeCategoryId, start, pageLength, out count);
		}
				/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(TransactionManager transactionManager, System.String _propertyTypeSystemName, System.Byte? _propertyTypeCategoryId)
		{
			int count = -1;
			return GetByPropertyTypeSystemNamePropertyTypeCategoryId(transactionManager, _propertyTypeSystemName, _propertyTypeCategoryId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(TransactionManager transactionManager, System.String _propertyTypeSystemName, System.Byte? _propertyTypeCategoryId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeSystemNamePropertyTypeCategoryId(transactionManager, _propertyTypeSystemName, _propertyTypeCategoryId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(System.String _propertyTypeSystemName, System.Byte? _propertyTypeCategoryId, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeSystemNamePropertyTypeCategoryId(null, _propertyTypeSystemName, _propertyTypeCategoryId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeSystemNamePropertyTypeCategoryId(TransactionManager transactionManager, System.String _propertyTypeSystemName, System.Byte? _propertyTypeCategoryId, int start, int pageLength, out int count);

				#endregion
				
		#region GetByPropertyTypeCategoryId

		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByPropertyTypeCategoryId(System.Byte? _propertyTypeCategoryId)
		{
			int count = -1;
			// A null category id is passed to the implementation unchanged. How it matches rows is
			// up to that implementation.
			return GetByPropertyTypeCategoryId(null,_propertyTypeCategoryId, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByPropertyTypeCategoryId(System.Byte? _propertyTypeCategoryId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeCategoryId(null, _propertyTypeCategoryId, start, pageLength, out count);
		}
				/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByPropertyTypeCategoryId(TransactionManager transactionManager, System.Byte? _propertyTypeCategoryId)
		{
			int count = -1;
			return GetByPropertyTypeCategoryId(transactionManager, _propertyTypeCategoryId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByPropertyTypeCategoryId(TransactionManager transactionManager, System.Byte? _propertyTypeCategoryId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeCategoryId(transactionManager, _propertyTypeCategoryId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByPropertyTypeCategoryId(System.Byte? _propertyTypeCategoryId, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeCategoryId(null, _propertyTypeCategoryId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> GetByPropertyTypeCategoryId(TransactionManager transactionManager, System.Byte? _propertyTypeCategoryId, int start, int pageLength, out int count);

				#endregion
				

			#endregion

		#region GetByPropertyTypeId

		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeId(System.Int16 _propertyTypeId)
		{
			int count = -1;
			return GetByPropertyTypeId(null,_propertyTypeId, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeId(null, _propertyTypeId, start, pageLength, out count);
		}
				/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId)
		{
			int count = -1;
			return GetByPropertyTypeId(transactionManager, _propertyTypeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeId(transactionManager, _propertyTypeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This does not use transactions nor TransactionManager.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeId(null, _propertyTypeId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DocumentPropertyType objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyType GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId, int start, int pageLength, out int count);
						#endregion
		#endregion
		
		#region Custom Methods

		#region Detail_Record_DeleteByTypeID

		/// <summary>
		///	This method wrap the '_Detail_Record_DeleteByTypeID' stored procedure. 
		///	
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <remarks>
		///	This method does not use transactions nor TransactionManager.
		/// </remarks>
		public void Detail_Record_DeleteByTypeID(System.Int32? typeId)
		{
			// The stored procedure wrapper still takes paging arguments, and start 0 and
			// int.MaxValue mean no paging.
			Detail_Record_DeleteByTypeID(null, 0, int.MaxValue ,typeId);
		}
		
		/// <summary>
		///	This method wrap the '_Detail_Record_DeleteByTypeID' stored procedure. 
		///	
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		///	This method does not use transactions nor TransactionManager.
		/// </remarks>
		public void Detail_Record_DeleteByTypeID(int start, int pageLength, System.Int32? typeId)
		{
			Detail_Record_DeleteByTypeID(null, start, pageLength , typeId);
		}
				/// <summary>
		///	This method wrap the '_Detail_Record_DeleteByTypeID' stored procedure. 
		///	
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public void Detail_Record_DeleteByTypeID(TransactionManager transactionManager, System.Int32? typeId)
		{
			Detail_Record_DeleteByTypeID(transactionManager, 0, int.MaxValue , typeId);
		}
		
		/// <summary>
		/// This method wrap the '_Detail_Record_DeleteByTypeID' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		public abstract void Detail_Record_DeleteByTypeID(TransactionManager transactionManager, int start, int pageLength
			, System.Int32? typeId);

		#endregion

		#region RelationshipXDocument_Property_Value_GetExistingRelationships

		/// <summary>
		///	This method wrap the '_RelationshipXDocument_Property_Value_GetExistingRelationships' stored procedure. 
		///	
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="valueId"> A <c>System.Int64?</c> instance.</param>
		/// <param name="propertyTypeRelationshipId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="numOfItems"> A <c>System.Int32?</c> instance.</param>
		/// <remarks>
		///	This method does not use transactions nor TransactionManager.
		/// </remarks>
		public System.Data.DataSet RelationshipXDocument_Property_Value_GetExistingRelationships(System.Int32? typeId, System.Int64? valueId, System.Int32? propertyTypeRelationshipId, System.Int32? numOfItems)
		{
			// Any of the nullable arguments may be null and is handed to the stored procedure
			// unchanged.
			return RelationshipXDocument_Property_Value_GetExistingRelationships(null, 0, int.MaxValue ,typeId, valueId, propertyTypeRelationshipId, numOfItems);
		}
		
		/// <summary>
		///	This method wrap the '_RelationshipXDocument_Property_Value_GetExistingRelationships' stored procedure. 
		///	
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="valueId"> A <c>System.Int64?</c> instance.</param>
		/// <param name="propertyTypeRelationshipId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="numOfItems"> A <c>System.Int32?</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		///	This method does not use transactions nor TransactionManager.
		/// </remarks>
		public System.Data.DataSet RelationshipXDocument_Property_Value_GetExistingRelationships(int start, int pageLength, System.Int32? typeId, System.Int64? valueId, System.Int32? propertyTypeRelationshipId, System.Int32? numOfItems)
		{
			return RelationshipXDocument_Property_Value_GetExistingRelationships(null, start, pageLength , typeId, valueId, propertyTypeRelationshipId, numOfItems);
		}
				/// <summary>
		///	This method wrap the '_RelationshipXDocument_Property_Value_GetExistingRelationships' stored procedure. 
		///	
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="valueId"> A <c>System.Int64?</c> instance.</param>
		/// <param name="propertyTypeRelationshipId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="numOfItems"> A <c>System.Int32?</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public System.Data.DataSet RelationshipXDocument_Property_Value_GetExistingRelationships(TransactionManager transactionManager, System.Int32? typeId, System.Int64? valueId, System.Int32? propertyTypeRelationshipId, System.Int32? numOfItems)
		{
			return RelationshipXDocument_Property_Value_GetExistingRelationships(transactionManager, 0, int.MaxValue , typeId, valueId, propertyTypeRelationshipId, numOfItems);
		}
		
		/// <summary>
		/// This method wrap the '_RelationshipXDocument_Property_Value_GetExistingRelationships' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="valueId"> A <c>System.Int64?</c> instance.</param>
		/// <param name="propertyTypeRelationshipId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="numOfItems"> A <c>System.Int32?</c> instance.</param>
		public abstract System.Data.DataSet RelationshipXDocument_Property_Value_GetExistingRelationships(TransactionManager transactionManager, int start, int pageLength
			, System.Int32? typeId, System.Int64? valueId, System.Int32? propertyTypeRelationshipId, System.Int32? numOfItems);
		
		#endregion
		
		#endregion
		
		#region Helper Functions
		/// <summary>
		/// 	Fill a TList&lt;DocumentPropertyType&gt; From a DataReader
		/// </summary>
		/// <param name="reader">The DataReader to read from</param>
		/// <param name="rows">The collection to fill</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">number of rows to read</param>
		/// <returns>A Filled TList&lt;DocumentPropertyType&gt;</returns>
		public static MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<DocumentPropertyType> rows, int start, int pageLength)
		{
            // Provider settings are read once per call, so every row in this page is built under
            // the same factory, tracking and load-policy choices.
            NetTiersProvider currentProvider = DataRepository.Provider;
            bool useEntityFactory = currentProvider.UseEntityFactory;
            bool enableEntityTracking = currentProvider.EnableEntityTracking;
            LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
            Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// With pageLength int.MaxValue, which the short overloads pass, this loop reads until
			// the reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;
				
				MeltaRex.NetTiers.Entities.DocumentPropertyType c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe, then the primary key, e.g.
					// "DocumentPropertyType|7" for PropertyTypeId 7. Fill builds it only when the
					// entity factory is used; otherwise it stays null and is stored as null on the
					// entity.
					key = new System.Text.StringBuilder("DocumentPropertyType")
					.Append("|").Append((System.Int16)reader[((int)DocumentPropertyTypeColumn.PropertyTypeId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.DocumentPropertyType>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyType",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyType();
				}
				
                // A row is overwritten only when tracking is off, the entity is newly added, or
                // the load policy allows it: PreserveChanges refreshes only Unchanged entities,
                // DiscardChanges refreshes only changed ones. Otherwise the tracked instance is
                // added to the result as it stands, keeping its in-memory edits.
                if (!enableEntityTracking || c.EntityState == EntityState.Added || (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
                    // Events are suppressed while the fields are set, so a load does not raise
                    // change notifications. AcceptChanges then marks the entity Unchanged before
                    // events are turned back on.
                    c.SuppressEntityEvents = true;
					// Reader ordinals are the column enum value minus one, so the enum is 1-based
					// and must follow the column order of the query. Reordering either side breaks
					// every cast below.
					c.PropertyTypeId = (System.Int16)reader[((int)DocumentPropertyTypeColumn.PropertyTypeId - 1)];
					// Non-nullable columns are cast directly, so a database NULL in any of them
					// throws InvalidCastException. Only Ordering, CategoryId,
					// ParentTypeIdForDetailTypes and TextColour are checked with IsDBNull.
					c.PropertyTypeSystemName = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeSystemName - 1)];
					c.PropertyTypeDisplayName = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeDisplayName - 1)];
					c.PropertyTypeDescription = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeDescription - 1)];
					c.PropertyTypeDataType = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeDataType - 1)];
					c.PropertyTypeFormatString = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeFormatString - 1)];
					c.PropertyTypeOrderType = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeOrderType - 1)];
					c.PropertyTypeStatic = (System.Boolean)reader[((int)DocumentPropertyTypeColumn.PropertyTypeStatic - 1)];
					c.PropertyTypeOrdering = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.PropertyTypeOrdering - 1)))?null:(System.Int32?)reader[((int)DocumentPropertyTypeColumn.PropertyTypeOrdering - 1)];
					c.PropertyTypeCategoryId = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.PropertyTypeCategoryId - 1)))?null:(System.Byte?)reader[((int)DocumentPropertyTypeColumn.PropertyTypeCategoryId - 1)];
					c.ParentTypeIdForDetailTypes = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.ParentTypeIdForDetailTypes - 1)))?null:(System.Int16?)reader[((int)DocumentPropertyTypeColumn.ParentTypeIdForDetailTypes - 1)];
					c.TextCasingEnumId = (System.Byte)reader[((int)DocumentPropertyTypeColumn.TextCasingEnumId - 1)];
					c.TextColour = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.TextColour - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeColumn.TextColour - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
                    c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not its fields were refreshed above.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyType entity)
		{
			// Only the first row is used. If the reader has no rows, the entity is left untouched
			// and not marked accepted.
			if (!reader.Read())
				return;
			
			entity.PropertyTypeId = (System.Int16)reader[((int)DocumentPropertyTypeColumn.PropertyTypeId - 1)];
			entity.PropertyTypeSystemName = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeSystemName - 1)];
			entity.PropertyTypeDisplayName = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeDisplayName - 1)];
			entity.PropertyTypeDescription = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeDescription - 1)];
			entity.PropertyTypeDataType = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeDataType - 1)];
			entity.PropertyTypeFormatString = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeFormatString - 1)];
			entity.PropertyTypeOrderType = (System.String)reader[((int)DocumentPropertyTypeColumn.PropertyTypeOrderType - 1)];
			entity.PropertyTypeStatic = (System.Boolean)reader[((int)DocumentPropertyTypeColumn.PropertyTypeStatic - 1)];
			entity.PropertyTypeOrdering = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.PropertyTypeOrdering - 1)))?null:(System.Int32?)reader[((int)DocumentPropertyTypeColumn.PropertyTypeOrdering - 1)];
			entity.PropertyTypeCategoryId = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.PropertyTypeCategoryId - 1)))?null:(System.Byte?)reader[((int)DocumentPropertyTypeColumn.PropertyTypeCategoryId - 1)];
			entity.ParentTypeIdForDetailTypes = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.ParentTypeIdForDetailTypes - 1)))?null:(System.Int16?)reader[((int)DocumentPropertyTypeColumn.ParentTypeIdForDetailTypes - 1)];
			entity.TextCasingEnumId = (System.Byte)reader[((int)DocumentPropertyTypeColumn.TextCasingEnumId - 1)];
			entity.TextColour = (reader.IsDBNull(((int)DocumentPropertyTypeColumn.TextColour - 1)))?null:(System.String)reader[((int)DocumentPropertyTypeColumn.TextColour - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyType entity)
		{
			// Assumes at least one table with at least one row. An empty result throws here
			// instead of returning. Columns are read by name, unlike the ordinal reads in the
			// reader overload.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PropertyTypeId = (System.Int16)dataRow["Property_Type_ID"];
			entity.PropertyTypeSystemName = (System.String)dataRow["Property_Type_System_Name"];
			entity.PropertyTypeDisplayName = (System.String)dataRow["Property_Type_Display_Name"];
			entity.PropertyTypeDescription = (System.String)dataRow["Property_Type_Description"];
			entity.PropertyTypeDataType = (System.String)dataRow["Property_Type_Data_Type"];
			entity.PropertyTypeFormatString = (System.String)dataRow["Property_Type_Format_String"];
			entity.PropertyTypeOrderType = (System.String)dataRow["Property_Type_Order_Type"];
			entity.PropertyTypeStatic = (System.Boolean)dataRow["Property_Type_Static"];
			entity.PropertyTypeOrdering = Convert.IsDBNull(dataRow["Property_Type_Ordering"]) ? null : (System.Int32?)dataRow["Property_Type_Ordering"];
			entity.PropertyTypeCategoryId = Convert.IsDBNull(dataRow["Property_Type_Category_ID"]) ? null : (System.Byte?)dataRow["Property_Type_Category_ID"];
			entity.ParentTypeIdForDetailTypes = Convert.IsDBNull(dataRow["ParentTypeIdForDetailTypes"]) ? null : (System.Int16?)dataRow["ParentTypeIdForDetailTypes"];
			entity.TextCasingEnumId = (System.Byte)dataRow["TextCasingEnumId"];
			entity.TextColour = Convert.IsDBNull(dataRow["TextColour"]) ? null : (System.String)dataRow["TextColour"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad

		#region DeepLoad
		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object to load.</param>
		/// <param name="deep">A flag indicating whether or not to deep load.</param>
		/// <param name="deepLoadType">Deep load type</param>
		/// <param name="childTypes">Type array of child types to deep load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <exception cref="ArgumentNullException">entity is null.</exception>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyType entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored instead of throwing, despite the documented exception.
			if (entity == null)
				return;
				
			// Load the parent object based on the foreign key PropertyTypeCategoryIdSource
			#region PropertyTypeCategoryIdSource
			if (CanDeepLoad(entity, "DocumentPropertyTypeCategory|PropertyTypeCategoryIdSource", deepLoadType, innerList) 
				&& entity.PropertyTypeCategoryIdSource == null)
			{
				object[] pkItems = new object[1];
				// A null category id is replaced by 0 both for the cache lookup and for the
				// provider fetch, so a type with no category looks up category 0.
				pkItems[0] = entity.PropertyTypeCategoryId ?? (byte)0;
				// The identity map is checked first, and the database is queried only when no
				// tracked instance exists.
				MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyTypeCategory), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.PropertyTypeCategoryIdSource = tmpEntity;
				else
					entity.PropertyTypeCategoryIdSource = DataRepository.DocumentPropertyTypeCategoryProvider.GetByPropertyTypeCategoryId(transactionManager, (entity.PropertyTypeCategoryId ?? (byte)0));
				
				#region DeepLoad PropertyTypeCategoryIdSource
				if (deep && entity.PropertyTypeCategoryIdSource != null)
				{
					// SkipChildren is set around the parent's deep load, presumably so the parent
					// does not load its own child collections, and it is cleared afterwards. If
					// DeepLoad throws, it stays set on the shared session.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyTypeCategoryProvider.DeepLoad(transactionManager, entity.PropertyTypeCategoryIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion DeepLoad PropertyTypeCategoryIdSource
			}
			#endregion
			
			#region TextCasingEnumIdSource
			if (CanDeepLoad(entity, "TextCasingEnum|TextCasingEnumIdSource", deepLoadType, innerList) 
				&& entity.TextCasingEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.TextCasingEnumId;
				MeltaRex.NetTiers.Entities.TextCasingEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.TextCasingEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.TextCasingEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.TextCasingEnumIdSource = tmpEntity;
				else
					entity.TextCasingEnumIdSource = DataRepository.TextCasingEnumProvider.GetById(transactionManager, entity.TextCasingEnumId);
				
				#region DeepLoad TextCasingEnumIdSource
				if (deep && entity.TextCasingEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.TextCasingEnumProvider.DeepLoad(transactionManager, entity.TextCasingEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion DeepLoad TextCasingEnumIdSource
			}
			#endregion
			
			
			// Child deep loads are queued and run only after every collection on this entity has
			// been assigned. Keys are fixed strings, so each child set is queued at most once.
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
                
					
			#region DocumentPropertyTypeAutoIdCollection
			if (CanDeepLoad(entity, "DocumentPropertyTypeAutoId|DocumentPropertyTypeAutoId", deepLoadType, innerList))
			{
				entity.DocumentPropertyTypeAutoId = DataRepository.DocumentPropertyTypeAutoIdProvider.GetByPropTypeId(transactionManager, entity.PropertyTypeId);
				if (deep && entity.DocumentPropertyTypeAutoId != null)
				{
					deepHandles.Add("DocumentPropertyTypeAutoIdCollection",
					new KeyValuePair<System.Delegate, object>((DeepLoadSingleHandle<MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId>)DataRepository.DocumentPropertyTypeAutoIdProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentPropertyTypeAutoId, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
					
			#region DocumentPropertyTypeFormStormFieldCollection
			if (CanDeepLoad(entity, "DocumentPropertyTypeFormStormField|DocumentPropertyTypeFormStormField", deepLoadType, innerList))
			{
				entity.DocumentPropertyTypeFormStormField = DataRepository.DocumentPropertyTypeFormStormFieldProvider.GetByTypeId(transactionManager, entity.PropertyTypeId);
				if (deep && entity.DocumentPropertyTypeFormStormField != null)
				{
					deepHandles.Add("DocumentPropertyTypeFormStormFieldCollection",
					new KeyValuePair<System.Delegate, object>((DeepLoadSingleHandle<MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField>)DataRepository.DocumentPropertyTypeFormStormFieldProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentPropertyTypeFormStormField, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
					
			#region DocumentPropertyTypeRelationshipCollection
			if (CanDeepLoad(entity, "List<DocumentPropertyTypeRelationship>|DocumentPropertyTypeRelationshipCollection", deepLoadType, innerList))
			{
				entity.DocumentPropertyTypeRelationshipCollection = DataRepository.DocumentPropertyTypeRelationshipProvider.GetByTypeId(transactionManager, entity.PropertyTypeId);

				// Only Count is checked, so the provider call above is expected to return a
				// collection, not null.
				if (deep && entity.DocumentPropertyTypeRelationshipCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeRelationshipCollection",
					new KeyValuePair<System.Delegate, object>((DeepLoadHandle<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship>)DataRepository.DocumentPropertyTypeRelationshipProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
					
			#region DocumentPropertyValueCollection
			if (CanDeepLoad(entity, "List<DocumentPropertyValue>|DocumentPropertyValueCollection", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueCollection = DataRepository.DocumentPropertyValueProvider.GetByPropertyTypeId(transactionManager, entity.PropertyTypeId);

				if (deep && entity.DocumentPropertyValueCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueCollection",
					new KeyValuePair<System.Delegate, object>((DeepLoadHandle<MeltaRex.NetTiers.Entities.DocumentPropertyValue>)DataRepository.DocumentPropertyValueProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentPropertyValueCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
					
			#region CacheAuditDocumentPropertyValueCollection
			if (CanDeepLoad(entity, "List<CacheAuditDocumentPropertyValue>|CacheAuditDocumentPropertyValueCollection", deepLoadType, innerList))
			{
				entity.CacheAuditDocumentPropertyValueCollection = DataRepository.CacheAuditDocumentPropertyValueProvider.GetByPropertyTypeId(transactionManager, entity.PropertyTypeId);

				if (deep && entity.CacheAuditDocumentPropertyValueCollection.Count > 0)
				{
					deepHandles.Add("CacheAuditDocumentPropertyValueCollection",
					new KeyValuePair<System.Delegate, object>((DeepLoadHandle<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue>)DataRepository.CacheAuditDocumentPropertyValueProvider.DeepLoad,
					new object[] { transactionManager, entity.CacheAuditDocumentPropertyValueCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
	
			// Queued delegates are run through DynamicInvoke with the stored argument array. That
			// array must match the delegate signature exactly, or the call fails at run time.
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}
			deepHandles = null;
		}
		#endregion 
		
		#endregion
		
		#region DeepSave

		#region DeepSave
		/// <summary>
		/// Deep Save the collection of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyType"/> object to save.</param>
		/// <param name="deepSaveType">Deep load type</param>
		/// <param name="childTypes">Type array of child types to deep load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <exception cref="ArgumentNullException">entity is null.</exception>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyType entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returns false for a null entity instead of throwing.
			if (entity == null)
				return false;
			
			#region PropertyTypeCategoryIdSource
			// Parents are saved first, so their keys exist before this row is written. The foreign
			// key is then copied back from the saved parent, which may hold a newly assigned
			// identity.
			if (CanDeepSave(entity, "DocumentPropertyTypeCategory|PropertyTypeCategoryIdSource", deepSaveType, innerList) 
				&& entity.PropertyTypeCategoryIdSource != null)
			{
				DataRepository.DocumentPropertyTypeCategoryProvider.Save(transactionManager, entity.PropertyTypeCategoryIdSource);
				entity.PropertyTypeCategoryId = entity.PropertyTypeCategoryIdSource.PropertyTypeCategoryId;
			}
			#endregion 
			
			#region TextCasingEnumIdSource
			if (CanDeepSave(entity, "TextCasingEnum|TextCasingEnumIdSource", deepSaveType, innerList) 
				&& entity.TextCasingEnumIdSource != null)
			{
				DataRepository.TextCasingEnumProvider.Save(transactionManager, entity.TextCasingEnumIdSource);
				entity.TextCasingEnumId = entity.TextCasingEnumIdSource.Id;
			}
			#endregion 
			
			
			// A live entity is saved before its children so its PropertyTypeId is available for
			// the child foreign keys. A deleted one is saved last, after the children, so
			// dependent rows go before it.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
	
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
                
					
			// Unlike the parent checks, CanDeepSave is given the child object itself, and the null
			// test follows inside.
			if (CanDeepSave(entity.DocumentPropertyTypeAutoId, "DocumentPropertyTypeAutoId|DocumentPropertyTypeAutoId", deepSaveType, innerList)) 
			{
				if (entity.DocumentPropertyTypeAutoId != null)
				{
					// The child's foreign key is stamped with this entity's id, which is current
					// only because the save above ran first.
					entity.DocumentPropertyTypeAutoId.PropTypeId = entity.PropertyTypeId;
					deepHandles.Add("DocumentPropertyTypeAutoIdCollection",
					new KeyValuePair<System.Delegate, object>((DeepSaveSingleHandle<MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId>)DataRepository.DocumentPropertyTypeAutoIdProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyTypeAutoId, deepSaveType, childTypes, innerList }
					));
				}
			}
	
					
			if (CanDeepSave(entity.DocumentPropertyTypeFormStormField, "DocumentPropertyTypeFormStormField|DocumentPropertyTypeFormStormField", deepSaveType, innerList)) 
			{
				if (entity.DocumentPropertyTypeFormStormField != null)
				{
					entity.DocumentPropertyTypeFormStormField.TypeId = entity.PropertyTypeId;
					deepHandles.Add("DocumentPropertyTypeFormStormFieldCollection",
					new KeyValuePair<System.Delegate, object>((DeepSaveSingleHandle<MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField>)DataRepository.DocumentPropertyTypeFormStormFieldProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyTypeFormStormField, deepSaveType, childTypes, innerList }
					));
				}
			}
	
					
			if (CanDeepSave(entity.DocumentPropertyTypeRelationshipCollection, "List<DocumentPropertyTypeRelationship>|DocumentPropertyTypeRelationshipCollection", deepSaveType, innerList)) 
			{
				// A child with its own TypeIdSource takes that source's id. Otherwise it is tied
				// to this entity.
				foreach(MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship child in entity.DocumentPropertyTypeRelationshipCollection)
				{
					if(child.TypeIdSource != null)
					{
						child.TypeId = child.TypeIdSource.PropertyTypeId;
					}
					else
					{
						child.TypeId = entity.PropertyTypeId;
					}

				}
				// A collection is still queued when it is empty but has DeletedItems, so removed
				// children get deleted.
				if (entity.DocumentPropertyTypeRelationshipCollection.Count > 0 || entity.DocumentPropertyTypeRelationshipCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeRelationshipCollection",
					new KeyValuePair<System.Delegate, object>((DeepSaveHandle<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship>)DataRepository.DocumentPropertyTypeRelationshipProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
					
			if (CanDeepSave(entity.DocumentPropertyValueCollection, "List<DocumentPropertyValue>|DocumentPropertyValueCollection", deepSaveType, innerList)) 
			{
				foreach(MeltaRex.NetTiers.Entities.DocumentPropertyValue child in entity.DocumentPropertyValueCollection)
				{
					if(child.PropertyTypeIdSource != null)
					{
						child.PropertyTypeId = child.PropertyTypeIdSource.PropertyTypeId;
					}
					else
					{
						child.PropertyTypeId = entity.PropertyTypeId;
					}

				}
				if (entity.DocumentPropertyValueCollection.Count > 0 || entity.DocumentPropertyValueCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueCollection",
					new KeyValuePair<System.Delegate, object>((DeepSaveHandle<MeltaRex.NetTiers.Entities.DocumentPropertyValue>)DataRepository.DocumentPropertyValueProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyValueCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
					
			if (CanDeepSave(entity.CacheAuditDocumentPropertyValueCollection, "List<CacheAuditDocumentPropertyValue>|CacheAuditDocumentPropertyValueCollection", deepSaveType, innerList)) 
			{
				foreach(MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue child in entity.CacheAuditDocumentPropertyValueCollection)
				{
					if(child.PropertyTypeIdSource != null)
					{
						child.PropertyTypeId = child.PropertyTypeIdSource.PropertyTypeId;
					}
					else
					{
						child.PropertyTypeId = entity.PropertyTypeId;
					}

				}
				if (entity.CacheAuditDocumentPropertyValueCollection.Count > 0 || entity.CacheAuditDocumentPropertyValueCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("CacheAuditDocumentPropertyValueCollection",
					new KeyValuePair<System.Delegate, object>((DeepSaveHandle<MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue>)DataRepository.CacheAuditDocumentPropertyValueProvider.DeepSave,
					new object[] { transactionManager, entity.CacheAuditDocumentPropertyValueCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			
			// Child saves run in the order they were added to the dictionary, which is insertion
			// order in practice but not guaranteed by Dictionary.
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}
			
			// Save the entity itself last, if it has been deleted.
			if (entity.IsDeleted) this.Save(transactionManager, entity);

			deepHandles = null;
			return true;
		}
		#endregion 
		
		#endregion
		
	}
}
