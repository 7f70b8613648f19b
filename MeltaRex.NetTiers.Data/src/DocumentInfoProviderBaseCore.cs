using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using Entities=MeltaRex.NetTiers.Entities;
using Data=MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentInfoProviderBase"/> implementation.
	/// It exposes predefined CRUD methods (all standard methods needed for any entity) and all Finder methods found in the Document table.
	///</summary>
	public abstract class DocumentInfoProviderBaseCore : EntityProviderBase< Entities.DocumentInfo, Entities.DocumentInfoKey >
	{
		#region GetByNodeIdFromDocumentGroupNodeDocumentRecord
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.
        /// </summary>
        /// <param name="_nodeId"> A <see cref="System.Int32"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(System.Int32 _nodeId)
		{
			int count = -1;
			// start 0 with pageLength int.MaxValue means the whole result set is read. The
			// discarded count is only a placeholder for the out parameter.
			return GetByNodeIdFromDocumentGroupNodeDocumentRecord(null, _nodeId,0,int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.
        /// </summary>
        /// <param name="_nodeId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(System.Int32 _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeIdFromDocumentGroupNodeDocumentRecord(null, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_nodeId"> A <see cref="System.Int32"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, System.Int32 _nodeId)
		{
			int count = -1;
			return GetByNodeIdFromDocumentGroupNodeDocumentRecord(transactionManager, _nodeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_nodeId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, System.Int32 _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeIdFromDocumentGroupNodeDocumentRecord(transactionManager, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.
        /// </summary>
        /// <param name="_nodeId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByNodeId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(System.Int32 _nodeId, int start, int pageLength, out int count)
		{
			return GetByNodeIdFromDocumentGroupNodeDocumentRecord(null, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo rows linked to a document group node.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_nodeId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public abstract Entities.TList<Entities.DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, System.Int32 _nodeId, int start, int pageLength, out int count);
		
		#endregion GetByNodeIdFromDocumentGroupNodeDocumentRecord

		#region GetByPropertyValueIdFromDocumentPropertyRecord
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.
        /// </summary>
        /// <param name="_propertyValueId"> A <see cref="System.Int32"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(System.Int32 _propertyValueId)
		{
			int count = -1;
			return GetByPropertyValueIdFromDocumentPropertyRecord(null, _propertyValueId,0,int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.
        /// </summary>
        /// <param name="_propertyValueId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueIdFromDocumentPropertyRecord(null, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_propertyValueId"> A <see cref="System.Int32"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(TransactionManager transactionManager, System.Int32 _propertyValueId)
		{
			int count = -1;
			return GetByPropertyValueIdFromDocumentPropertyRecord(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_propertyValueId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueIdFromDocumentPropertyRecord(transactionManager, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.
        /// </summary>
        /// <param name="_propertyValueId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByPropertyValueId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueIdFromDocumentPropertyRecord(null, _propertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo rows linked to a property value.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_propertyValueId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public abstract Entities.TList<Entities.DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		
		#endregion GetByPropertyValueIdFromDocumentPropertyRecord

		#region GetByUserIdFromUserViewAccessToDocumentInfo
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.
        /// </summary>
        /// <param name="_userId"> A <see cref="System.Int16"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(System.Int16 _userId)
		{
			int count = -1;
			return GetByUserIdFromUserViewAccessToDocumentInfo(null, _userId,0,int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.
        /// </summary>
        /// <param name="_userId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdFromUserViewAccessToDocumentInfo(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userId"> A <see cref="System.Int16"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager, System.Int16 _userId)
		{
			int count = -1;
			return GetByUserIdFromUserViewAccessToDocumentInfo(transactionManager, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdFromUserViewAccessToDocumentInfo(transactionManager, _userId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.
        /// </summary>
        /// <param name="_userId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(System.Int16 _userId, int start, int pageLength, out int count)
		{
			return GetByUserIdFromUserViewAccessToDocumentInfo(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo rows a user has view access to.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public abstract Entities.TList<Entities.DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count);
		#endregion GetByUserIdFromUserViewAccessToDocumentInfo
		
		#region Get By Index Functions

		#region Delete
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Entities.DocumentInfoKey key)
		{
			// Deletes by the key's DocumentId alone, since that is the only key member used.
			return Delete(transactionManager, key.DocumentId);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentInfo_MaterializedView_Delete' stored procedure.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param> 
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_Delete' stored procedure.</remarks>
		/// <returns>Returns true</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _documentId);
		
		/// <summary>
		///	This method wrap the '_DocumentInfo_MaterializedView_Delete' stored procedure.
		/// </summary>
		/// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param> 
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_Delete' stored procedure.</remarks>
		public bool Delete(System.Int32 _documentId)
		{
			// A null transaction manager lets the implementation run outside any caller
			// transaction.
			return Delete(null, _documentId);
		}

		#endregion

		#region GetByUserIdLastDownloaded
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.
        /// </summary>
        /// <param name="_userIdLastDownloaded"> A <see cref="System.Nullable&lt;System.Int16&gt;"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdLastDownloaded(System.Nullable<System.Int16> _userIdLastDownloaded)
		{
			int count = -1;
			// A null user id is passed on as it is. How a null filter matches rows is decided by
			// the implementation.
			return GetByUserIdLastDownloaded(null, _userIdLastDownloaded,0,int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userIdLastDownloaded"> A <see cref="System.Nullable&lt;System.Int16&gt;"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdLastDownloaded(TransactionManager transactionManager, System.Nullable<System.Int16> _userIdLastDownloaded)
		{
			int count = -1;
			return GetByUserIdLastDownloaded(transactionManager, _userIdLastDownloaded, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userIdLastDownloaded"> A <see cref="System.Nullable&lt;System.Int16&gt;"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdLastDownloaded(TransactionManager transactionManager, System.Nullable<System.Int16> _userIdLastDownloaded, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdLastDownloaded(transactionManager, _userIdLastDownloaded, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.
        /// </summary>
        /// <param name="_userIdLastDownloaded"> A <see cref="System.Nullable&lt;System.Int16&gt;"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdLastDownloaded(System.Nullable<System.Int16> _userIdLastDownloaded, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdLastDownloaded(null, _userIdLastDownloaded, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.
        /// </summary>
        /// <param name="_userIdLastDownloaded"> A <see cref="System.Nullable&lt;System.Int16&gt;"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdLastDownloaded' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdLastDownloaded(System.Nullable<System.Int16> _userIdLastDownloaded, int start, int pageLength, out int count)
		{
			return GetByUserIdLastDownloaded(null, _userIdLastDownloaded, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo rows last downloaded by a user.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userIdLastDownloaded"> A <see cref="System.Nullable&lt;System.Int16&gt;"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public abstract Entities.TList<Entities.DocumentInfo> GetByUserIdLastDownloaded(TransactionManager transactionManager, System.Nullable<System.Int16> _userIdLastDownloaded, int start, int pageLength, out int count);
		#endregion

		#region GetByUserIdCreator
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.
        /// </summary>
        /// <param name="_userIdCreator"> A <see cref="System.Int16"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdCreator(System.Int16 _userIdCreator)
		{
			int count = -1;
			return GetByUserIdCreator(null, _userIdCreator,0,int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userIdCreator"> A <see cref="System.Int16"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdCreator(TransactionManager transactionManager, System.Int16 _userIdCreator)
		{
			int count = -1;
			return GetByUserIdCreator(transactionManager, _userIdCreator, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userIdCreator"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdCreator(TransactionManager transactionManager, System.Int16 _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdCreator(transactionManager, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.
        /// </summary>
        /// <param name="_userIdCreator"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdCreator(System.Int16 _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.
        /// </summary>
        /// <param name="_userIdCreator"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByUserIdCreator' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByUserIdCreator(System.Int16 _userIdCreator, int start, int pageLength, out int count)
		{
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo rows created by a user.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_userIdCreator"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public abstract Entities.TList<Entities.DocumentInfo> GetByUserIdCreator(TransactionManager transactionManager, System.Int16 _userIdCreator, int start, int pageLength, out int count);

		#endregion

		#region Get
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key key parameter.
		/// </summary>
		/// <remarks>
		/// 	This methods gets the data from the datasource in a strongly typed
		/// 	<see cref="DocumentInfo"/> object. 
		/// </remarks>
		/// <param name="transactionManager">
		///		The <see cref="TransactionManager"/> object.
		/// </param>
		/// <param name="key">
		/// 	DocumentInfoKey Key.
		///		Document entity.
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>
		/// 	An instance of the <see cref="DocumentInfo"/> class.
		/// </returns>
		public override Entities.DocumentInfo Get(TransactionManager transactionManager, Entities.DocumentInfoKey key, int start, int pageLength)
		{
			// start and pageLength are passed through, although GetByDocumentId returns a single
			// entity.
			return GetByDocumentId(transactionManager, key.DocumentId, start, pageLength);
		}
		
		
		#endregion

		#region GetByDocumentActive
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.
        /// </summary>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByDocumentActive(System.Boolean _documentActive)
		{
			int count = -1;
			return GetByDocumentActive(null, _documentActive,0,int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.
        /// </summary>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByDocumentActive(System.Boolean _documentActive, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentActive(null, _documentActive, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByDocumentActive(TransactionManager transactionManager, System.Boolean _documentActive)
		{
			int count = -1;
			return GetByDocumentActive(transactionManager, _documentActive, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByDocumentActive(TransactionManager transactionManager, System.Boolean _documentActive, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentActive(transactionManager, _documentActive, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.
        /// </summary>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public Entities.TList<Entities.DocumentInfo> GetByDocumentActive(System.Boolean _documentActive, int start, int pageLength, out int count)
		{
			return GetByDocumentActive(null, _documentActive, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo rows with the given active flag.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.TList&lt;DocumentInfo&gt;"/> instance.</returns>
		public abstract Entities.TList<Entities.DocumentInfo> GetByDocumentActive(TransactionManager transactionManager, System.Boolean _documentActive, int start, int pageLength, out int count);
		#endregion

		#region GetByDocumentIdDocumentActive
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.
        /// </summary>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentIdDocumentActive(System.Int32 _documentId, System.Boolean _documentActive)
		{
			int count = -1;
			// Even this single-entity lookup goes through the paged overload with an unlimited
			// page.
			return GetByDocumentIdDocumentActive(null, _documentId, _documentActive, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.
        /// </summary>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentIdDocumentActive(System.Int32 _documentId, System.Boolean _documentActive, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdDocumentActive(null, _documentId, _documentActive, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentIdDocumentActive(TransactionManager transactionManager, System.Int32 _documentId, System.Boolean _documentActive)
		{
			int count = -1;
			return GetByDocumentIdDocumentActive(transactionManager, _documentId, _documentActive, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentIdDocumentActive(TransactionManager transactionManager, System.Int32 _documentId, System.Boolean _documentActive, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdDocumentActive(transactionManager, _documentId, _documentActive, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.
        /// </summary>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentIdDocumentActive' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentIdDocumentActive(System.Int32 _documentId, System.Boolean _documentActive, int start, int pageLength, out int count)
		{
			return GetByDocumentIdDocumentActive(null, _documentId, _documentActive, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo row with the given id and active flag.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
        /// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public abstract Entities.DocumentInfo GetByDocumentIdDocumentActive(TransactionManager transactionManager, System.Int32 _documentId, System.Boolean _documentActive, int start, int pageLength, out int count);
		#endregion

		#region GetByDocumentId
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.
        /// </summary>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentId(System.Int32 _documentId)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.
        /// </summary>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentId(System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.
        /// </summary>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>This method wrap the '_DocumentInfo_MaterializedView_GetByDocumentId' stored procedure.</remarks>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public Entities.DocumentInfo GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
        ///	Gets the DocumentInfo row with the given id.
        /// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="Entities.DocumentInfo"/> instance.</returns>
		public abstract Entities.DocumentInfo GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count);
		#endregion

		#endregion Get By Index Functions
	
		#region Helper Functions
		
		/// <summary>
		/// 	Fill a TList&lt;DocumentInfo&gt; from a DataReader.
		/// </summary>
		/// <param name="reader">
		/// 	<see cref="IDataReader"/> object.
		/// </param>
		/// <param name="rows">
		/// 	The <see cref="TList&lt;DocumentInfo&gt;"/> to fill.
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>
		/// 	A <see cref="TList&lt;DocumentInfo&gt;"/> instance.
		/// </returns>
		public static Entities.TList<Entities.DocumentInfo> Fill(IDataReader reader, Entities.TList<Entities.DocumentInfo> rows, int start, int pageLength)
		{
			// get the provider and check the settings
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
				if (!reader.Read()) return rows; // not enough rows, just return
		
			// Reads at most pageLength rows after the skipped ones. With start 20 and pageLength
			// 10, rows 21 to 30 are returned, or fewer if the reader ends first.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break; // we are done
				// The key stays null when the entity factory is off, so untracked entities get a
				// null EntityTrackingKey.
				string key = null;
				
				Entities.DocumentInfo c = null;
				if (useEntityFactory) 
				{
					// The tracking key is "DocumentInfo|" plus the DocumentId in column 0, for
					// example "DocumentInfo|42". Any other code locating this entity must build
					// the same form.
					key = new System.Text.StringBuilder("DocumentInfo").Append("|").Append((System.Int32)reader[0]).ToString();
					c = Entities.EntityManager.LocateOrCreate<Entities.DocumentInfo>(
					key.ToString(), // EntityTrackingKey
					"DocumentInfo",  //Creational Type
					entityCreationFactoryType,  // Factory used to create entity
					enableEntityTracking); // If tracking enabled, should a new entity be created
				}
				else
				{
					c = new Entities.DocumentInfo();
				}
				
				// A tracked entity is filled only when it is new, when it is unchanged under
				// PreserveChanges, or when it has pending changes under DiscardChanges. Otherwise
				// its in-memory values win over the database row.
				if (!enableEntityTracking ||
				   (enableEntityTracking && c.EntityState == Entities.EntityState.Added) ||
				   (enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == Entities.EntityState.Unchanged) ||
				   (enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != Entities.EntityState.Unchanged))
				{
					// Events are suppressed so that setting fourteen properties raises no change
					// notifications. AcceptChanges then marks the entity unchanged before events
					// resume.
					c.SuppressEntityEvents = true; // turn off events while we set the properties
					// Columns are read by position 0 to 13. The stored procedure's select list
					// must keep this exact order and these types, or the casts throw.
					c.DocumentId = (System.Int32)reader[0];
					c.DocumentTitle = (System.String)reader[1];
					c.OriginalFileName = (System.String)reader[2];
					c.OutputFileName = (System.String)reader[3];
					c.FileExtension = (System.String)reader[4];
					// Only columns 5, 8, 10, 12 and 13 may be DB null. A null in any other column
					// throws InvalidCastException.
					c.DocumentSummary = (reader.IsDBNull(5))?null:(System.String)reader[5];
					c.DocumentSizeBytes = (System.Int64)reader[6];
					c.DateArchived = (System.DateTime)reader[7];
					c.DateLastDownloaded = (reader.IsDBNull(8))?null:(System.DateTime?)reader[8];
					c.UserIdCreator = (System.Int16)reader[9];
					c.UserIdLastDownloaded = (reader.IsDBNull(10))?null:(System.Int16?)reader[10];
					c.DocumentActive = (System.Boolean)reader[11];
					c.DateLastWriteTime = (reader.IsDBNull(12))?null:(System.DateTime?)reader[12];
					c.DisplayFileName = (reader.IsDBNull(13))?null:(System.String)reader[13];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// The entity is added even when the state check skipped filling it, so the page
				// always holds one item per row read.
				rows.Add(c);
			} // while
			return rows;
		}
	
		/// <summary>
		/// Refreshes the <see cref="DocumentInfo"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object to the data to refresh the entity with.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Entities.DocumentInfo entity)
		{
			// An empty reader leaves the entity untouched and does not call AcceptChanges.
			if (!reader.Read()) return;
			
			entity.DocumentId = (System.Int32)reader[0];
			entity.DocumentTitle = (System.String)reader[1];
			entity.OriginalFileName = (System.String)reader[2];
			entity.OutputFileName = (System.String)reader[3];
			entity.FileExtension = (System.String)reader[4];
			entity.DocumentSummary = (reader.IsDBNull(5))?null:(System.String)reader[5];
			entity.DocumentSizeBytes = (System.Int64)reader[6];
			entity.DateArchived = (System.DateTime)reader[7];
			entity.DateLastDownloaded = (reader.IsDBNull(8))?null:(System.DateTime?)reader[8];
			entity.UserIdCreator = (System.Int16)reader[9];
			entity.UserIdLastDownloaded = (reader.IsDBNull(10))?null:(System.Int16?)reader[10];
			entity.DocumentActive = (System.Boolean)reader[11];
			entity.DateLastWriteTime = (reader.IsDBNull(12))?null:(System.DateTime?)reader[12];
			entity.DisplayFileName = (reader.IsDBNull(13))?null:(System.String)reader[13];
			// AcceptChanges marks the refreshed values as the saved state, so they are not written
			// back as edits.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentInfo"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> object to the data to refresh the entity with.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Entities.DocumentInfo entity)
		{
			// Only the first row of the first table is used. An empty table throws rather than
			// being skipped.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
	
			// This overload reads by column name, so it is not tied to column order the way the
			// reader overloads are.
			entity.DocumentId = (System.Int32)dataRow["Document_ID"];
			entity.DocumentTitle = (System.String)dataRow["Document_Title"];
			entity.OriginalFileName = (System.String)dataRow["Original_File_Name"];
			entity.OutputFileName = (System.String)dataRow["Output_File_Name"];
			entity.FileExtension = (System.String)dataRow["File_Extension"];
			entity.DocumentSummary = Convert.IsDBNull(dataRow["Document_Summary"]) ? null : (System.String)dataRow["Document_Summary"];
			entity.DocumentSizeBytes = (System.Int64)dataRow["Document_Size_Bytes"];
			entity.DateArchived = (System.DateTime)dataRow["Date_Archived"];
			entity.DateLastDownloaded = Convert.IsDBNull(dataRow["Date_Last_Downloaded"]) ? null : (System.DateTime?)dataRow["Date_Last_Downloaded"];
			entity.UserIdCreator = (System.Int16)dataRow["User_ID_Creator"];
			entity.UserIdLastDownloaded = Convert.IsDBNull(dataRow["User_ID_Last_Downloaded"]) ? null : (System.Int16?)dataRow["User_ID_Last_Downloaded"];
			entity.DocumentActive = (System.Boolean)dataRow["Document_Active"];
			entity.DateLastWriteTime = Convert.IsDBNull(dataRow["Date_Last_Write_Time"]) ? null : (System.DateTime?)dataRow["Date_Last_Write_Time"];
			entity.DisplayFileName = Convert.IsDBNull(dataRow["Display_File_Name"]) ? null : (System.String)dataRow["Display_File_Name"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections with specific criteria. (Ex. Deep load only the AddressCollection from Customer entity.)
		/// 
		/// The <see cref="DeepSession"/> parameter allows a developer to 
		/// customize how entities are loaded from the database during DeepLoad.  The <see cref="DeepSession"/>
		/// allows a developer to specify whether to use a new or cached <see cref="TransactionManager"/>, manage
		/// the depth of a DeepLoad, manage whether or not to call Save on an <see cref="IEntity"/> instance if
		/// the precondition is met, and manage the behavior if a precondition is not met while doing
		/// a deep save graphs.
		/// 
		/// Calling this method is equivalent to calling the [ProviderName]Provider.DeepLoad methods
		/// 
		/// DeepSave will not work if you are performing an update/create on more than one entity graph because the internal 
		/// <see cref="TransactionManager"/> will close itself.  To get around that you can use the Default(Transaction) technique
		/// outlined in the Entity Layer Advanced help file to manaully wrap the calls with the TransactionManager object.
		/// </remarks>
		/// <param name="entity">This <see cref="Entities.DocumentInfo"/> entity.</param>		
		/// <param name="deep">
		/// Indicates whether to deep save child entities in the property collections. 
		/// If true, select operations are performed for each child collections.
		/// Default false.
		/// </param> 
		/// <param name="deepLoadType">
		/// If includeCollection is true then indicate which collections to include with the deep load operation. 
		/// Valid values for enumeration pass in either IncludeChildren to include all property collections or
		/// ExcludeChildren to load only the parent object.
		/// </param>		
		/// <param name="childTypes">
		/// A strongly typed object collection listing the types for the property collections to load when using Exclude deepLoadType.
		/// </param>
		/// <param name="innerList">
		/// A strongly typed collection of <see cref="IEntityKey"/> objects that is used to configure a <see cref="DeepSession"/>.
		/// </param>
		/// <seealso cref="MeltaRex.NetTiers.Data.DeepLoadType"/>		
		/// <seealso cref="MeltaRex.NetTiers.Data.DeepSession"/>		
		/// <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>
		/// <seealso cref="Entities.DocumentInfo"/>
		/// <seealso cref="Entities.DocumentInfo"/>
		/// <seealso cref="MeltaRex.NetTiers.Data.DeepSaveType"/>	
		public override void DeepLoad(TransactionManager transactionManager, Entities.DocumentInfo entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than reported.
			if(entity == null)
				return;

			#region Deep Load Property DataRepository.UserInfoProvider.GetByUserId
			// The parent user is loaded only when it is not already attached, so an in-memory
			// UserInfo is never overwritten.
			if (CanDeepLoad(entity, "UserInfo|UserIdLastDownloadedSource", deepLoadType, innerList) 
				&& entity.UserIdLastDownloadedSource == null)
			{
				object[] pkItems = new object[1];
				// A null UserIdLastDownloaded is looked up as user 0. Whether a user 0 exists
				// decides whether the source ends up null.
				pkItems[0] = entity.UserIdLastDownloaded ?? (short)0;
				// The entity tracker is tried first, so a tracked UserInfo instance is reused
				// instead of a database round trip.
				MeltaRex.NetTiers.Entities.UserInfo tmpEntity = Entities.EntityManager.LocateEntity<Entities.UserInfo>(Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Entities.UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.UserIdLastDownloadedSource = tmpEntity;
				else
					entity.UserIdLastDownloadedSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, (entity.UserIdLastDownloaded ?? (short)0));
				
				#region If we're doing a deep load
				if (deep && entity.UserIdLastDownloadedSource != null)
				{
					// SkipChildren is set only for the parent's own deep load, so loading the user
					// does not recurse into that user's child collections. It is reset afterwards
					// for the rest of this graph.
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdLastDownloadedSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion
			
			}
			#endregion UserIdLastDownloadedSource

			#region Deep Load Property DataRepository.UserInfoProvider.GetByUserId
			if (CanDeepLoad(entity, "UserInfo|UserIdCreatorSource", deepLoadType, innerList) 
				&& entity.UserIdCreatorSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserIdCreator;
				MeltaRex.NetTiers.Entities.UserInfo tmpEntity = Entities.EntityManager.LocateEntity<Entities.UserInfo>(Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Entities.UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.UserIdCreatorSource = tmpEntity;
				else
					entity.UserIdCreatorSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserIdCreator);
				
				#region If we're doing a deep load
				if (deep && entity.UserIdCreatorSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdCreatorSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion
			
			}
			#endregion UserIdCreatorSource

		// Child loads are collected here and their nested deep loads run only after every direct
		// child property has been set.
		Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
				
			#region DocumentPreviewCollection_From_DocumentPreview - DataRepository.DocumentPreviewProvider.GetByDocumentId
			
			// Single-child properties are fetched whenever CanDeepLoad allows, even when one is
			// already present. An existing value is replaced, unlike the parent user properties
			// above.
			if (CanDeepLoad(entity, "DocumentPreview|DocumentPreview", deepLoadType, innerList))
			{
				entity.DocumentPreview = DataRepository.DocumentPreviewProvider.GetByDocumentId(transactionManager, entity.DocumentId);
				
				if (deep && entity.DocumentPreview != null)
				{
					deepHandles.Add("DocumentPreview",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< Entities.DocumentPreview >) DataRepository.DocumentPreviewProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentPreview, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			
			#endregion DocumentPreviewCollection_From_DocumentPreview
			
			#region DocumentVersionRelationshipCollection

			if (CanDeepLoad(entity, "List<DocumentVersionRelationship>|DocumentVersionRelationshipCollection", deepLoadType, innerList))
			{
				entity.DocumentVersionRelationshipCollection = DataRepository.DocumentVersionRelationshipProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				// Collections are checked by Count > 0, which assumes the provider never returns
				// null. The many-to-many lists below are checked against null instead.
				if (deep && entity.DocumentVersionRelationshipCollection.Count > 0)
				{
					deepHandles.Add("DocumentVersionRelationshipCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.DocumentVersionRelationship>) DataRepository.DocumentVersionRelationshipProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentVersionRelationshipCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo
			// RelationshipType.ManyToMany
			if (CanDeepLoad(entity, "List<UserInfo>|UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo", deepLoadType, innerList))
			{
				entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo = DataRepository.UserInfoProvider.GetByDocumentIdFromUserViewAccessToDocumentInfo(transactionManager, entity.DocumentId);

				if (deep && entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo != null)
				{
					deepHandles.Add("UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.UserInfo>) DataRepository.UserInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			#region DocumentInfoLegacyRecordCollection_From_DocumentInfoLegacyRecord - DataRepository.DocumentInfoLegacyRecordProvider.GetByDocumentId
			
			if (CanDeepLoad(entity, "DocumentInfoLegacyRecord|DocumentInfoLegacyRecord", deepLoadType, innerList))
			{
				entity.DocumentInfoLegacyRecord = DataRepository.DocumentInfoLegacyRecordProvider.GetByDocumentId(transactionManager, entity.DocumentId);
				
				if (deep && entity.DocumentInfoLegacyRecord != null)
				{
					deepHandles.Add("DocumentInfoLegacyRecord",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< Entities.DocumentInfoLegacyRecord >) DataRepository.DocumentInfoLegacyRecordProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentInfoLegacyRecord, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			
			#endregion DocumentInfoLegacyRecordCollection_From_DocumentInfoLegacyRecord
			
			#region UserViewAccessToDocumentInfoCollection

			if (CanDeepLoad(entity, "List<UserViewAccessToDocumentInfo>|UserViewAccessToDocumentInfoCollection", deepLoadType, innerList))
			{
				entity.UserViewAccessToDocumentInfoCollection = DataRepository.UserViewAccessToDocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				if (deep && entity.UserViewAccessToDocumentInfoCollection.Count > 0)
				{
					deepHandles.Add("UserViewAccessToDocumentInfoCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.UserViewAccessToDocumentInfo>) DataRepository.UserViewAccessToDocumentInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.UserViewAccessToDocumentInfoCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region SequenceCollection_From_Sequence - DataRepository.SequenceProvider.GetById
			
			if (CanDeepLoad(entity, "Sequence|Sequence", deepLoadType, innerList))
			{
				entity.Sequence = DataRepository.SequenceProvider.GetById(transactionManager, entity.DocumentId);
				
				if (deep && entity.Sequence != null)
				{
					deepHandles.Add("Sequence",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< Entities.Sequence >) DataRepository.SequenceProvider.DeepLoad,
					new object[] { transactionManager, entity.Sequence, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			
			#endregion SequenceCollection_From_Sequence
			
			#region DocumentLockCollection_From_DocumentLock - DataRepository.DocumentLockProvider.GetByDocumentId
			
			if (CanDeepLoad(entity, "DocumentLock|DocumentLock", deepLoadType, innerList))
			{
				entity.DocumentLock = DataRepository.DocumentLockProvider.GetByDocumentId(transactionManager, entity.DocumentId);
				
				if (deep && entity.DocumentLock != null)
				{
					deepHandles.Add("DocumentLock",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< Entities.DocumentLock >) DataRepository.DocumentLockProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentLock, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			
			#endregion DocumentLockCollection_From_DocumentLock
			
			#region DocumentGroupNodeDocumentRecordCollection

			if (CanDeepLoad(entity, "List<DocumentGroupNodeDocumentRecord>|DocumentGroupNodeDocumentRecordCollection", deepLoadType, innerList))
			{
				entity.DocumentGroupNodeDocumentRecordCollection = DataRepository.DocumentGroupNodeDocumentRecordProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				if (deep && entity.DocumentGroupNodeDocumentRecordCollection.Count > 0)
				{
					deepHandles.Add("DocumentGroupNodeDocumentRecordCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.DocumentGroupNodeDocumentRecord>) DataRepository.DocumentGroupNodeDocumentRecordProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentGroupNodeDocumentRecordCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentGroupNode4Collection_From_DocumentGroupNodeDocumentRecord
			// RelationshipType.ManyToMany
			if (CanDeepLoad(entity, "List<DocumentGroupNode>|NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord", deepLoadType, innerList))
			{
				entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord = DataRepository.DocumentGroupNodeProvider.GetByDocumentIdFromDocumentGroupNodeDocumentRecord(transactionManager, entity.DocumentId);

				if (deep && entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord != null)
				{
					deepHandles.Add("NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.DocumentGroupNode>) DataRepository.DocumentGroupNodeProvider.DeepLoad,
					new object[] { transactionManager, entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			#region DocumentNoteCollection

			if (CanDeepLoad(entity, "List<DocumentNote>|DocumentNoteCollection", deepLoadType, innerList))
			{
				entity.DocumentNoteCollection = DataRepository.DocumentNoteProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				if (deep && entity.DocumentNoteCollection.Count > 0)
				{
					deepHandles.Add("DocumentNoteCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.DocumentNote>) DataRepository.DocumentNoteProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentNoteCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentLogCollection

			if (CanDeepLoad(entity, "List<DocumentLog>|DocumentLogCollection", deepLoadType, innerList))
			{
				entity.DocumentLogCollection = DataRepository.DocumentLogProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				if (deep && entity.DocumentLogCollection.Count > 0)
				{
					deepHandles.Add("DocumentLogCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Entities.DocumentLog>) DataRepository.DocumentLogProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentLogCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			#region Fire all DeepLoad Items
			// DynamicInvoke unpacks each stored object[] as the handler's argument list. The array
			// order must match the DeepLoadHandle or DeepLoadSingleHandle signature exactly.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// An exception thrown by a handler arrives wrapped in TargetInvocationException.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			#endregion Fire all DeepLoad Items

			deepHandles = null;	
				
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Entities.DocumentInfo object with criteria based of a child 
		/// property collection only N Levels Deep based on DeepSaveType.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collections with specific criteria.
		/// 
		/// The <see cref="DeepSession"/> parameter allows a developer to 
		/// customize how entities are loaded from the database during DeepSave.  The <see cref="DeepSession"/>
		/// allows a developer to specify whether to use a new or cached <see cref="TransactionManager"/>, manage
		/// the depth of a DeepLoad, manage whether or not to call Save on an <see cref="IEntity"/> instance if
		/// the precondition is met, and manage the behavior if a precondition is not met while doing
		/// a deep save graphs.
		/// 
		/// Calling this method is equivalent to calling the [ProviderName]Provider.DeepSave methods.
		/// 
		/// DeepSave will not work if you are performing an update/create on more than one entity graph because the internal 
		/// <see cref="TransactionManager"/> will close itself.  To get around that you can use the Default(Transaction) technique
		/// outlined in the Entity Layer Advanced help file to manaully wrap the calls with the TransactionManager object.
		/// </remarks>
		/// <param name="entity">An instance of <see cref="Entities.DocumentInfo"/>.</param>	
		/// <param name="deepSaveType">
		/// Indicates which collections to included with the Save operation. 
		/// Valid values for enumeration pass in either IncludeChildren to save all property collections or
		/// ExcludeChildren to save only a single property collection not including the parent object.
		/// </param>
		/// <param name="childTypes">
		/// A strongly typed object collection listing the types for the property collections to save.
		/// </param>
		/// <param name="innerList">
		/// A strongly typed collection of <see cref="IEntityKey"/> objects that is used to configure a <see cref="DeepSession"/> object.
		/// </param>
		/// <returns>Success or failure</returns>
		/// <seealso cref="Entities.DocumentInfo"/>
		/// <seealso cref="Entities.DocumentInfo"/>
		/// <seealso cref="MeltaRex.NetTiers.Data.DeepSaveType"/>		
		/// <seealso cref="MeltaRex.NetTiers.Data.ExcludePropertyCollectionNames"/>		
		/// <seealso cref="MeltaRex.NetTiers.Data.DeepSession"/>
		/// <seealso cref="MeltaRex.NetTiers.Data.TransactionManager"/>
		public override bool DeepSave(TransactionManager transactionManager, Entities.DocumentInfo entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity reports failure and nothing is saved.
			if (entity == null)
				return false;
				
			#region Composite Parent Properties
			
			#region UserInfoSource	- Entities.UserInfo
			// Save the Entities.UserInfo object using the Entities.UserInfo instance at the top of the graph
			if (CanDeepSave(entity, "UserInfo|UserIdLastDownloadedSource", deepSaveType, innerList) 
				&& entity.UserIdLastDownloadedSource != null)
			{
				// The parent user is saved before the root, so a newly inserted user's UserId
				// exists when it is copied into UserIdLastDownloaded.
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdLastDownloadedSource);
				entity.UserIdLastDownloaded = entity.UserIdLastDownloadedSource.UserId;
			}
			#endregion 
			
			#region UserIdCreatorSource	- Entities.UserInfo
			// Save the Entities.UserInfo object using the Entities.UserInfo instance at the top of the graph
			if (CanDeepSave(entity, "UserInfo|UserIdCreatorSource", deepSaveType, innerList) 
				&& entity.UserIdCreatorSource != null)
			{
				// The creator user is saved first for the same reason, and its UserId then
				// overwrites UserIdCreator.
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdCreatorSource);
				entity.UserIdCreator = entity.UserIdCreatorSource.UserId;
			}
			#endregion 
			
			#endregion Composite Parent Properties

			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			// Child saves are queued here and run only after the root row is saved above, so each
			// child can copy the root's DocumentId, which an insert may only now have assigned.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region Composite Child Properties
			#region DocumentPreviewCollection_From_DocumentPreview
			// The check is on the child object, not the root. Only a non-null preview is queued,
			// and its DocumentId is overwritten with the root's id first.
			if (CanDeepSave(entity.DocumentPreview, "DocumentPreview|DocumentPreview", deepSaveType, innerList)) // Deep Save
			{
				if (entity.DocumentPreview != null)
				{
					// update each child parent id with the real parent id (mostly used on insert)
					entity.DocumentPreview.DocumentId = entity.DocumentId;
					deepHandles.Add("DocumentPreview",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< Entities.DocumentPreview >)DataRepository.DocumentPreviewProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPreview, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentInfoLegacyRecordCollection_From_DocumentInfoLegacyRecord
			if (CanDeepSave(entity.DocumentInfoLegacyRecord, "DocumentInfoLegacyRecord|DocumentInfoLegacyRecord", deepSaveType, innerList)) // Deep Save
			{
				if (entity.DocumentInfoLegacyRecord != null)
				{
					// update each child parent id with the real parent id (mostly used on insert)
					entity.DocumentInfoLegacyRecord.DocumentId = entity.DocumentId;
					deepHandles.Add("DocumentInfoLegacyRecord",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< Entities.DocumentInfoLegacyRecord >)DataRepository.DocumentInfoLegacyRecordProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentInfoLegacyRecord, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region SequenceCollection_From_Sequence
			if (CanDeepSave(entity.Sequence, "Sequence|Sequence", deepSaveType, innerList)) // Deep Save
			{
				if (entity.Sequence != null)
				{
					// update each child parent id with the real parent id (mostly used on insert)
					entity.Sequence.Id = entity.DocumentId;
					deepHandles.Add("Sequence",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< Entities.Sequence >)DataRepository.SequenceProvider.DeepSave,
					new object[] { transactionManager, entity.Sequence, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentLockCollection_From_DocumentLock
			if (CanDeepSave(entity.DocumentLock, "DocumentLock|DocumentLock", deepSaveType, innerList)) // Deep Save
			{
				if (entity.DocumentLock != null)
				{
					// update each child parent id with the real parent id (mostly used on insert)
					entity.DocumentLock.DocumentId = entity.DocumentId;
					deepHandles.Add("DocumentLock",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< Entities.DocumentLock >)DataRepository.DocumentLockProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentLock, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo
			if (CanDeepSave(entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo, "List<UserInfo>|UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo", deepSaveType, innerList))
			{
				// A collection with no live items but some DeletedItems is still saved, so that
				// the removals reach the database.
				if (entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo.Count > 0 || entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo.DeletedItems.Count > 0)
				{
					// Many-to-many users are saved directly here and then queued again for a deep
					// save. Each user is therefore passed to the provider twice in one DeepSave.
					DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo);
					deepHandles.Add("UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.UserInfo >) DataRepository.UserInfoProvider.DeepSave,
					new object[] { transactionManager, entity.UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			#region DocumentGroupNodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord
			if (CanDeepSave(entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord, "List<DocumentGroupNode>|NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord", deepSaveType, innerList))
			{
				if (entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord.Count > 0 || entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord.DeletedItems.Count > 0)
				{
					// Nodes linked through DocumentGroupNodeDocumentRecord are saved directly here
					// and then queued for a deep save, the same as the many-to-many users above.
					DataRepository.DocumentGroupNodeProvider.Save(transactionManager, entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord);
					deepHandles.Add("NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.DocumentGroupNode >) DataRepository.DocumentGroupNodeProvider.DeepSave,
					new object[] { transactionManager, entity.NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			#region DocumentVersionRelationshipCollection
			if (CanDeepSave(entity.DocumentVersionRelationshipCollection, "List<DocumentVersionRelationship>|DocumentVersionRelationshipCollection", deepSaveType, innerList))
			{
				foreach (MeltaRex.NetTiers.Entities.DocumentVersionRelationship child in entity.DocumentVersionRelationshipCollection)
				{
					// A child that carries its own DocumentIdSource keeps that document's id. Only
					// children without a source are re-pointed at the root.
					if(child.DocumentIdSource != null)
					{
						child.DocumentId = child.DocumentIdSource.DocumentId;
					}
					else
					{
						child.DocumentId = entity.DocumentId;
					}

				}

				if (entity.DocumentVersionRelationshipCollection.Count > 0 || entity.DocumentVersionRelationshipCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentVersionRelationshipCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.DocumentVersionRelationship >) DataRepository.DocumentVersionRelationshipProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentVersionRelationshipCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region UserViewAccessToDocumentInfoCollection
			if (CanDeepSave(entity.UserViewAccessToDocumentInfoCollection, "List<UserViewAccessToDocumentInfo>|UserViewAccessToDocumentInfoCollection", deepSaveType, innerList))
			{
				foreach (MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo child in entity.UserViewAccessToDocumentInfoCollection)
				{
					// Unlike versions, notes and logs, access rows with no DocumentIdSource keep
					// their existing DocumentId. They are not re-pointed at the root.
					if(child.DocumentIdSource != null)
					{
						child.DocumentId = child.DocumentIdSource.DocumentId;
					}

					if(child.UserIdSource != null)
					{
						child.UserId = child.UserIdSource.UserId;
					}

				}

				if (entity.UserViewAccessToDocumentInfoCollection.Count > 0 || entity.UserViewAccessToDocumentInfoCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("UserViewAccessToDocumentInfoCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.UserViewAccessToDocumentInfo >) DataRepository.UserViewAccessToDocumentInfoProvider.DeepSave,
					new object[] { transactionManager, entity.UserViewAccessToDocumentInfoCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentGroupNodeDocumentRecordCollection
			if (CanDeepSave(entity.DocumentGroupNodeDocumentRecordCollection, "List<DocumentGroupNodeDocumentRecord>|DocumentGroupNodeDocumentRecordCollection", deepSaveType, innerList))
			{
				foreach (MeltaRex.NetTiers.Entities.DocumentGroupNodeDocumentRecord child in entity.DocumentGroupNodeDocumentRecordCollection)
				{
					// Link rows take their ids only from their sources. A row with neither source
					// keeps whatever DocumentId and NodeId it already had.
					if(child.DocumentIdSource != null)
					{
						child.DocumentId = child.DocumentIdSource.DocumentId;
					}

					if(child.NodeIdSource != null)
					{
						child.NodeId = child.NodeIdSource.NodeId;
					}

				}

				if (entity.DocumentGroupNodeDocumentRecordCollection.Count > 0 || entity.DocumentGroupNodeDocumentRecordCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentGroupNodeDocumentRecordCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.DocumentGroupNodeDocumentRecord >) DataRepository.DocumentGroupNodeDocumentRecordProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentGroupNodeDocumentRecordCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentNoteCollection
			if (CanDeepSave(entity.DocumentNoteCollection, "List<DocumentNote>|DocumentNoteCollection", deepSaveType, innerList))
			{
				foreach (MeltaRex.NetTiers.Entities.DocumentNote child in entity.DocumentNoteCollection)
				{
					if(child.DocumentIdSource != null)
					{
						child.DocumentId = child.DocumentIdSource.DocumentId;
					}
					else
					{
						child.DocumentId = entity.DocumentId;
					}

				}

				if (entity.DocumentNoteCollection.Count > 0 || entity.DocumentNoteCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentNoteCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.DocumentNote >) DataRepository.DocumentNoteProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentNoteCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentLogCollection
			if (CanDeepSave(entity.DocumentLogCollection, "List<DocumentLog>|DocumentLogCollection", deepSaveType, innerList))
			{
				foreach (MeltaRex.NetTiers.Entities.DocumentLog child in entity.DocumentLogCollection)
				{
					if(child.DocumentIdSource != null)
					{
						child.DocumentId = child.DocumentIdSource.DocumentId;
					}
					else
					{
						child.DocumentId = entity.DocumentId;
					}

				}

				if (entity.DocumentLogCollection.Count > 0 || entity.DocumentLogCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentLogCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Entities.DocumentLog >) DataRepository.DocumentLogProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentLogCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			#endregion Child Properties


			#region Fire all DeepSave Items
			// Queued child saves run in the order they were added, before a deleted root is saved
			// below. Children are therefore removed before the parent row they point to.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			#endregion Fire all DeepSave Items

			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			deepHandles = null;	
			// Always true once the entity is non-null. Failures inside provider saves surface as
			// exceptions, not as a false result.
			return true;
		}
		#endregion 

	} // end class
} // end namespace
