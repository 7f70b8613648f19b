#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueProviderBase"/> implementation.
	/// It exposes methods to retrieve items based on each index available into the database.
	/// </summary>
	public abstract class DocumentPropertyValueProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValue, MeltaRex.NetTiers.Entities.DocumentPropertyValueKey>
	{	
		#region Get By Index Functions
		
		#region GetByDocumentIdFromDocumentPropertyRecord - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the DK_DocumentPropertyRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__Document_Prope__Docum__45315E46 key.
		///		FK__Document_Prope__Docum__45315E46 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(TransactionManager transactionManager, System.Int32 _documentPropertyValueLinkGroupId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByGroupIdFromDocumentPropertyValueXuserGroup - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 key.
		///		FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByUserIdFromDocumentPropertyValueXuserInfo - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyValueXuserInfo_UserInfo key.
		///		FK_DocumentPropertyValueXuserInfo_UserInfo Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count);
		#endregion
		
		#region Delete - Full Level
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _propertyValueId);
		#endregion
		
		#region GetByPropertyTypeIdPropertyValueDisplayName - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_Display_Name key.
		///		FK__Document___Prope__7183B977 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public abstract DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPropertyValueDisplayNamePropertyTypeId - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Display_Name_Property_Type_ID key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(TransactionManager transactionManager, System.String _propertyValueDisplayName, System.Int16 _propertyTypeId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPropertyTypeIdPropertyValueId - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_ID key.
		///		FK_Document_Property_Value_Document_Property_Type_1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPropertyTypeId - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_2 key.
		///		FK_Document_Property_Value_Document_Property_Type_1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_3 key.
		///		FK_Document_Property_Value_Document_Property_Type_1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public abstract TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPropertyValueId - Full Level
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_4 key.
		///		FK_Document_Property_Value_Document_Property_Type_1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public abstract DocumentPropertyValue GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		#endregion
		
		#region GetCacheIndexValue_ByTypeID - Full Level
		/// <summary>
		///	This method wrap the '_DocumentPropertyValue_GetCacheIndexValue_ByTypeID' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <c>DataSet</c> instance.</returns>
		public abstract DataSet GetCacheIndexValue_ByTypeID(TransactionManager transactionManager, int start, int pageLength, System.Nullable<System.Int32> typeId);

		#endregion
		
		#endregion
		
		#region Get By Index Functions with Custom Where
		#region GetByDocumentIdFromDocumentPropertyRecord
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DK_DocumentPropertyRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(System.Int32 _documentId)
		{
			int count = -1;
			// Reads every matching row, using start 0 and a page of int.MaxValue. The total count
			// reported by the full-level call is dropped.
			return GetByDocumentIdFromDocumentPropertyRecord(null,_documentId, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the DK_DocumentPropertyRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			// Only the requested page is returned; use the overload with out count to learn the
			// total number of matching rows.
			return GetByDocumentIdFromDocumentPropertyRecord(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DK_DocumentPropertyRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(TransactionManager transactionManager, System.Int32 _documentId)
		{
			int count = -1;
			// Reads every matching row, like the one-argument form, but with the given transaction
			// manager.
			return GetByDocumentIdFromDocumentPropertyRecord(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DK_DocumentPropertyRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdFromDocumentPropertyRecord(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DK_DocumentPropertyRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentIdFromDocumentPropertyRecord(System.Int32 _documentId, int start, int pageLength, out int count)
		{
			// The caller's out variable is passed straight through, so the total count reaches the
			// caller.
			return GetByDocumentIdFromDocumentPropertyRecord(null, _documentId, start, pageLength, out count);
		}
		
		#endregion

		#region GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _propertyValueId)
		{
			int count = -1;
			// Reads every row for this value id, with start 0 and int.MaxValue as the page, and
			// drops the count.
			return GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(null,_propertyValueId, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(null, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, System.Int32 _propertyValueId)
		{
			int count = -1;
			return GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(transactionManager, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue1 Description: 
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(null, _propertyValueId, start, pageLength, out count);
		}
		
		#endregion

		#region GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue Description: 
		/// </summary>
		/// <param name="_parentPropertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _parentPropertyValueId)
		{
			int count = -1;
			// Reads every row for this parent id, with start 0 and int.MaxValue as the page, and
			// drops the count.
			return GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(null,_parentPropertyValueId, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue Description: 
		/// </summary>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _parentPropertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(null, _parentPropertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, System.Int32 _parentPropertyValueId)
		{
			int count = -1;
			return GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(transactionManager, _parentPropertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(TransactionManager transactionManager, System.Int32 _parentPropertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(transactionManager, _parentPropertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue key.
		///		FK_DocumentPropertyTypeDetailRecord_DocumentPropertyValue Description: 
		/// </summary>
		/// <param name="_parentPropertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(System.Int32 _parentPropertyValueId, int start, int pageLength, out int count)
		{
			return GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(null, _parentPropertyValueId, start, pageLength, out count);
		}
		
		#endregion

		#region GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__Document_Prope__Docum__45315E46 key.
		///		FK__Document_Prope__Docum__45315E46 Description: 
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueLinkGroupId)
		{
			int count = -1;
			// Reads every row for this link group, with start 0 and int.MaxValue as the page, and
			// drops the count.
			return GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(null,_documentPropertyValueLinkGroupId, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__Document_Prope__Docum__45315E46 key.
		///		FK__Document_Prope__Docum__45315E46 Description: 
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueLinkGroupId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(null, _documentPropertyValueLinkGroupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__Document_Prope__Docum__45315E46 key.
		///		FK__Document_Prope__Docum__45315E46 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(TransactionManager transactionManager, System.Int32 _documentPropertyValueLinkGroupId)
		{
			int count = -1;
			return GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(transactionManager, _documentPropertyValueLinkGroupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__Document_Prope__Docum__45315E46 key.
		///		FK__Document_Prope__Docum__45315E46 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(TransactionManager transactionManager, System.Int32 _documentPropertyValueLinkGroupId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(transactionManager, _documentPropertyValueLinkGroupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__Document_Prope__Docum__45315E46 key.
		///		FK__Document_Prope__Docum__45315E46 Description: 
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueLinkGroupId, int start, int pageLength, out int count)
		{
			return GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(null, _documentPropertyValueLinkGroupId, start, pageLength, out count);
		}
		
		#endregion

		#region GetByGroupIdFromDocumentPropertyValueXuserGroup
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 key.
		///		FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 Description: 
		/// </summary>
		/// <param name="_groupId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(System.Int16 _groupId)
		{
			int count = -1;
			// The group id is an Int16, unlike the Int32 value ids; every matching row is read.
			return GetByGroupIdFromDocumentPropertyValueXuserGroup(null,_groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 key.
		///		FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 Description: 
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(System.Int16 _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupIdFromDocumentPropertyValueXuserGroup(null, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 key.
		///		FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, System.Int16 _groupId)
		{
			int count = -1;
			return GetByGroupIdFromDocumentPropertyValueXuserGroup(transactionManager, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 key.
		///		FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupIdFromDocumentPropertyValueXuserGroup(transactionManager, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 key.
		///		FK_Document_Property_Value_X_Document_Property_Value_User_Group_1 Description: 
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByGroupIdFromDocumentPropertyValueXuserGroup(System.Int16 _groupId, int start, int pageLength, out int count)
		{
			return GetByGroupIdFromDocumentPropertyValueXuserGroup(null, _groupId, start, pageLength, out count);
		}
		
		#endregion

		#region GetByUserIdFromDocumentPropertyValueXuserInfo
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyValueXuserInfo_UserInfo key.
		///		FK_DocumentPropertyValueXuserInfo_UserInfo Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(System.Int16 _userId)
		{
			int count = -1;
			// The user id is an Int16 as well; every matching row is read and the count is
			// dropped.
			return GetByUserIdFromDocumentPropertyValueXuserInfo(null,_userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyValueXuserInfo_UserInfo key.
		///		FK_DocumentPropertyValueXuserInfo_UserInfo Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdFromDocumentPropertyValueXuserInfo(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyValueXuserInfo_UserInfo key.
		///		FK_DocumentPropertyValueXuserInfo_UserInfo Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager, System.Int16 _userId)
		{
			int count = -1;
			return GetByUserIdFromDocumentPropertyValueXuserInfo(transactionManager, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyValueXuserInfo_UserInfo key.
		///		FK_DocumentPropertyValueXuserInfo_UserInfo Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdFromDocumentPropertyValueXuserInfo(transactionManager, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_DocumentPropertyValueXuserInfo_UserInfo key.
		///		FK_DocumentPropertyValueXuserInfo_UserInfo Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByUserIdFromDocumentPropertyValueXuserInfo(System.Int16 _userId, int start, int pageLength, out int count)
		{
			return GetByUserIdFromDocumentPropertyValueXuserInfo(null, _userId, start, pageLength, out count);
		}
		
		#endregion

		#endregion

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueKey key)
		{
			// The row is deleted by the key's PropertyValueId alone.
			return Delete(transactionManager, key.PropertyValueId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _propertyValueId)
		{
			// No transaction manager is given; the row is identified by its id alone.
			return Delete(null, _propertyValueId);
		}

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
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValue Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueKey key, int start, int pageLength)
		{
			// Primary-key reads go through the IX_Document_Property_Value_4 lookup on
			// PropertyValueId, with the caller's page bounds and the count discarded.
			return GetByPropertyValueId(transactionManager, key.PropertyValueId, start, pageLength);
		}

		#endregion

		#region Get By Index Overloads

		#region GetByPropertyTypeIdPropertyValueDisplayName

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_Display_Name key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName)
		{
			int count = -1;
			// This returns one entity, not a list, even though the full-level method takes page
			// bounds; here the whole range is requested.
			return GetByPropertyTypeIdPropertyValueDisplayName(null, _propertyTypeId, _propertyValueDisplayName, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_Display_Name key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueDisplayName(null, _propertyTypeId, _propertyValueDisplayName, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_Display_Name key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.String _propertyValueDisplayName)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueDisplayName(transactionManager, _propertyTypeId, _propertyValueDisplayName, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_Display_Name key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueDisplayName(transactionManager, _propertyTypeId, _propertyValueDisplayName, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_Display_Name key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyTypeIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeIdPropertyValueDisplayName(null, _propertyTypeId, _propertyValueDisplayName, start, pageLength, out count);
		}

		#endregion

		#region GetByPropertyValueDisplayNamePropertyTypeId

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Display_Name_Property_Type_ID key.
		/// </summary>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId)
		{
			int count = -1;
			// Note the argument order: display name first, then type id, the reverse of the lookup
			// at 722.
			return GetByPropertyValueDisplayNamePropertyTypeId(null, _propertyValueDisplayName, _propertyTypeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Display_Name_Property_Type_ID key.
		/// </summary>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueDisplayNamePropertyTypeId(null, _propertyValueDisplayName, _propertyTypeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Display_Name_Property_Type_ID key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(TransactionManager transactionManager, System.String _propertyValueDisplayName, System.Int16 _propertyTypeId)
		{
			int count = -1;
			return GetByPropertyValueDisplayNamePropertyTypeId(transactionManager, _propertyValueDisplayName, _propertyTypeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Display_Name_Property_Type_ID key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(TransactionManager transactionManager, System.String _propertyValueDisplayName, System.Int16 _propertyTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueDisplayNamePropertyTypeId(transactionManager, _propertyValueDisplayName, _propertyTypeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Display_Name_Property_Type_ID key.
		/// </summary>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyValueDisplayNamePropertyTypeId(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueDisplayNamePropertyTypeId(null, _propertyValueDisplayName, _propertyTypeId, start, pageLength, out count);
		}

		#endregion

		#region GetByPropertyTypeIdPropertyValueId

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_ID key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(System.Int16 _propertyTypeId, System.Int32 _propertyValueId)
		{
			int count = -1;
			// Reads every row for this type and value id pair, dropping the count.
			return GetByPropertyTypeIdPropertyValueId(null, _propertyTypeId, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_ID key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueId(null, _propertyTypeId, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_ID key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.Int32 _propertyValueId)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueId(transactionManager, _propertyTypeId, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_ID key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueId(transactionManager, _propertyTypeId, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_Property_Type_ID_Property_Value_ID key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueId(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeIdPropertyValueId(null, _propertyTypeId, _propertyValueId, start, pageLength, out count);
		}

		#endregion

		#region GetByPropertyTypeId

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId)
		{
			int count = -1;
			// Reads every value of the property type, with start 0 and int.MaxValue as the page.
			return GetByPropertyTypeId(null, _propertyTypeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeId(null, _propertyTypeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId)
		{
			int count = -1;
			return GetByPropertyTypeId(transactionManager, _propertyTypeId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, System.Int16 _propertyTypeId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeId(transactionManager, _propertyTypeId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeId(null, _propertyTypeId, start, pageLength, out count);
		}

		#endregion

		#region GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_2 key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId)
		{
			int count = -1;
			// Argument order is type id, display name, value id; the lookup at 1083 takes value id
			// before display name.
			return GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(null, _propertyTypeId, _propertyValueDisplayName, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_2 key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(null, _propertyTypeId, _propertyValueDisplayName, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_2 key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(transactionManager, _propertyTypeId, _propertyValueDisplayName, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_2 key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(transactionManager, _propertyTypeId, _propertyValueDisplayName, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_2 key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(System.Int16 _propertyTypeId, System.String _propertyValueDisplayName, System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeIdPropertyValueDisplayNamePropertyValueId(null, _propertyTypeId, _propertyValueDisplayName, _propertyValueId, start, pageLength, out count);
		}

		#endregion

		#region GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_3 key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName)
		{
			int count = -1;
			// Argument order is type id, value id, display name, matching the full-level signature
			// of this index.
			return GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(null, _propertyTypeId, _propertyValueId, _propertyValueDisplayName, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_3 key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(null, _propertyTypeId, _propertyValueId, _propertyValueDisplayName, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_3 key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(transactionManager, _propertyTypeId, _propertyValueId, _propertyValueDisplayName, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_3 key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(TransactionManager transactionManager, System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(transactionManager, _propertyTypeId, _propertyValueId, _propertyValueDisplayName, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Document_Property_Value_3 key.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueDisplayName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValue objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValue> GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(System.Int16 _propertyTypeId, System.Int32 _propertyValueId, System.String _propertyValueDisplayName, int start, int pageLength, out int count)
		{
			return GetByPropertyTypeIdPropertyValueIdPropertyValueDisplayName(null, _propertyTypeId, _propertyValueId, _propertyValueDisplayName, start, pageLength, out count);
		}

		#endregion

		#region GetByPropertyValueId

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_4 key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyValueId(System.Int32 _propertyValueId)
		{
			int count = -1;
			// This is a single-entity result; the page bounds cover the whole range of matching
			// rows.
			return GetByPropertyValueId(null, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_4 key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_4 key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId)
		{
			int count = -1;
			return GetByPropertyValueId(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_4 key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the IX_Document_Property_Value_4 key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValue GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}

		#endregion

		#endregion

		#region Custom Methods

		#region GetCacheIndexValue_ByTypeID

		/// <summary>
		///	This method wrap the '_DocumentPropertyValue_GetCacheIndexValue_ByTypeID' stored procedure.
		/// </summary>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <returns>A <c>DataSet</c> instance.</returns>
		public DataSet GetCacheIndexValue_ByTypeID(System.Nullable<System.Int32> typeId)
		{
			// The parameter order differs from the index lookups: start and pageLength come before
			// typeId. A null typeId is passed on unchanged.
			return GetCacheIndexValue_ByTypeID(null, 0, int.MaxValue, typeId);
		}

		/// <summary>
		///	This method wrap the '_DocumentPropertyValue_GetCacheIndexValue_ByTypeID' stored procedure.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <returns>A <c>DataSet</c> instance.</returns>
		public DataSet GetCacheIndexValue_ByTypeID(int start, int pageLength, System.Nullable<System.Int32> typeId)
		{
			// Only start and pageLength limit the DataSet rows; typeId is forwarded as given.
			return GetCacheIndexValue_ByTypeID(null, start, pageLength, typeId);
		}

		/// <summary>
		///	This method wrap the '_DocumentPropertyValue_GetCacheIndexValue_ByTypeID' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeId"> A <c>System.Int32?</c> instance.</param>
		/// <returns>A <c>DataSet</c> instance.</returns>
		public DataSet GetCacheIndexValue_ByTypeID(TransactionManager transactionManager, System.Nullable<System.Int32> typeId)
		{
			// The whole range is requested inside the given transaction manager.
			return GetCacheIndexValue_ByTypeID(transactionManager, 0, int.MaxValue, typeId);
		}

		#endregion

		#endregion

		#region Helper Functions

		/// <summary>
		/// Fills a typed collection of <see cref="DocumentPropertyValue"/> objects from a data reader, one page at a time.
		/// </summary>
		/// <param name="reader">The data reader positioned before the first row.</param>
		/// <param name="rows">The collection that receives the entities.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>The filled collection.</returns>
		public static TList<DocumentPropertyValue> Fill(IDataReader reader, TList<DocumentPropertyValue> rows, int start, int pageLength)
		{
			// The provider settings are read once, before any row, so every row of this call is
			// handled under the same factory, tracking and load-policy settings.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// skip the rows before the requested page
			for (int skipped = 0; skipped < start; skipped++)
			{
				// Rows before start are read and discarded one at a time. If the reader ends
				// first, the collection comes back with nothing added; with start 20 and only 15
				// rows, no row is added.
				if (!reader.Read())
					return rows;
			}

			// After the skip, at most pageLength rows are added, and a short result simply ends
			// the loop. With start 10 and pageLength 5, the zero-based rows 10 to 14 are added; a
			// pageLength of 0 or less adds nothing.
			for (int read = 0; read < pageLength; read++)
			{
				if (!reader.Read())
					break;

				string trackingKey = null;
				DocumentPropertyValue item = null;
				if (useEntityFactory)
				{
					// The key is the entity name, a bar and the id from column 0, so id 42 gives
					// "DocumentPropertyValue|42". Column 0 must hold a non-null Int32; a DBNull or
					// a different numeric type makes this cast throw.
					trackingKey = new StringBuilder("DocumentPropertyValue").Append("|").Append((System.Int32)reader[0]).ToString();
					// With tracking on, this may return the instance already cached under the key,
					// so two reads of the same row can yield the same object. The state test below
					// decides whether that instance's fields are replaced.
					item = EntityManager.LocateOrCreate<DocumentPropertyValue>(trackingKey, "DocumentPropertyValue", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					// Without the entity factory the tracking key stays null, and null is what
					// gets stored as the entity's tracking key below.
					item = new DocumentPropertyValue();
				}

				// Fields are overwritten only in these cases: tracking is off, the item is newly
				// Added, PreserveChanges meets an Unchanged item, or DiscardChanges meets an item
				// that is not Unchanged. Under PreserveChanges, a tracked item with pending edits
				// keeps those edits and ignores the values in this row.
				if (!enableEntityTracking
					|| item.EntityState == EntityState.Added
					|| (currentLoadPolicy == LoadPolicy.PreserveChanges && item.EntityState == EntityState.Unchanged)
					|| (currentLoadPolicy == LoadPolicy.DiscardChanges && item.EntityState != EntityState.Unchanged))
				{
					// Events are off while the three columns are copied, so these assignments
					// raise no change notifications. They are turned back on only after
					// AcceptChanges.
					item.SuppressEntityEvents = true;
					item.PropertyValueId = (System.Int32)reader[0];
					// Column 1 may be DBNull, which becomes a null display name. Columns 0 and 2
					// are cast with no null test.
					item.PropertyValueDisplayName = reader.IsDBNull(1) ? null : (System.String)reader[1];
					// The reader's column order must be id, display name, property type id, and
					// column 2 must be an Int16 for this cast to succeed.
					item.PropertyTypeId = (System.Int16)reader[2];
					item.EntityTrackingKey = trackingKey;
					// This makes the values just read the unchanged baseline, so the entity does
					// not count as modified right after loading.
					item.AcceptChanges();
					item.SuppressEntityEvents = false;
				}
				// The item is added whether or not its fields were refreshed, so the collection
				// gets exactly one entry per row read within the page.
				rows.Add(item);
			}
			// rows is the caller's collection; entries it already held stay, and this page is
			// appended after them.
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyValue"/> object from the next row of the reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyValue entity)
		{
			// Only the next row is read. With no row left, the entity keeps its current values and
			// no error is raised.
			if (!reader.Read())
				return;

			// This uses the same ordinal layout as Fill: 0 is the id, 1 the nullable display name,
			// 2 the Int16 property type id.
			entity.PropertyValueId = (System.Int32)reader[0];
			entity.PropertyValueDisplayName = reader.IsDBNull(1) ? null : (System.String)reader[1];
			entity.PropertyTypeId = (System.Int16)reader[2];
			// Unlike Fill, entity events are not suppressed here and the tracking key is not set.
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyValue"/> object from the first row of the first table of the DataSet.
		/// </summary>
		/// <param name="dataSet">The data set.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyValue entity)
		{
			// Only the first row of the first table is used. An empty table makes Rows[0] throw
			// IndexOutOfRangeException, and a DataSet without tables fails on Tables[0].
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			// Columns here are read by name, so the result set's column names must match, while
			// their positions do not matter.
			entity.PropertyValueId = (System.Int32)dataRow["Property_Value_ID"];
			// A DBNull display name becomes null; the id and type id columns are cast directly.
			entity.PropertyValueDisplayName = Convert.IsDBNull(dataRow["Property_Value_Display_Name"]) ? null : (System.String)dataRow["Property_Value_Display_Name"];
			entity.PropertyTypeId = (System.Int16)dataRow["Property_Type_ID"];
			entity.AcceptChanges();
		}

		#endregion
	
		#region DeepLoad methods
		
		// The following shows the hierarchical type structure
		// To prevent circular references, only one parent is loaded
		// -Parent 1st Level
		//   -Child 2nd Level
		//     -Child 3rd Level
		// DeepLoad will load a type's inherited lookup items and all first level child collections
		// DeepLoad all method will load a type's inherited lookup items and all child collections of the entire hierarchy


		/// <summary>
		/// Deep Loads the <see cref="IEntity"/>  object with criteria based of the child 
		/// property collection only N Levels Deep based on the <see cref="System.Type"/> collection supplied.
		/// for a single type using the current lookup search properties. Add is called internally so that the
		/// loaded entites are not marked dirty. N Level is supplied using the System.Type[].
		/// </summary>
		/// <remarks>
		/// This method should be overriden in the derived class to force a deep load with the necessary form of the method with the entity's
		/// known child collections and parents. You can force a load of the entire object hierachy using this method only if you know each collection type
		/// for every entity collection in the hierarchy. Use DeepLoadAll if you want to load the entire hierarchy without needing to know each collection type.
		/// 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored: nothing is loaded and no error is raised.
			if (entity == null)
				return;
					
			#region PropertyTypeIdSource	
			// The property type is fetched only when no source is attached yet. An attached
			// PropertyTypeIdSource is kept as it is, even if PropertyTypeId no longer matches it.
			if (CanDeepLoad(entity, "DocumentPropertyType|PropertyTypeIdSource", deepLoadType, innerList) 
				&& entity.PropertyTypeIdSource == null)
			{
				// The key is built from the single primary key value, PropertyTypeId, so the
				// lookup uses the key form that EntityLocator builds for that type.
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropertyTypeId;
				// The entity cache is tried before the database. A hit reuses the tracked instance
				// and skips the query; a miss falls through to the provider lookup by
				// PropertyTypeId.
				MeltaRex.NetTiers.Entities.DocumentPropertyType tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyType>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyType), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.PropertyTypeIdSource = tmpEntity;
				else
					entity.PropertyTypeIdSource = DataRepository.DocumentPropertyTypeProvider.GetByPropertyTypeId(transactionManager, entity.PropertyTypeId);
					
				// The parent is deep loaded at once rather than queued with the children below.
				if (deep && entity.PropertyTypeIdSource != null)
				{
					// SkipChildren is set while the parent type is deep loaded, so the parent's
					// child collections are not loaded and the walk does not come back down to
					// this value. It is reset right after, so the children below load normally.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyTypeProvider.DeepLoad(transactionManager, entity.PropertyTypeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion PropertyTypeIdSource
			
			// Load Parent 1 Level
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = 
				new Dictionary<string, KeyValuePair<Delegate, object>>();
			//Composite Properties
			if (CanDeepLoad(entity, "List<DocumentPropertyValue>|PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord", deepLoadType, innerList))
			{
				// Each child is fetched right away, but its own deep load is only queued in
				// deepHandles and runs after every direct child is attached. This collection is
				// filled by the parent-id lookup; the collection at 1507 is filled by the value-id
				// lookup.
				entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = DataRepository.DocumentPropertyValueProvider.GetByParentPropertyValueIdFromDocumentPropertyTypeDetailRecord(transactionManager, entity.PropertyValueId);
				// This test is for null, so an empty collection is still queued. The collections
				// tested with Count > 0 queue nothing when empty.
				if (deep && entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord != null)
				{
					// Each key appears once in this method, and Dictionary.Add throws
					// ArgumentException on a repeated key, so any new child needs a key of its
					// own.
					deepHandles.Add("PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyValue >) DataRepository.DocumentPropertyValueProvider.DeepLoad,new object[] { transactionManager, entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, deep, deepLoadType, childTypes, innerList }));
				}
			}

			// This is a one-to-one child, a single object or null, which is why its queued load
			// uses DeepLoadSingleHandle.
			if (CanDeepLoad(entity, "DocumentPropertyValueDataTypeFile|DocumentPropertyValueDataTypeFile", deepLoadType, innerList))
			{
				// The file row is matched through PropValueId against this value's id.
				entity.DocumentPropertyValueDataTypeFile = DataRepository.DocumentPropertyValueDataTypeFileProvider.GetByPropValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueDataTypeFile != null)
				{
					deepHandles.Add("DocumentPropertyValueDataTypeFile",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< DocumentPropertyValueDataTypeFile >) DataRepository.DocumentPropertyValueDataTypeFileProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueDataTypeFile, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyTypeDetailRecord>|DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId", deepLoadType, innerList))
			{
				// Count is read below without a null test, so this lookup must give an empty
				// collection, not null, when nothing matches.
				entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId = DataRepository.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyTypeDetailRecord >) DataRepository.DocumentPropertyTypeDetailRecordProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>|DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection", deepLoadType, innerList))
			{
				// Relationship rows are matched on ValueId; Count is read below without a null
				// test.
				entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetByValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyTypeRelationshipXdocumentPropertyValue >) DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyValueLinkGroupXdocumentPropertyValue>|DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection", deepLoadType, innerList))
			{
				// Link-group cross rows are matched on DocumentPropertyValueId; the link groups
				// reached through these rows are loaded at 1467.
				entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = DataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyValueLinkGroupXdocumentPropertyValue >) DataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<UserGroup>|GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup", deepLoadType, innerList))
			{
				// User groups are reached through the cross table; the cross rows themselves are
				// loaded at 1497.
				entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup = DataRepository.UserGroupProvider.GetByValueIdFromDocumentPropertyValueXuserGroup(transactionManager, entity.PropertyValueId);
				if (deep && entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup != null)
				{
					deepHandles.Add("GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< UserGroup >) DataRepository.UserGroupProvider.DeepLoad,new object[] { transactionManager, entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyValueLinkGroup>|DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = DataRepository.DocumentPropertyValueLinkGroupProvider.GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue != null)
				{
					deepHandles.Add("DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyValueLinkGroup >) DataRepository.DocumentPropertyValueLinkGroupProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyValueXuserInfo>|DocumentPropertyValueXuserInfoCollection", deepLoadType, innerList))
			{
				// User cross rows are matched on ValueId; the users reached through them are
				// loaded at 1517.
				entity.DocumentPropertyValueXuserInfoCollection = DataRepository.DocumentPropertyValueXuserInfoProvider.GetByValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueXuserInfoCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueXuserInfoCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyValueXuserInfo >) DataRepository.DocumentPropertyValueXuserInfoProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueXuserInfoCollection, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "DocumentPropertyValueIcon|DocumentPropertyValueIcon", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueIcon = DataRepository.DocumentPropertyValueIconProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueIcon != null)
				{
					deepHandles.Add("DocumentPropertyValueIcon",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< DocumentPropertyValueIcon >) DataRepository.DocumentPropertyValueIconProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueIcon, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyValueXuserGroup>|DocumentPropertyValueXuserGroupCollection", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueXuserGroupCollection = DataRepository.DocumentPropertyValueXuserGroupProvider.GetByValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueXuserGroupCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueXuserGroupCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyValueXuserGroup >) DataRepository.DocumentPropertyValueXuserGroupProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueXuserGroupCollection, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyValue>|ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord", deepLoadType, innerList))
			{
				// This collection comes from the value-id lookup, the reverse of the pairing at
				// 1407.
				entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueIdFromDocumentPropertyTypeDetailRecord(transactionManager, entity.PropertyValueId);
				if (deep && entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord != null)
				{
					deepHandles.Add("ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyValue >) DataRepository.DocumentPropertyValueProvider.DeepLoad,new object[] { transactionManager, entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<UserInfo>|UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo", deepLoadType, innerList))
			{
				entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo = DataRepository.UserInfoProvider.GetByValueIdFromDocumentPropertyValueXuserInfo(transactionManager, entity.PropertyValueId);
				if (deep && entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo != null)
				{
					deepHandles.Add("UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< UserInfo >) DataRepository.UserInfoProvider.DeepLoad,new object[] { transactionManager, entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "DocumentPropertyValueDataType|DocumentPropertyValueDataType", deepLoadType, innerList))
			{
				// This one-to-one child is matched on PropertyValueId and is queued only when
				// found.
				entity.DocumentPropertyValueDataType = DataRepository.DocumentPropertyValueDataTypeProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueDataType != null)
				{
					deepHandles.Add("DocumentPropertyValueDataType",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< DocumentPropertyValueDataType >) DataRepository.DocumentPropertyValueDataTypeProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueDataType, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "DocumentPropertyValueGrade|DocumentPropertyValueGrade", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueGrade = DataRepository.DocumentPropertyValueGradeProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueGrade != null)
				{
					deepHandles.Add("DocumentPropertyValueGrade",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< DocumentPropertyValueGrade >) DataRepository.DocumentPropertyValueGradeProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueGrade, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "List<DocumentPropertyTypeDetailRecord>|DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId", deepLoadType, innerList))
			{
				// These are detail records where this value is the PropertyValueId, as opposed to
				// the parent id used at 1427.
				entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId = DataRepository.DocumentPropertyTypeDetailRecordProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< DocumentPropertyTypeDetailRecord >) DataRepository.DocumentPropertyTypeDetailRecordProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId, deep, deepLoadType, childTypes, innerList }));
				}
			}

			if (CanDeepLoad(entity, "DocumentPropertyValueToolTip|DocumentPropertyValueToolTip", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueToolTip = DataRepository.DocumentPropertyValueToolTipProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
				if (deep && entity.DocumentPropertyValueToolTip != null)
				{
					deepHandles.Add("DocumentPropertyValueToolTip",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< DocumentPropertyValueToolTip >) DataRepository.DocumentPropertyValueToolTipProvider.DeepLoad,new object[] { transactionManager, entity.DocumentPropertyValueToolTip, deep, deepLoadType, childTypes, innerList }));
				}
			}
			
			// Execute all DeepLoad methods

			foreach(KeyValuePair<Delegate, object> deepLoadHandle in deepHandles.Values)
			{
				// Each queued load gets its stored argument array, and DynamicInvoke wraps any
				// inner exception in a TargetInvocationException. The same DeepSession is handed
				// to every nested call, and the order of the queued loads is not specified.
				deepLoadHandle.Key.DynamicInvoke((object[])deepLoadHandle.Value);				
			}

			deepHandles = null;

		}

		
		#endregion 
			
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValue object 
		/// with criteria based of the child 
		/// property collection only N Levels Deep based on the <see cref="System.Type[]"/> collection supplied.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue"/> to save.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValue entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and returns false, the only path that returns false.
			if (entity == null)
				return false;

			#region PropertyTypeIdSource	
			// The property type is saved before this value so that its key exists and can be
			// copied into PropertyTypeId.
			if (CanDeepSave(entity, "DocumentPropertyType|PropertyTypeIdSource", deepSaveType, innerList) 
				&& entity.PropertyTypeIdSource != null)
			{
				DataRepository.DocumentPropertyTypeProvider.Save(transactionManager, entity.PropertyTypeIdSource);
				// This copies the parent's key back into the foreign key before the root row is
				// written. For example, a type saved with id 7 sets PropertyTypeId to 7.
				entity.PropertyTypeId = entity.PropertyTypeIdSource.PropertyTypeId;
			}
			#endregion 
			

			// A live root is saved here, before any child, so its PropertyValueId is set before
			// being copied into the one-to-one children below. A deleted root is not saved here;
			// it is saved only at the end, after the queued child saves have run.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			#region Composite Parent Properties
			// Save Root First - In Order of Dependency
			
			// Call Save Method for each dependent 1:1
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// Deep Save Properties
			if (CanDeepSave(entity.DocumentPropertyValueDataTypeFile, "DocumentPropertyValueDataTypeFile|DocumentPropertyValueDataTypeFile", deepSaveType, innerList) 
				&& entity.DocumentPropertyValueDataTypeFile != null)
			{
				// The root's id goes into the child's foreign key now, while the child's own save
				// waits in the queue. This is why the root save above must come first.
				entity.DocumentPropertyValueDataTypeFile.PropValueId = entity.PropertyValueId;
				deepHandles.Add("DocumentPropertyValueDataTypeFile",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<DocumentPropertyValueDataTypeFile>) DataRepository.DocumentPropertyValueDataTypeFileProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyValueDataTypeFile, deepSaveType, childTypes, innerList }
					));

			}

			// This follows the same pattern as the file child: the root id is copied now and the
			// save is queued.
			if (CanDeepSave(entity.DocumentPropertyValueIcon, "DocumentPropertyValueIcon|DocumentPropertyValueIcon", deepSaveType, innerList) 
				&& entity.DocumentPropertyValueIcon != null)
			{
				// The icon's PropertyValueId must equal the root's id before its queued save runs.
				entity.DocumentPropertyValueIcon.PropertyValueId = entity.PropertyValueId;
				deepHandles.Add("DocumentPropertyValueIcon",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<DocumentPropertyValueIcon>) DataRepository.DocumentPropertyValueIconProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyValueIcon, deepSaveType, childTypes, innerList }
					));

			}

			if (CanDeepSave(entity.DocumentPropertyValueDataType, "DocumentPropertyValueDataType|DocumentPropertyValueDataType", deepSaveType, innerList) 
				&& entity.DocumentPropertyValueDataType != null)
			{
				entity.DocumentPropertyValueDataType.PropertyValueId = entity.PropertyValueId;
				deepHandles.Add("DocumentPropertyValueDataType",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<DocumentPropertyValueDataType>) DataRepository.DocumentPropertyValueDataTypeProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyValueDataType, deepSaveType, childTypes, innerList }
					));

			}

			if (CanDeepSave(entity.DocumentPropertyValueGrade, "DocumentPropertyValueGrade|DocumentPropertyValueGrade", deepSaveType, innerList) 
				&& entity.DocumentPropertyValueGrade != null)
			{
				// The grade's key is set from the root id, which is final only because the root
				// was saved at 1603.
				entity.DocumentPropertyValueGrade.PropertyValueId = entity.PropertyValueId;
				deepHandles.Add("DocumentPropertyValueGrade",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<DocumentPropertyValueGrade>) DataRepository.DocumentPropertyValueGradeProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyValueGrade, deepSaveType, childTypes, innerList }
					));

			}

			if (CanDeepSave(entity.DocumentPropertyValueToolTip, "DocumentPropertyValueToolTip|DocumentPropertyValueToolTip", deepSaveType, innerList) 
				&& entity.DocumentPropertyValueToolTip != null)
			{
				// The tooltip takes the root id the same way; a null tooltip is skipped by the
				// null test above.
				entity.DocumentPropertyValueToolTip.PropertyValueId = entity.PropertyValueId;
				deepHandles.Add("DocumentPropertyValueToolTip",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<DocumentPropertyValueToolTip>) DataRepository.DocumentPropertyValueToolTipProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyValueToolTip, deepSaveType, childTypes, innerList }
					));

			}
			#endregion Composite Parent Properties

			#region Composite Child Properties

			//Composite Children
			if (CanDeepSave(entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, "List<DocumentPropertyValue>|PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord", deepSaveType, innerList)) 
			{
				// A list whose only changes are removals still passes this test, so those removals
				// reach the database.
				if (entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord.Count > 0 || entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord.DeletedItems.Count > 0)
				{
					// The collection is saved at once, before its queued deep save runs for the
					// collection's own children.
					DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord);
					
					deepHandles.Add("PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValue >) DataRepository.DocumentPropertyValueProvider.DeepSave,
						new object[] { transactionManager, entity.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup, "List<UserGroup>|GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup", deepSaveType, innerList)) 
			{
				if (entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup.Count > 0 || entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup.DeletedItems.Count > 0)
				{
					// User groups in this list are saved directly first, then queued for a deep
					// save of their own children.
					DataRepository.UserGroupProvider.Save(transactionManager, entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup);
					
					deepHandles.Add("GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< UserGroup >) DataRepository.UserGroupProvider.DeepSave,
						new object[] { transactionManager, entity.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, "List<DocumentPropertyValueLinkGroup>|DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue", deepSaveType, innerList)) 
			{
				if (entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue.Count > 0 || entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue.DeletedItems.Count > 0)
				{
					// Link groups are saved directly first, then queued for a deep save of their
					// own children.
					DataRepository.DocumentPropertyValueLinkGroupProvider.Save(transactionManager, entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue);
					
					deepHandles.Add("DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValueLinkGroup >) DataRepository.DocumentPropertyValueLinkGroupProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, "List<DocumentPropertyValue>|ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord", deepSaveType, innerList)) 
			{
				if (entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord.Count > 0 || entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord.DeletedItems.Count > 0)
				{
					// This list, filled from the value-id lookup, is saved and queued the same way
					// as the list at 1675.
					DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord);
					
					deepHandles.Add("ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValue >) DataRepository.DocumentPropertyValueProvider.DeepSave,
						new object[] { transactionManager, entity.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo, "List<UserInfo>|UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo", deepSaveType, innerList)) 
			{
				if (entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo.Count > 0 || entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo.DeletedItems.Count > 0)
				{
					// User infos are saved directly first, then queued for a deep save.
					DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo);
					
					deepHandles.Add("UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< UserInfo >) DataRepository.UserInfoProvider.DeepSave,
						new object[] { transactionManager, entity.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId, "List<DocumentPropertyTypeDetailRecord>|DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId", deepSaveType, innerList)) 
			{
				// Foreign keys are taken from attached source objects before queuing, so a source
				// saved earlier in this call passes on its current id. These rows are not saved
				// directly here; they are written only by the queued deep save.
				foreach(DocumentPropertyTypeDetailRecord tmpEntity in entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId)
				{
					if(tmpEntity.ParentPropertyValueIdSource != null)
					{
						tmpEntity.ParentPropertyValueId = tmpEntity.ParentPropertyValueIdSource.PropertyValueId;
					}

					if(tmpEntity.PropertyValueIdSource != null)
					{
						tmpEntity.PropertyValueId = tmpEntity.PropertyValueIdSource.PropertyValueId;
					}

				}

				if (entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId.Count > 0 || entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyTypeDetailRecord >) DataRepository.DocumentPropertyTypeDetailRecordProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, "List<DocumentPropertyTypeRelationshipXdocumentPropertyValue>|DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection", deepSaveType, innerList)) 
			{
				foreach(DocumentPropertyTypeRelationshipXdocumentPropertyValue tmpEntity in entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection)
				{
					// When a source is attached, its id takes precedence over the root's id.
					if(tmpEntity.ValueIdSource != null)
					{
						tmpEntity.ValueId = tmpEntity.ValueIdSource.PropertyValueId;
					}
					else
					{
						// Only this collection falls back to the root's id when no source is
						// attached, so every relationship row ends up tied to this value. In the
						// other collections, a row with no source keeps whatever id it already
						// holds.
						tmpEntity.ValueId = entity.PropertyValueId;
					}
				}

				if (entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.Count > 0 || entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyTypeRelationshipXdocumentPropertyValue >) DataRepository.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, "List<DocumentPropertyValueLinkGroupXdocumentPropertyValue>|DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection", deepSaveType, innerList)) 
			{
				foreach(DocumentPropertyValueLinkGroupXdocumentPropertyValue tmpEntity in entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection)
				{
					if(tmpEntity.DocumentPropertyValueIdSource != null)
					{
						tmpEntity.DocumentPropertyValueId = tmpEntity.DocumentPropertyValueIdSource.PropertyValueId;
					}

					if(tmpEntity.DocumentPropertyValueLinkGroupIdSource != null)
					{
						// A link group's key is its Id property, not a PropertyValueId.
						tmpEntity.DocumentPropertyValueLinkGroupId = tmpEntity.DocumentPropertyValueLinkGroupIdSource.Id;
					}

				}

				if (entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection.Count > 0 || entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValueLinkGroupXdocumentPropertyValue >) DataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.DocumentPropertyValueXuserInfoCollection, "List<DocumentPropertyValueXuserInfo>|DocumentPropertyValueXuserInfoCollection", deepSaveType, innerList)) 
			{
				foreach(DocumentPropertyValueXuserInfo tmpEntity in entity.DocumentPropertyValueXuserInfoCollection)
				{
					if(tmpEntity.ValueIdSource != null)
					{
						tmpEntity.ValueId = tmpEntity.ValueIdSource.PropertyValueId;
					}

					if(tmpEntity.UserIdSource != null)
					{
						// A user's key is UserId; rows with no attached user keep the UserId they
						// already hold.
						tmpEntity.UserId = tmpEntity.UserIdSource.UserId;
					}

				}

				if (entity.DocumentPropertyValueXuserInfoCollection.Count > 0 || entity.DocumentPropertyValueXuserInfoCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueXuserInfoCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValueXuserInfo >) DataRepository.DocumentPropertyValueXuserInfoProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyValueXuserInfoCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.DocumentPropertyValueXuserGroupCollection, "List<DocumentPropertyValueXuserGroup>|DocumentPropertyValueXuserGroupCollection", deepSaveType, innerList)) 
			{
				foreach(DocumentPropertyValueXuserGroup tmpEntity in entity.DocumentPropertyValueXuserGroupCollection)
				{
					if(tmpEntity.ValueIdSource != null)
					{
						tmpEntity.ValueId = tmpEntity.ValueIdSource.PropertyValueId;
					}

					if(tmpEntity.GroupIdSource != null)
					{
						// A group's key is GroupId; rows with no attached group keep the GroupId
						// they already hold.
						tmpEntity.GroupId = tmpEntity.GroupIdSource.GroupId;
					}

				}

				if (entity.DocumentPropertyValueXuserGroupCollection.Count > 0 || entity.DocumentPropertyValueXuserGroupCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueXuserGroupCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValueXuserGroup >) DataRepository.DocumentPropertyValueXuserGroupProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyValueXuserGroupCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
	
			if (CanDeepSave(entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId, "List<DocumentPropertyTypeDetailRecord>|DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId", deepSaveType, innerList)) 
			{
				// Both foreign keys come from the attached sources, as for the parent-id
				// collection at 1738.
				foreach(DocumentPropertyTypeDetailRecord tmpEntity in entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId)
				{
					if(tmpEntity.ParentPropertyValueIdSource != null)
					{
						tmpEntity.ParentPropertyValueId = tmpEntity.ParentPropertyValueIdSource.PropertyValueId;
					}

					if(tmpEntity.PropertyValueIdSource != null)
					{
						tmpEntity.PropertyValueId = tmpEntity.PropertyValueIdSource.PropertyValueId;
					}

				}

				if (entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId.Count > 0 || entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyTypeDetailRecord >) DataRepository.DocumentPropertyTypeDetailRecordProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion Composite Child Properties
			
			// Execute all DeepSave methods

			foreach(KeyValuePair<Delegate, object> deepSaveHandle in deepHandles.Values)
			{
				// Each queued save gets its stored argument array, and DynamicInvoke wraps any
				// exception thrown inside in a TargetInvocationException. Dictionary enumeration
				// order is not specified, so no queued save may depend on another having run
				// first; every foreign key was already set before queuing.
				deepSaveHandle.Key.DynamicInvoke((object[])deepSaveHandle.Value);				
			}

			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			deepHandles = null;

			// The method returns true whenever the entity is not null; any failure surfaces only
			// as an exception.
			return true;
		}//end method

		#endregion

	} // end class
	
} // end namespace
