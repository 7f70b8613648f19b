#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentGroupNodeProviderBase"/> implementation.
	/// It exposes methods to access DataSource <c>DocumentGroupNode</c>s
	///</summary>
	public abstract class DocumentGroupNodeProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentGroupNode, MeltaRex.NetTiers.Entities.DocumentGroupNodeKey>
	{	
		#region Custom Methods

		#region GetByDocumentIdFromDocumentGroupNodeDocumentRecord
		
		/// <summary>
		///	Retrieves Documents by DocumentGroupNodeDocumentRecord.NodeId
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public abstract TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count);
		#endregion
		
		#region DeleteByNodeId - PK of DocRecord
		
		/// <summary>
		/// Delete from database
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _nodeId);
		
		#endregion

		#region GetByTreeId
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByTreeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeId"> A <c>System.Byte</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public abstract TList<DocumentGroupNode> GetByTreeId(TransactionManager transactionManager, byte _treeId, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByUserIdCreator
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByUserIdCreator' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userIdCreator"> A <c>System.Int16</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public abstract TList<DocumentGroupNode> GetByUserIdCreator(TransactionManager transactionManager, short _userIdCreator, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByNodeSystemName
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeSystemName' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeSystemName"> A <c>System.String</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public abstract TList<DocumentGroupNode> GetByNodeSystemName(TransactionManager transactionManager, string _nodeSystemName, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByParentNodeId
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByParentNodeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentNodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public abstract TList<DocumentGroupNode> GetByParentNodeId(TransactionManager transactionManager, System.Nullable<System.Int32> _parentNodeId, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByNodeId
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.DocumentGroupNode.</returns>
		public abstract DocumentGroupNode GetByNodeId(TransactionManager transactionManager, int _nodeId, int start, int pageLength, out int count);
		
		#endregion
		
		#endregion
				
		#region Helper Functions
		
		#region GetByDocumentIdFromDocumentGroupNodeDocumentRecord
		
		/// <summary>
		///	Retrieves Documents by DocumentGroupNodeDocumentRecord.NodeId
		/// </summary>
		/// <param name="_documentId"> A <c>System.Int32</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(System.Int32 _documentId)
		{
			// The out value is required by the signature, but these overloads discard it. The -1
			// is never read.
			int count = -1;
			// A null transaction manager and a page of 0 to int.MaxValue mean every matching node
			// is read outside any caller transaction.
			return GetByDocumentIdFromDocumentGroupNodeDocumentRecord(null,_documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Retrieves Documents by DocumentGroupNodeDocumentRecord.NodeId
		/// </summary>
		/// <param name="_documentId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdFromDocumentGroupNodeDocumentRecord(null, _documentId, start, pageLength, out count);
		}
			
		/// <summary>
		///	Retrieves Documents by DocumentGroupNodeDocumentRecord.NodeId
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"> A <c>System.Int32</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, System.Int32 _documentId)
		{
			int count = -1;
			return GetByDocumentIdFromDocumentGroupNodeDocumentRecord(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Retrieves Documents by DocumentGroupNodeDocumentRecord.NodeId
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdFromDocumentGroupNodeDocumentRecord(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Retrieves Documents by DocumentGroupNodeDocumentRecord.NodeId
		/// </summary>
		/// <param name="_documentId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(System.Int32 _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentIdFromDocumentGroupNodeDocumentRecord(null, _documentId, start, pageLength, out count);
		}

		#endregion
		
		#region DeleteByNodeId - PK of DocRecord
		
		/// <summary>
		/// Delete from database
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeKey key)
		{
			// The key-based delete uses only key.NodeId.
			return Delete(transactionManager, key.NodeId );
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_nodeId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _nodeId)
		{
			// Passing null runs the delete outside any caller transaction.
			return Delete(null, _nodeId);
		}
		
		#endregion
	
		#region GetByTreeId
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByTreeId' stored procedure. 
		/// </summary>
		/// <param name="_treeId"> A <c>System.Byte</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByTreeId(byte _treeId)
		{
			int count = -1;
			return GetByTreeId(_treeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByTreeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeId"> A <c>System.Byte</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByTreeId(TransactionManager transactionManager, byte _treeId)
		{
			int count = -1;
			return GetByTreeId(transactionManager, _treeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByTreeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeId"> A <c>System.Byte</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByTreeId(TransactionManager transactionManager, byte _treeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTreeId(transactionManager, _treeId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByTreeId' stored procedure. 
		/// </summary>
		/// <param name="_treeId"> A <c>System.Byte</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByTreeId(byte _treeId, int start, int pageLength)
		{
			int count = -1;
			return GetByTreeId(null, _treeId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByTreeId' stored procedure. 
		/// </summary>
		/// <param name="_treeId"> A <c>System.Byte</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByTreeId(byte _treeId, int start, int pageLength, out int count)
		{
			return GetByTreeId(null, _treeId, start, pageLength, out count);
		}
		#endregion
		
		#region GetByUserIdCreator
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByUserIdCreator' stored procedure. 
		/// </summary>
		/// <param name="_userIdCreator"> A <c>System.Int16</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByUserIdCreator(short _userIdCreator)
		{
			int count = -1;
			return GetByUserIdCreator(_userIdCreator, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByUserIdCreator' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userIdCreator"> A <c>System.Int16</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByUserIdCreator(TransactionManager transactionManager, short _userIdCreator)
		{
			int count = -1;
			return GetByUserIdCreator(transactionManager, _userIdCreator, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByUserIdCreator' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userIdCreator"> A <c>System.Int16</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByUserIdCreator(TransactionManager transactionManager, short _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdCreator(transactionManager, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByUserIdCreator' stored procedure. 
		/// </summary>
		/// <param name="_userIdCreator"> A <c>System.Int16</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByUserIdCreator(short _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByUserIdCreator' stored procedure. 
		/// </summary>
		/// <param name="_userIdCreator"> A <c>System.Int16</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByUserIdCreator(short _userIdCreator, int start, int pageLength, out int count)
		{
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override DocumentGroupNode Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNodeKey key, int start, int pageLength)
		{
			// The primary-key Get forwards to GetByNodeId with the caller's page bounds.
			return GetByNodeId(transactionManager, key.NodeId, start, pageLength);
		}
		#endregion
	
		
		#region GetByNodeSystemName
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeSystemName' stored procedure. 
		/// </summary>
		/// <param name="_nodeSystemName"> A <c>System.String</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByNodeSystemName(string _nodeSystemName)
		{
			int count = -1;
			return GetByNodeSystemName(null,_nodeSystemName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeSystemName' stored procedure. 
		/// </summary>
		/// <param name="_nodeSystemName"> A <c>System.String</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByNodeSystemName(string _nodeSystemName, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeSystemName(null, _nodeSystemName, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeSystemName' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeSystemName"> A <c>System.String</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByNodeSystemName(TransactionManager transactionManager, string _nodeSystemName)
		{
			int count = -1;
			return GetByNodeSystemName(transactionManager, _nodeSystemName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeSystemName' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeSystemName"> A <c>System.String</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByNodeSystemName(TransactionManager transactionManager, string _nodeSystemName, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeSystemName(transactionManager, _nodeSystemName, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeSystemName' stored procedure. 
		/// </summary>
		/// <param name="_nodeSystemName"> A <c>System.String</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByNodeSystemName(string _nodeSystemName, int start, int pageLength, out int count)
		{
			return GetByNodeSystemName(null, _nodeSystemName, start, pageLength, out count);
		}
		#endregion
		
		#region GetByParentNodeId
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByParentNodeId' stored procedure. 
		/// </summary>
		/// <param name="_parentNodeId"> A <c>System.Int32</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByParentNodeId(System.Nullable<System.Int32> _parentNodeId)
		{
			int count = -1;
			// A null parent id is passed through as given. Whether it matches root nodes depends
			// on the stored procedure.
			return GetByParentNodeId(null,_parentNodeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByParentNodeId' stored procedure. 
		/// </summary>
		/// <param name="_parentNodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByParentNodeId(System.Nullable<System.Int32> _parentNodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByParentNodeId(null, _parentNodeId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByParentNodeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentNodeId"> A <c>System.Int32</c> object.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByParentNodeId(TransactionManager transactionManager, System.Nullable<System.Int32> _parentNodeId)
		{
			int count = -1;
			return GetByParentNodeId(transactionManager, _parentNodeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByParentNodeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_parentNodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByParentNodeId(TransactionManager transactionManager, System.Nullable<System.Int32> _parentNodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByParentNodeId(transactionManager, _parentNodeId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByParentNodeId' stored procedure. 
		/// </summary>
		/// <param name="_parentNodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentGroupNode objects.</returns>
		public TList<DocumentGroupNode> GetByParentNodeId(System.Nullable<System.Int32> _parentNodeId, int start, int pageLength, out int count)
		{
			return GetByParentNodeId(null, _parentNodeId, start, pageLength, out count);
		}
		#endregion
		
		#region GetByNodeId
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeId' stored procedure. 
		/// </summary>
		/// <param name="_nodeId"> A <c>System.Int32</c> object.</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.DocumentGroupNode.</returns>
		public DocumentGroupNode GetByNodeId(System.Int32 _nodeId)
		{
			int count = -1;
			// Returns a single node even though the call takes page bounds. The full range 0 to
			// int.MaxValue is passed here.
			return GetByNodeId(null,_nodeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeId' stored procedure. 
		/// </summary>
		/// <param name="_nodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.DocumentGroupNode.</returns>
		public DocumentGroupNode GetByNodeId(System.Int32 _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"> A <c>System.Int32</c> object.</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.DocumentGroupNode.</returns>
		public DocumentGroupNode GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId)
		{
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeId' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_nodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.DocumentGroupNode.</returns>
		public DocumentGroupNode GetByNodeId(TransactionManager transactionManager, System.Int32 _nodeId, int start, int pageLength)
		{
			int count = -1;
			return GetByNodeId(transactionManager, _nodeId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_DocumentGroupNode_GetByNodeId' stored procedure. 
		/// </summary>
		/// <param name="_nodeId"> A <c>System.Int32</c> object.</param>
		/// <param name="start"> A <see cref="System.Int32"/> page start index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> page length.</param>
		/// <param name="count"> Number of total item, out parameter</param>
		/// <returns>Returns an instance of MeltaRex.NetTiers.Entities.DocumentGroupNode.</returns>
		public DocumentGroupNode GetByNodeId(System.Int32 _nodeId, int start, int pageLength, out int count)
		{
			return GetByNodeId(null, _nodeId, start, pageLength, out count);
		}

		#endregion	
		
		#region Fill Rows From Standard IDataReader
		/// <summary>
		/// Fill a TList&lt;DocumentGroupNode&gt; From a Standard .NetFramework IDataReader.
		/// </summary>
		/// <param name="reader">A <see cref="System.Data.IDataReader"/> object.</param>
		/// <param name="rows">A TList&lt;DocumentGroupNode&gt;</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to read.</param>
		/// <returns>The filled TList&lt;DocumentGroupNode&gt;.</returns>
		public static TList<DocumentGroupNode> Fill(IDataReader reader, TList<DocumentGroupNode> rows, int start, int pageLength)
		{
			// The provider settings are read once before the loop, so every row of this call is
			// built under the same factory, tracking and load-policy choice even if the provider
			// changes while the reader is open.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			
			// skip the rows before the page start
			for (int i = 0; i < start; i++)
				if (!reader.Read()) return rows;
			
			// read until page end (or all rows)
			for(int i=0; i < pageLength; i++)
			{
				// The loop reads at most pageLength rows after the skipped ones. Callers that pass
				// int.MaxValue read until the reader runs out. A reader with fewer than start rows
				// returns the list unchanged because of the early return in the skip loop above.
				if (!reader.Read()) break; // no more rows

				// create the instance that will hold the values
				string key = null;				
				// using Factory method ?
				DocumentGroupNode c = null; 
				// When the entity factory is off, key stays null and a fresh entity is always
				// built. That null key is also what ends up in EntityTrackingKey below.
				if ( useEntityFactory )
				{
					// The tracking key is the type name, a bar and the node id, e.g. node 42 gives
					// "DocumentGroupNode|42". The same id maps to the same key, so EntityManager
					// can hand back an instance it already holds instead of a new one.
					key = new System.Text.StringBuilder("DocumentGroupNode")
						.Append("|").Append((System.Int32)reader[((int)DocumentGroupNodeColumn.NodeId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentGroupNode>(
					key.ToString(), // EntityTrackingKey
					"DocumentGroupNode",	//Creational Type
					entityCreationFactoryType,
					enableEntityTracking);					
				}
				else
					c = new DocumentGroupNode();
				// Column values are written only when there is no tracking, the instance is newly
				// added, PreserveChanges meets an unchanged instance, or DiscardChanges meets a
				// changed one. In every other case the tracked instance is added to the list as it
				// stands. Under PreserveChanges this means a modified cached node keeps its
				// unsaved edits rather than the database values.
				if ( !enableEntityTracking 
                    || c.EntityState == EntityState.Added 
                    || (enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
					|| (enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)
				{
					// Entity events are muted while the columns are copied, so the copy does not
					// raise change notifications for every property. They are turned back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// Reader ordinals are the DocumentGroupNodeColumn value minus one, so that
					// enum counts from 1 and must list the columns in the same order as the result
					// set. Reordering either side moves every cast onto the wrong column.
					c.NodeId = (System.Int32)reader[((int)DocumentGroupNodeColumn.NodeId - 1)];
					c.NodeSystemName = (System.String)reader[((int)DocumentGroupNodeColumn.NodeSystemName - 1)];
					c.NodeDisplayName = (System.String)reader[((int)DocumentGroupNodeColumn.NodeDisplayName - 1)];
					c.TreeId = (System.Byte)reader[((int)DocumentGroupNodeColumn.TreeId - 1)];
					// Parent_Node_ID is the only nullable column here and is checked with IsDBNull
					// before the cast. A null in any other column makes its direct cast throw.
					c.ParentNodeId = (reader.IsDBNull(((int)DocumentGroupNodeColumn.ParentNodeId - 1)))?null:(System.Int32?)reader[((int)DocumentGroupNodeColumn.ParentNodeId - 1)];
					c.NodeLevel = (System.Int32)reader[((int)DocumentGroupNodeColumn.NodeLevel - 1)];
					c.NodeOrder = (System.Int32)reader[((int)DocumentGroupNodeColumn.NodeOrder - 1)];
					c.UserIdCreator = (System.Int16)reader[((int)DocumentGroupNodeColumn.UserIdCreator - 1)];
					c.NodeActive = (System.Boolean)reader[((int)DocumentGroupNodeColumn.NodeActive - 1)];
					c.NodeStatic = (System.Boolean)reader[((int)DocumentGroupNodeColumn.NodeStatic - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly read values as the unchanged baseline, so a
					// later Save does not treat a loaded node as modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// A tracked instance that was skipped by the condition above is still added, so
				// the list always holds one entry per row read.
				rows.Add(c);
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="TList{DocumentGroupNode}"/> from a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to read the DataSource result from.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.DocumentGroupNode object.</param>
		public static void RefreshEntity(IDataReader reader, DocumentGroupNode entity)
		{
			// If the reader has no row, the entity is left exactly as it was and nothing signals
			// the miss.
			if ( !reader.Read() ) return;
			
			// Same ordinal rule as in Fill: the enum value minus one. Unlike Fill, this writes
			// straight into the given entity without muting its events or consulting the tracking
			// policy.
			entity.NodeId = (System.Int32)reader[((int)DocumentGroupNodeColumn.NodeId - 1)];
			entity.NodeSystemName = (System.String)reader[((int)DocumentGroupNodeColumn.NodeSystemName - 1)];
			entity.NodeDisplayName = (System.String)reader[((int)DocumentGroupNodeColumn.NodeDisplayName - 1)];
			entity.TreeId = (System.Byte)reader[((int)DocumentGroupNodeColumn.TreeId - 1)];
			entity.ParentNodeId = (reader.IsDBNull(((int)DocumentGroupNodeColumn.ParentNodeId - 1)))?null:(System.Int32?)reader[((int)DocumentGroupNodeColumn.ParentNodeId - 1)];
			entity.NodeLevel = (System.Int32)reader[((int)DocumentGroupNodeColumn.NodeLevel - 1)];
			entity.NodeOrder = (System.Int32)reader[((int)DocumentGroupNodeColumn.NodeOrder - 1)];
			entity.UserIdCreator = (System.Int16)reader[((int)DocumentGroupNodeColumn.UserIdCreator - 1)];
			entity.NodeActive = (System.Boolean)reader[((int)DocumentGroupNodeColumn.NodeActive - 1)];
			entity.NodeStatic = (System.Boolean)reader[((int)DocumentGroupNodeColumn.NodeStatic - 1)];
			entity.AcceptChanges();
		}
		#endregion
		
		#region Refresh Rows From DataSet
		/// <summary>
		/// Refreshes the <see cref="TList{DocumentGroupNode}"/> from a <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> object to read the DataSource result.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.DocumentGroupNode object.</param>
		public static void RefreshEntity(DataSet dataSet, DocumentGroupNode entity)
		{
			// Only the first row of the first table is used. An empty table makes this indexer
			// throw rather than return. Columns are looked up by their database names here, not by
			// position.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.NodeId = (System.Int32)dataRow["Node_ID"];
			entity.NodeSystemName = (System.String)dataRow["Node_System_Name"];
			entity.NodeDisplayName = (System.String)dataRow["Node_Display_Name"];
			entity.TreeId = (System.Byte)dataRow["Tree_ID"];
			// Convert.IsDBNull guards the one nullable column. The other casts require non-null
			// values of exactly these CLR types.
			entity.ParentNodeId = Convert.IsDBNull(dataRow["Parent_Node_ID"]) ? null : (System.Int32?)dataRow["Parent_Node_ID"];
			entity.NodeLevel = (System.Int32)dataRow["Node_Level"];
			entity.NodeOrder = (System.Int32)dataRow["Node_Order"];
			entity.UserIdCreator = (System.Int16)dataRow["User_ID_Creator"];
			entity.NodeActive = (System.Boolean)dataRow["Node_Active"];
			entity.NodeStatic = (System.Boolean)dataRow["Node_Static"];
			// Marks the refreshed values as unchanged, so the node is not saved again just because
			// it was refreshed.
			entity.AcceptChanges();
		}
		#endregion

		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentGroupNode"/> object to load.</param>
		/// <param name="deep">Boolean. True if we deep load child object. False if we do not deep load child object</param>
		/// <param name="deepLoadType">MeltaRex.NetTiers.Data.DeepLoadType Enumeration to determine whether we load 
		///		<see cref="IEntity"/> filtered by Type, excluding the Types or include all Types</param>
		/// <param name="childTypes">Child Types of Type that is to be loaded or excluded while deep loading
		/// if Enumeration is set to Exclude, then all Types excluding the child types will be loaded</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNode entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region DocumentGroupTreeTreeIdSource	
			// The tree is loaded only when it is allowed by deepLoadType and the session, and when
			// TreeIdSource is still empty. An already attached tree is never replaced.
			if (CanDeepLoad(entity, "DocumentGroupTree|TreeIdSource", deepLoadType, innerList) 
				&& entity.TreeIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.TreeId;
				// The tracked-entity cache is tried first with a key built from TreeId. Only on a
				// miss does it go to the tree provider, so a cached tree instance is shared rather
				// than read again.
				MeltaRex.NetTiers.Entities.DocumentGroupTree tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentGroupTree>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentGroupTree), pkItems), DataRepository.Provider.EnableEntityTracking);			
				if (tmpEntity != null)
				{
					entity.TreeIdSource = tmpEntity;				
				}
				else
				{
					entity.TreeIdSource = DataRepository.DocumentGroupTreeProvider.GetByTreeId(transactionManager, entity.TreeId);		
				}
				#region Deep Load Logic
				if (deep && entity.TreeIdSource != null)
				{
					// SkipChildren is raised while the parent tree is deep loaded, so that load
					// does not descend back into the tree's child collections, which would include
					// this node again. It is reset afterwards. An exception inside the call leaves
					// it raised on the shared session.
					innerList.SkipChildren = true;
					DataRepository.DocumentGroupTreeProvider.DeepLoad(transactionManager, entity.TreeIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				
				#endregion 
			}

			#endregion DocumentGroupTreeTreeIdSource		
				
			#region UserInfoUserIdCreatorSource	
			// Same pattern as the tree: the creator is looked up by UserIdCreator in the tracking
			// cache first, and otherwise read by user id.
			if (CanDeepLoad(entity, "UserInfo|UserIdCreatorSource", deepLoadType, innerList) 
				&& entity.UserIdCreatorSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserIdCreator;
				MeltaRex.NetTiers.Entities.UserInfo tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);			
				if (tmpEntity != null)
				{
					entity.UserIdCreatorSource = tmpEntity;				
				}
				else
				{
					entity.UserIdCreatorSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserIdCreator);		
				}
				#region Deep Load Logic
				if (deep && entity.UserIdCreatorSource != null)
				{
					// SkipChildren is raised for the same reason as for the tree: the creator's
					// own children are not walked from here.
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdCreatorSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				
				#endregion 
			}

			#endregion UserInfoUserIdCreatorSource		
					
			// Deep load child collections  - Methods to load 1:1 relationships are contained within this collection also
			// children of type TList<DocumentInfo>
			// RelationshipType.Many
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// Child collections are assigned now, but their own deep loads are queued in
			// deepHandles. They run only after every relation of this node has been attached.
			if (CanDeepLoad(entity, "List<DocumentInfo>|DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord", deepLoadType, innerList)) 
			{
				entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord = DataRepository.DocumentInfoProvider.GetByNodeIdFromDocumentGroupNodeDocumentRecord(transactionManager, entity.NodeId);
				
				// This document collection is queued whenever it is non-null, even when empty. The
				// link-record collection below is queued only when it has at least one item.
				if (deep && entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord != null)
				{
					// Each dictionary key appears once per call. A second Add with the same key
					// would throw, so every new relation needs its own key.
					deepHandles.Add("DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentInfo>) DataRepository.DocumentInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			// children of type TList<DocumentGroupNodeDocumentRecord>
			// RelationshipType.Many
			if (CanDeepLoad(entity, "List<DocumentGroupNodeDocumentRecord>|DocumentGroupNodeDocumentRecordCollection", deepLoadType, innerList)) 
			{
				entity.DocumentGroupNodeDocumentRecordCollection = DataRepository.DocumentGroupNodeDocumentRecordProvider.GetByNodeId(transactionManager, entity.NodeId);
				
				if (deep && entity.DocumentGroupNodeDocumentRecordCollection != null 
					 && entity.DocumentGroupNodeDocumentRecordCollection.Count > 0)
				{
					deepHandles.Add("DocumentGroupNodeDocumentRecordCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentGroupNodeDocumentRecord>) DataRepository.DocumentGroupNodeDocumentRecordProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentGroupNodeDocumentRecordCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			// children of type DocumentGroupNodeUserGroupRecord
			// RelationshipType.One		
			if (CanDeepLoad(entity, "DocumentGroupNodeUserGroupRecord|DocumentGroupNodeUserGroupRecord", deepLoadType, innerList)) 
			{			
				// The permission record and the icon are one-to-one. Each is fetched by NodeId and
				// may come back null, in which case nothing is queued for it.
				entity.DocumentGroupNodeUserGroupRecord = DataRepository.DocumentGroupNodeUserGroupRecordProvider.GetByNodeId(transactionManager, entity.NodeId);
			
				if (deep && entity.DocumentGroupNodeUserGroupRecord != null)
				{
					deepHandles.Add("DocumentGroupNodeUserGroupRecord",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<DocumentGroupNodeUserGroupRecord>) DataRepository.DocumentGroupNodeUserGroupRecordProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentGroupNodeUserGroupRecord, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			// children of type DocumentGroupNodeIcon
			// RelationshipType.One		
			if (CanDeepLoad(entity, "DocumentGroupNodeIcon|DocumentGroupNodeIcon", deepLoadType, innerList)) 
			{			
				entity.DocumentGroupNodeIcon = DataRepository.DocumentGroupNodeIconProvider.GetByNodeId(transactionManager, entity.NodeId);
			
				if (deep && entity.DocumentGroupNodeIcon != null)
				{
					deepHandles.Add("DocumentGroupNodeIcon",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<DocumentGroupNodeIcon>) DataRepository.DocumentGroupNodeIconProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentGroupNodeIcon, deep, deepLoadType, childTypes, innerList }
					));
				}
			}

			
			
			// Execute all DeepLoad items.
			foreach (KeyValuePair<Delegate, object> deepHandle in deepHandles.Values)
			{
				// Queued loads are invoked through DynamicInvoke with the stored argument array.
				// The array must match the delegate's parameter list exactly in order and type, or
				// the call fails at run time. Exceptions arrive wrapped in
				// TargetInvocationException.
				deepHandle.Key.DynamicInvoke(deepHandle.Value as object[]);
			}
			deepHandles = null;					
		}
		
		#endregion 
		
		#region DeepSave Methods
		/// <summary>
		/// 	Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentGroupNode object with criteria based of the child 
		/// 	property collections only N Level Deep.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentGroupNode instance</param>
		/// <param name="deepSaveType">Type of the <see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> We Want To Save.</param> 
		/// <param name="childTypes">Array Of <see cref="System.Type">Type</see> Objects.</param> 
		/// <param name="innerList">A list use to track all the objects to deep save. This param should be null for public calls.</param>
		/// <returns>A <see cref="System.Boolean"/> instance. True for success, false for failure.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupNode entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			if (entity == null)
				return false;

			

			#region DocumentGroupTreeTreeIdSource
			// Parents are saved before the node itself so that their keys exist. The key is then
			// copied back, e.g. a tree saved with TreeId 3 sets entity.TreeId to 3 before the node
			// row is written.
			if (CanDeepSave(entity, "DocumentGroupTree|TreeIdSource", deepSaveType, innerList)
				&& entity.TreeIdSource != null)
			{
				DataRepository.DocumentGroupTreeProvider.Save(transactionManager, entity.TreeIdSource);
				entity.TreeId = entity.TreeIdSource.TreeId;
			}
			#endregion 
			
			#region UserInfoUserIdCreatorSource
			if (CanDeepSave(entity, "UserInfo|UserIdCreatorSource", deepSaveType, innerList)
				&& entity.UserIdCreatorSource != null)
			{
				// The creator is saved first as well, and its UserId is copied into UserIdCreator
				// so the node row points at the saved user.
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdCreatorSource);
				entity.UserIdCreator = entity.UserIdCreatorSource.UserId;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not deleted
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Deep Save ("Many - to - Many" type | "One - to - One" Type | "One - to - Many" type) Children
			// Dictionary of the deep save handles to run.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region 1:1 DocumentGroupNodeUserGroupRecord
			if (CanDeepSave(entity.DocumentGroupNodeUserGroupRecord, "DocumentGroupNodeUserGroupRecord|DocumentGroupNodeUserGroupRecord", deepSaveType, innerList)
				&& entity.DocumentGroupNodeUserGroupRecord != null)
			{
					// The permission record is handed the node's id before it is queued, so it is
					// saved against this node.
					entity.DocumentGroupNodeUserGroupRecord.NodeId = entity.NodeId;
			
					deepHandles.Add("DocumentGroupNodeUserGroupRecord",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<DocumentGroupNodeUserGroupRecord>) DataRepository.DocumentGroupNodeUserGroupRecordProvider.DeepSave,
	                   new object[] { transactionManager, entity.DocumentGroupNodeUserGroupRecord, deepSaveType, childTypes, innerList }
	                ));
			}
			#endregion 
			
			#region 1:1 DocumentGroupNodeIcon
			if (CanDeepSave(entity.DocumentGroupNodeIcon, "DocumentGroupNodeIcon|DocumentGroupNodeIcon", deepSaveType, innerList)
				&& entity.DocumentGroupNodeIcon != null)
			{
					// The icon is given the node's id in the same way before its deep save is
					// queued.
					entity.DocumentGroupNodeIcon.NodeId = entity.NodeId;
			
					deepHandles.Add("DocumentGroupNodeIcon",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<DocumentGroupNodeIcon>) DataRepository.DocumentGroupNodeIconProvider.DeepSave,
	                   new object[] { transactionManager, entity.DocumentGroupNodeIcon, deepSaveType, childTypes, innerList }
	                ));
			}
			#endregion 
			
			#region List<DocumentInfo>
			// The document collection is saved only when it has items or pending deletions, so an
			// untouched empty list causes no database work. It is saved here directly and then
			// queued for a deep save as well.
			if (CanDeepSave(entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord, "List<DocumentInfo>|DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord", deepSaveType, innerList)
				&& (entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord.Count > 0 || entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord.DeletedItems.Count > 0))
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord);
				deepHandles.Add("DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord",
				new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentInfo >) DataRepository.DocumentInfoProvider.DeepSave,
				new object[] { transactionManager, entity.DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord, deepSaveType, childTypes, innerList }
				));
			}

			#endregion 
			
			#region List<DocumentGroupNodeDocumentRecord>
			// The link records are handled when they have items or pending deletions. Removed
			// links are carried in DeletedItems, so they still reach the provider when the list
			// itself is empty.
			if (CanDeepSave(entity.DocumentGroupNodeDocumentRecordCollection, "List<DocumentGroupNodeDocumentRecord>|DocumentGroupNodeDocumentRecordCollection", deepSaveType, innerList)
				&& (entity.DocumentGroupNodeDocumentRecordCollection.Count > 0 || entity.DocumentGroupNodeDocumentRecordCollection.DeletedItems.Count > 0))
			{
				//Updating parent obj because of relation change
				foreach(DocumentGroupNodeDocumentRecord tmpDocumentGroupNodeDocumentRecord in entity.DocumentGroupNodeDocumentRecordCollection)
				{
					// Each link record takes its ids from its attached node and document sources
					// when those are present. This picks up keys that were assigned when those
					// sources were saved earlier.
					if(tmpDocumentGroupNodeDocumentRecord.NodeIdSource != null)
					{
						tmpDocumentGroupNodeDocumentRecord.NodeId = tmpDocumentGroupNodeDocumentRecord.NodeIdSource.NodeId;
					}
					if(tmpDocumentGroupNodeDocumentRecord.DocumentIdSource != null)
					{
						tmpDocumentGroupNodeDocumentRecord.DocumentId = tmpDocumentGroupNodeDocumentRecord.DocumentIdSource.DocumentId;
					}
				}
				
				deepHandles.Add("DocumentGroupNodeDocumentRecordCollection",
				new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentGroupNodeDocumentRecord >) DataRepository.DocumentGroupNodeDocumentRecordProvider.DeepSave,
				new object[] { transactionManager, entity.DocumentGroupNodeDocumentRecordCollection, deepSaveType, childTypes, innerList }
				));
			}

			#endregion 
			
			
			
			// Execute all DeepSave items.
			foreach (KeyValuePair<Delegate, object> deepHandle in deepHandles.Values)
			{
				// Queued saves run in the order they were added: permission record, icon,
				// documents, then link records.
				deepHandle.Key.DynamicInvoke(deepHandle.Value as object[]);
			}

			// Save Root Entity through Provider, if deleted
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			deepHandles = null;
			
			// Returns true whenever the entity is non-null. A failure inside a save surfaces as an
			// exception, not as a false result.
			return true;
		}		
		#endregion
	
	
		
		#endregion Helper Functions
	}
}
