using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases 
{
	///<summary>
	/// This class is the base class for any <see cref="UserInfoProviderBase"/> implementation.
	/// It exposes predefined SQL methods.
	///</summary>
	public abstract class UserInfoProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserInfo, MeltaRex.NetTiers.Entities.UserInfoKey>
	{		
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		///	This class is the base class for any <see cref="UserInfoProviderBase"/> implementation. It exposes predefined SQL methods.
		///	Retrieves a row from the DataSource based on the unique index key fields.
		/// </summary>
		/// <remarks>
		/// Please refer to the <see cref="NetTiersProvider.ExecuteReader"/> and the
		/// <see cref="NetTiersProvider.ExecuteDataSet"/> methods that are available in your
		/// <see cref="NetTiersProvider"/> instance - depending on the type of
		/// multiple results returned.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager, int _valueId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
	    public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo( int _valueId)
		{
			// The -1 is only a placeholder, because the call below always assigns count through
			// out. With start 0 and pageLength int.MaxValue, every matching row is returned.
			int count = -1;
			// A null transaction manager means the call runs outside any caller-owned transaction.
			return GetByValueIdFromDocumentPropertyValueXuserInfo(null,_valueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(int _valueId, int start, int pageLength)
		{
			// This delegates with no transaction manager and discards the total count.
			int count = -1;
			return GetByValueIdFromDocumentPropertyValueXuserInfo(null, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager, int _valueId)
		{
			int count = -1;
			// This runs inside the caller's transaction and returns every matching row.
			return GetByValueIdFromDocumentPropertyValueXuserInfo(transactionManager, _valueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>	
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager, int _valueId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueIdFromDocumentPropertyValueXuserInfo(transactionManager, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(int _valueId, int start, int pageLength, out int count)
		{
			
			// The total row count goes to the caller. The returned list holds at most pageLength
			// rows.
			return GetByValueIdFromDocumentPropertyValueXuserInfo(null, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByGroupIdFromUserGroupRecord(TransactionManager transactionManager, short _groupId, int start, int pageLength, out int count);
		
		/// <summary>
		///	This class is the base class for any <see cref="UserInfoProviderBase"/> implementation. It exposes predefined SQL methods.
		///	Retrieves a row from the DataSource based on the unique index key fields.
		/// </summary>
		/// <remarks>
		/// Please refer to the <see cref="NetTiersProvider.ExecuteReader"/> and the
		/// <see cref="NetTiersProvider.ExecuteDataSet"/> methods that are available in your
		/// <see cref="NetTiersProvider"/> instance - depending on the type of
		/// multiple results returned.
		/// </remarks>
		/// <param name="_groupId"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByGroupIdFromUserGroupRecord(short _groupId)
		{
			int count = -1;
			// The group id is a short, matching the smallint key, so values above 32767 cannot be
			// passed.
			return GetByGroupIdFromUserGroupRecord(null,_groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByGroupIdFromUserGroupRecord(short _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupIdFromUserGroupRecord(null, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByGroupIdFromUserGroupRecord(TransactionManager transactionManager, short _groupId)
		{
			int count = -1;
			return GetByGroupIdFromUserGroupRecord(transactionManager, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>	
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByGroupIdFromUserGroupRecord(TransactionManager transactionManager, short _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupIdFromUserGroupRecord(transactionManager, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByGroupIdFromUserGroupRecord(short _groupId, int start, int pageLength, out int count)
		{
			
			return GetByGroupIdFromUserGroupRecord(null, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
	    public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo( int _documentId)
		{
			int count = -1;
			// This returns all users linked to the document through the view-access rows, with no
			// transaction manager.
			return GetByDocumentIdFromUserViewAccessToDocumentInfo(null,_documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 	
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdFromUserViewAccessToDocumentInfo(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager, int _documentId)
		{
			int count = -1;
			return GetByDocumentIdFromUserViewAccessToDocumentInfo(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>	
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager, int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdFromUserViewAccessToDocumentInfo(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the foreign key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns> 
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(int _documentId, int start, int pageLength, out int count)
		{
			
			return GetByDocumentIdFromUserViewAccessToDocumentInfo(null, _documentId, start, pageLength, out count);
		}
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserInfoKey key)
		{
			// Deleting by key uses only UserId, because it is the single primary key field.
			return Delete(transactionManager, key.UserId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_userId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(short _userId)
		{
			// With a null transaction manager the delete is not part of any caller-owned
			// transaction.
			return Delete(null, _userId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, short _userId);

		#endregion Delete Methods
		
		#region Get By Key Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.UserInfo Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserInfoKey key, int start, int pageLength)
		{
			// A lookup by key is a lookup by primary key. The start and pageLength values are
			// passed through unchanged.
			return GetByUserId(transactionManager, key.UserId, start, pageLength);
		}
		
		#endregion Get By Key Functions
		
		#region Get By Index Functions
		
		#region GetByActiveDirectoryLogonName
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index.
		/// </summary>
		/// <param name="_activeDirectoryLogonName"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByActiveDirectoryLogonName(string _activeDirectoryLogonName)
		{
			int count = -1;
			// The directory logon name is not unique here, so a list is returned. A null name is
			// passed straight through to the abstract query.
			return GetByActiveDirectoryLogonName(null, _activeDirectoryLogonName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index.
		/// </summary>
		/// <param name="_activeDirectoryLogonName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByActiveDirectoryLogonName(string _activeDirectoryLogonName, int start, int pageLength)
		{
			int count = -1;
			return GetByActiveDirectoryLogonName(null, _activeDirectoryLogonName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_activeDirectoryLogonName"></param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByActiveDirectoryLogonName(TransactionManager transactionManager, string _activeDirectoryLogonName)
		{
			int count = -1;
			return GetByActiveDirectoryLogonName(transactionManager, _activeDirectoryLogonName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_activeDirectoryLogonName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByActiveDirectoryLogonName(TransactionManager transactionManager, string _activeDirectoryLogonName, int start, int pageLength)
		{
			int count = -1;
			return GetByActiveDirectoryLogonName(transactionManager, _activeDirectoryLogonName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index.
		/// </summary>
		/// <param name="_activeDirectoryLogonName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByActiveDirectoryLogonName(string _activeDirectoryLogonName, int start, int pageLength, out int count)
		{
			return GetByActiveDirectoryLogonName(null, _activeDirectoryLogonName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_activeDirectoryLogonName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of type <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo> GetByActiveDirectoryLogonName(TransactionManager transactionManager, string _activeDirectoryLogonName, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByUserId
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_userId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserId(short _userId)
		{
			int count = -1;
			// With start 0 and the whole range, at most one user comes back for a primary key.
			return GetByUserId(null, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserId(short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserId(TransactionManager transactionManager, short _userId)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserId(short _userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserInfo GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByUserLoginName
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the unique index.
		/// </summary>
		/// <param name="_userLoginName"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserLoginName(string _userLoginName)
		{
			int count = -1;
			// The login name is a unique index, so a single entity comes back rather than a list.
			return GetByUserLoginName(null, _userLoginName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the unique index.
		/// </summary>
		/// <param name="_userLoginName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserLoginName(string _userLoginName, int start, int pageLength)
		{
			int count = -1;
			return GetByUserLoginName(null, _userLoginName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the unique index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userLoginName"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserLoginName(TransactionManager transactionManager, string _userLoginName)
		{
			int count = -1;
			return GetByUserLoginName(transactionManager, _userLoginName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the unique index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userLoginName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserLoginName(TransactionManager transactionManager, string _userLoginName, int start, int pageLength)
		{
			int count = -1;
			return GetByUserLoginName(transactionManager, _userLoginName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the unique index.
		/// </summary>
		/// <param name="_userLoginName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserInfo GetByUserLoginName(string _userLoginName, int start, int pageLength, out int count)
		{
			return GetByUserLoginName(null, _userLoginName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the unique index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userLoginName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserInfo GetByUserLoginName(TransactionManager transactionManager, string _userLoginName, int start, int pageLength, out int count);
		
		#endregion
		
		#endregion Get By Index Functions
		
		#region Helper Functions

		/// <summary>
		/// 	Fill a TList&lt;UserInfo&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="rows">A <see cref="TList&lt;UserInfo&gt;"/>.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public static TList<UserInfo> Fill(IDataReader reader, TList<UserInfo> rows, int start, int pageLength)
		{
			// Provider settings are read once, before the loop, so every row in this page uses the
			// same factory, tracking and load-policy choices.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the result has fewer than start rows, the list comes back unchanged. The
				// caller's existing items are kept and nothing is added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// pageLength bounds the number of rows added. Passing int.MaxValue reads until the
			// reader runs out of rows.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done

                // The key stays null when the entity factory is off, so EntityTrackingKey is set
                // to null in that case.
                string key = null;

                UserInfo c = null;
                if (useEntityFactory)
                {
                    // The tracking key is the type name, a pipe and the primary key, so a row
                    // whose User_ID is 42 becomes "UserInfo|42". Rows with the same id map to the
                    // same cached instance.
                    key = new System.Text.StringBuilder("UserInfo")
						.Append("|").Append((System.Int16)reader[0]).ToString();
                    c = EntityManager.LocateOrCreate<UserInfo>(
					key.ToString(),
					"UserInfo",
					entityCreationFactoryType,
					enableEntityTracking);
                }
                else
                {
                    c = new UserInfo();
                }
                
                
				// A row's values are copied into the entity when any of these holds: entity
				// tracking is off; the instance is newly Added; the policy is PreserveChanges and
				// the instance is Unchanged; or the policy is DiscardChanges and the instance has
				// pending changes. In every other case the tracked instance keeps its in-memory
				// values, and the row from the database is ignored.
				if (!enableEntityTracking || 
					((enableEntityTracking && c.EntityState == EntityState.Added) || currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					// Entity events are suppressed while sixteen fields are assigned, so listeners
					// do not fire once per field during a load. They are switched back on before
					// the entity is handed out.
					c.SuppressEntityEvents = true;
					// The reader columns are read by position, 0 to 15. The query's select list
					// must keep exactly this order, or the casts below will fail or put values in
					// the wrong fields.
					c.UserId = (System.Int16)reader[0];
					// Columns 1 to 10 and 12 are cast with no DBNull check. A null in any of them
					// throws InvalidCastException and stops the whole fill.
					c.UserLoginName = (System.String)reader[1];
					c.UserPassword = (System.String)reader[2];
					c.FirstName = (System.String)reader[3];
					c.MiddleName = (System.String)reader[4];
					c.LastName = (System.String)reader[5];
					c.DisplayName = (System.String)reader[6];
					c.Title = (System.String)reader[7];
					c.Gender = (System.String)reader[8];
					c.Dob = (System.DateTime)reader[9];
					c.UserActive = (System.Boolean)reader[10];
					// Only Login_Time, EmailAddress, ActiveDirectoryLogonName and Salt may be
					// null. For these, DBNull becomes a C# null.
					c.LoginTime = (reader.IsDBNull(11)) ? null : (System.DateTime?)reader[11];
					c.IsPasswordEncrypted = (System.Boolean)reader[12];
					c.EmailAddress = (reader.IsDBNull(13)) ? null : (System.String)reader[13];
					c.ActiveDirectoryLogonName = (reader.IsDBNull(14)) ? null : (System.String)reader[14];
					c.Salt = (reader.IsDBNull(15)) ? null : (System.String)reader[15];
					// This assigns the tracking key before AcceptChanges. The entity is then
					// marked Unchanged with this key, and later lookups find it.
					c.EntityTrackingKey = key;
					// AcceptChanges runs after every field is set, so loading from the database
					// never leaves the entity marked as modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when its fields were not overwritten. With tracking on,
				// the list can therefore hold an instance whose values differ from the row just
				// read.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.UserInfo entity)
		{
			// Only the first row is read. If the reader is empty, the method returns and the
			// entity is left exactly as it was.
			if (!reader.Read())
				return;
			
			// These ordinals match those used in Fill, so both methods depend on the same
			// select-list order.
			entity.UserId = (System.Int16)reader[0];
			entity.UserLoginName = (System.String)reader[1];
			entity.UserPassword = (System.String)reader[2];
			entity.FirstName = (System.String)reader[3];
			entity.MiddleName = (System.String)reader[4];
			entity.LastName = (System.String)reader[5];
			entity.DisplayName = (System.String)reader[6];
			entity.Title = (System.String)reader[7];
			entity.Gender = (System.String)reader[8];
			entity.Dob = (System.DateTime)reader[9];
			entity.UserActive = (System.Boolean)reader[10];
			entity.LoginTime = (reader.IsDBNull(11)) ? null : (System.DateTime?)reader[11];
			entity.IsPasswordEncrypted = (System.Boolean)reader[12];
			entity.EmailAddress = (reader.IsDBNull(13)) ? null : (System.String)reader[13];
			entity.ActiveDirectoryLogonName = (reader.IsDBNull(14)) ? null : (System.String)reader[14];
			entity.Salt = (reader.IsDBNull(15)) ? null : (System.String)reader[15];
			// Unlike Fill, this does not suppress events or set EntityTrackingKey. It marks the
			// refreshed entity Unchanged.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.UserInfo entity)
		{
			// This reads only the first row of the first table. An empty DataSet or table throws,
			// because there is no check for zero rows.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Columns are looked up by name here rather than by position. A renamed column throws
			// ArgumentException, and an unexpected DBNull in a non-nullable column throws
			// InvalidCastException.
			entity.UserId = (System.Int16)dataRow["User_ID"];
			entity.UserLoginName = (System.String)dataRow["User_Login_Name"];
			entity.UserPassword = (System.String)dataRow["User_Password"];
			entity.FirstName = (System.String)dataRow["First_Name"];
			entity.MiddleName = (System.String)dataRow["Middle_Name"];
			entity.LastName = (System.String)dataRow["Last_Name"];
			entity.DisplayName = (System.String)dataRow["Display_Name"];
			entity.Title = (System.String)dataRow["Title"];
			entity.Gender = (System.String)dataRow["Gender"];
			entity.Dob = (System.DateTime)dataRow["DOB"];
			entity.UserActive = (System.Boolean)dataRow["User_Active"];
			// Convert.IsDBNull is used only for the four nullable columns. Each of them becomes
			// null when DBNull is found.
			entity.LoginTime = Convert.IsDBNull(dataRow["Login_Time"]) ? null : (System.DateTime?)dataRow["Login_Time"];
			entity.IsPasswordEncrypted = (System.Boolean)dataRow["Is_Password_Encrypted"];
			entity.EmailAddress = Convert.IsDBNull(dataRow["EmailAddress"]) ? null : (System.String)dataRow["EmailAddress"];
			entity.ActiveDirectoryLogonName = Convert.IsDBNull(dataRow["ActiveDirectoryLogonName"]) ? null : (System.String)dataRow["ActiveDirectoryLogonName"];
			entity.Salt = Convert.IsDBNull(dataRow["Salt"]) ? null : (System.String)dataRow["Salt"];
			entity.AcceptChanges();
		}
		
		#endregion Helper Functions
		
		#region DeepLoad Methods
		
		/// <summary>
		/// 	Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// 	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///		Use this method to load the child <see cref="IEntity"/> properties that this <see cref="IEntity"/> contains.
		///		Only the properties for the initial <see cref="IEntity"/> object will be loaded. 
		///		To get further child properties, you can call the <see cref="MeltaRex.NetTiers.Data.IDeepLoadable.DeepLoad()"/> on
		///		any child <see cref="NetTiers.Entities.Entity"/> property collection.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object instance.</param>
		/// <param name="entity">An instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</param>
		/// <param name="deep">
		///		Stating if the full object graph need to be loaded.
		/// </param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">
		///		The types of the child <see cref="IEntity"/> properties attached to
		///		this <see cref="IEntity"/> to deep load.
		/// </param>
		/// <param name="innerList">
		///		A collection of child types for easy access.
		/// </param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserInfo entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored. Nothing is fetched and nothing is thrown.
			if (entity == null)
				return;
			
			// Handles are collected first and invoked later, so every direct child is fetched
			// before any nested fetch starts.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region DocumentPropertyValueXuserInfoCollection
			// CanDeepLoad, given the "type|property" name, decides per property whether this child
			// is loaded, using deepLoadType and innerList.
			if (CanDeepLoad(entity, "List<DocumentPropertyValueXuserInfo>|DocumentPropertyValueXuserInfoCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserId method
				entity.DocumentPropertyValueXuserInfoCollection = DataRepository.DocumentPropertyValueXuserInfoProvider.GetByUserId(transactionManager, entity.UserId);

				// Ordinary child collections are checked with Count, so the provider must return
				// an empty list rather than null when nothing matches.
				if (deep && entity.DocumentPropertyValueXuserInfoCollection.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueXuserInfoCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentPropertyValueXuserInfo>) DataRepository.DocumentPropertyValueXuserInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentPropertyValueXuserInfoCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region UserViewAccessToDocumentInfoCollection
			if (CanDeepLoad(entity, "List<UserViewAccessToDocumentInfo>|UserViewAccessToDocumentInfoCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserId method
				entity.UserViewAccessToDocumentInfoCollection = DataRepository.UserViewAccessToDocumentInfoProvider.GetByUserId(transactionManager, entity.UserId);

				if (deep && entity.UserViewAccessToDocumentInfoCollection.Count > 0)
				{
					deepHandles.Add("UserViewAccessToDocumentInfoCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<UserViewAccessToDocumentInfo>) DataRepository.UserViewAccessToDocumentInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.UserViewAccessToDocumentInfoCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentNoteCollection
			if (CanDeepLoad(entity, "List<DocumentNote>|DocumentNoteCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserId method
				entity.DocumentNoteCollection = DataRepository.DocumentNoteProvider.GetByUserId(transactionManager, entity.UserId);

				if (deep && entity.DocumentNoteCollection.Count > 0)
				{
					deepHandles.Add("DocumentNoteCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentNote>) DataRepository.DocumentNoteProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentNoteCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region SavedViewCollection
			if (CanDeepLoad(entity, "List<SavedView>|SavedViewCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserIdCreator method
				entity.SavedViewCollection = DataRepository.SavedViewProvider.GetByUserIdCreator(transactionManager, entity.UserId);

				if (deep && entity.SavedViewCollection.Count > 0)
				{
					deepHandles.Add("SavedViewCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<SavedView>) DataRepository.SavedViewProvider.DeepLoad,
					new object[] { transactionManager, entity.SavedViewCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region GroupIdUserGroupCollection_From_UserGroupRecord
			if (CanDeepLoad(entity, "List<UserGroup>|GroupIdUserGroupCollection_From_UserGroupRecord", deepLoadType, innerList))
			{
				entity.GroupIdUserGroupCollection_From_UserGroupRecord = DataRepository.UserGroupProvider.GetByUserIdFromUserGroupRecord(transactionManager, entity.UserId);

				// The many-to-many collections are checked for null rather than Count. An empty
				// list still queues a deep load, which then has nothing to do.
				if (deep && entity.GroupIdUserGroupCollection_From_UserGroupRecord != null)
				{
					deepHandles.Add("GroupIdUserGroupCollection_From_UserGroupRecord",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<UserGroup>) DataRepository.UserGroupProvider.DeepLoad,
					new object[] { transactionManager, entity.GroupIdUserGroupCollection_From_UserGroupRecord, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region NotificationCollectionGetBySentByUserId
			if (CanDeepLoad(entity, "List<Notification>|NotificationCollectionGetBySentByUserId", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetBySentByUserId method
				entity.NotificationCollectionGetBySentByUserId = DataRepository.NotificationProvider.GetBySentByUserId(transactionManager, entity.UserId);

				if (deep && entity.NotificationCollectionGetBySentByUserId.Count > 0)
				{
					deepHandles.Add("NotificationCollectionGetBySentByUserId",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<Notification>) DataRepository.NotificationProvider.DeepLoad,
					new object[] { transactionManager, entity.NotificationCollectionGetBySentByUserId, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region NotificationCollectionGetBySentToUserId
			if (CanDeepLoad(entity, "List<Notification>|NotificationCollectionGetBySentToUserId", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetBySentToUserId method
				entity.NotificationCollectionGetBySentToUserId = DataRepository.NotificationProvider.GetBySentToUserId(transactionManager, entity.UserId);

				if (deep && entity.NotificationCollectionGetBySentToUserId.Count > 0)
				{
					deepHandles.Add("NotificationCollectionGetBySentToUserId",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<Notification>) DataRepository.NotificationProvider.DeepLoad,
					new object[] { transactionManager, entity.NotificationCollectionGetBySentToUserId, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentLogCollection
			if (CanDeepLoad(entity, "List<DocumentLog>|DocumentLogCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByLogUserId method
				entity.DocumentLogCollection = DataRepository.DocumentLogProvider.GetByLogUserId(transactionManager, entity.UserId);

				if (deep && entity.DocumentLogCollection.Count > 0)
				{
					deepHandles.Add("DocumentLogCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentLog>) DataRepository.DocumentLogProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentLogCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region LicenseXuser
			if (CanDeepLoad(entity, "LicenseXuser|LicenseXuser", deepLoadType, innerList))
			{
				entity.LicenseXuser = DataRepository.LicenseXuserProvider.GetByUserId(transactionManager, entity.UserId);

				// The single licence row is null when none exists. In that case no deep load is
				// queued for it.
				if (deep && entity.LicenseXuser != null)
				{
					deepHandles.Add("LicenseXuser",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<LicenseXuser>) DataRepository.LicenseXuserProvider.DeepLoad,
					new object[] { transactionManager, entity.LicenseXuser, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentLockCollection
			if (CanDeepLoad(entity, "List<DocumentLock>|DocumentLockCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByLockingUserId method
				entity.DocumentLockCollection = DataRepository.DocumentLockProvider.GetByLockingUserId(transactionManager, entity.UserId);

				if (deep && entity.DocumentLockCollection.Count > 0)
				{
					deepHandles.Add("DocumentLockCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentLock>) DataRepository.DocumentLockProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentLockCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo
			if (CanDeepLoad(entity, "List<DocumentPropertyValue>|ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo", deepLoadType, innerList))
			{
				entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo = DataRepository.DocumentPropertyValueProvider.GetByUserIdFromDocumentPropertyValueXuserInfo(transactionManager, entity.UserId);

				if (deep && entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo != null)
				{
					deepHandles.Add("ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentPropertyValue>) DataRepository.DocumentPropertyValueProvider.DeepLoad,
					new object[] { transactionManager, entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region LicenseSlotCollection
			if (CanDeepLoad(entity, "List<LicenseSlot>|LicenseSlotCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserId method
				entity.LicenseSlotCollection = DataRepository.LicenseSlotProvider.GetByUserId(transactionManager, entity.UserId);

				if (deep && entity.LicenseSlotCollection.Count > 0)
				{
					deepHandles.Add("LicenseSlotCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<LicenseSlot>) DataRepository.LicenseSlotProvider.DeepLoad,
					new object[] { transactionManager, entity.LicenseSlotCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region UserGroupRecordCollection
			if (CanDeepLoad(entity, "List<UserGroupRecord>|UserGroupRecordCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserId method
				entity.UserGroupRecordCollection = DataRepository.UserGroupRecordProvider.GetByUserId(transactionManager, entity.UserId);

				if (deep && entity.UserGroupRecordCollection.Count > 0)
				{
					deepHandles.Add("UserGroupRecordCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<UserGroupRecord>) DataRepository.UserGroupRecordProvider.DeepLoad,
					new object[] { transactionManager, entity.UserGroupRecordCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region SearchCollection
			if (CanDeepLoad(entity, "List<Search>|SearchCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserIdCreator method
				entity.SearchCollection = DataRepository.SearchProvider.GetByUserIdCreator(transactionManager, entity.UserId);

				if (deep && entity.SearchCollection.Count > 0)
				{
					deepHandles.Add("SearchCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<Search>) DataRepository.SearchProvider.DeepLoad,
					new object[] { transactionManager, entity.SearchCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentInfoCollectionGetByUserIdLastDownloaded
			if (CanDeepLoad(entity, "List<DocumentInfo>|DocumentInfoCollectionGetByUserIdLastDownloaded", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserIdLastDownloaded method
				entity.DocumentInfoCollectionGetByUserIdLastDownloaded = DataRepository.DocumentInfoProvider.GetByUserIdLastDownloaded(transactionManager, entity.UserId);

				if (deep && entity.DocumentInfoCollectionGetByUserIdLastDownloaded.Count > 0)
				{
					deepHandles.Add("DocumentInfoCollectionGetByUserIdLastDownloaded",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentInfo>) DataRepository.DocumentInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentInfoCollectionGetByUserIdLastDownloaded, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentGroupNodeCollection
			if (CanDeepLoad(entity, "List<DocumentGroupNode>|DocumentGroupNodeCollection", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserIdCreator method
				entity.DocumentGroupNodeCollection = DataRepository.DocumentGroupNodeProvider.GetByUserIdCreator(transactionManager, entity.UserId);

				if (deep && entity.DocumentGroupNodeCollection.Count > 0)
				{
					deepHandles.Add("DocumentGroupNodeCollection",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentGroupNode>) DataRepository.DocumentGroupNodeProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentGroupNodeCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentInfoCollectionGetByUserIdCreator
			if (CanDeepLoad(entity, "List<DocumentInfo>|DocumentInfoCollectionGetByUserIdCreator", deepLoadType, innerList))
			{
				// Deep load child collections  - Call GetByUserIdCreator method
				entity.DocumentInfoCollectionGetByUserIdCreator = DataRepository.DocumentInfoProvider.GetByUserIdCreator(transactionManager, entity.UserId);

				if (deep && entity.DocumentInfoCollectionGetByUserIdCreator.Count > 0)
				{
					deepHandles.Add("DocumentInfoCollectionGetByUserIdCreator",
                    new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentInfo>) DataRepository.DocumentInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentInfoCollectionGetByUserIdCreator, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo
			if (CanDeepLoad(entity, "List<DocumentInfo>|DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo", deepLoadType, innerList))
			{
				entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo = DataRepository.DocumentInfoProvider.GetByUserIdFromUserViewAccessToDocumentInfo(transactionManager, entity.UserId);

				if (deep && entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo != null)
				{
					deepHandles.Add("DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentInfo>) DataRepository.DocumentInfoProvider.DeepLoad,
					new object[] { transactionManager, entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// Every child deep load runs only after all child properties on this entity have been
			// assigned, so a nested load sees a fully populated parent. The Dictionary contract
			// does not guarantee that Values come back in insertion order, so nothing here may
			// depend on one child type loading before another.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Each stored object[] must match the delegate's parameter list exactly, in count,
				// order and type. DynamicInvoke checks this only at run time and wraps any
				// exception thrown by the callee in a TargetInvocationException.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			// Setting deepHandles to null only releases the local reference. It has no effect on
			// the loaded data.
			deepHandles = null;
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// 	Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.UserInfo object with criteria based of a child
		///		property collection only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		///		Use this method to Save the child <see cref="NetTiers.Entities.Entity"/> properties that this
		///		<see cref="IEntity"/> contains.
		///		Only the properties for the initial <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object will be Saved. 
		///		To Save further child properties, you can call the <see cref="DeepSave"/> Method on
		///		any child <see cref="NetTiers.Entities.Entity"/> property collection.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object instance.</param>
		/// <param name="entity">The <see cref="IEntity"/> instance to Save.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance describing what to deep Save.</param>
		/// <param name="childTypes">
		///		The types of the child <see cref="IEntity"/> properties attached
		///		to this <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> to Save.
		///		Just pass in the <see cref="Type"/> to save. i.e. typeof(Order). Pass <see langword="null"/>
		///		for the <paramref name="childTypes"/> parameter to deep Save the entire graph.
		/// </param>
		/// <param name="innerList">
		///		A collection of child types for easy access.
		/// </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserInfo entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing. Otherwise the method returns true,
			// because failures show up as exceptions rather than as a false result.
			if (entity == null)
				return false;			
			
			// The user is saved before its children, so that on insert the children can copy its
			// generated UserId. A deleted user is not saved yet, because its dependent rows must
			// be handled first.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			// Each key added to this Dictionary must be unique. Adding the same property name
			// twice would throw ArgumentException.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region Composite Parent Properties
			//Save Source
			if (CanDeepSave(entity.LicenseXuser, "LicenseXuser|LicenseXuser", deepSaveType, innerList))
			{
				if (entity.LicenseXuser != null)
				{
					entity.LicenseXuser.UserId = entity.UserId;
					deepHandles.Add("LicenseXuser",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<LicenseXuser>)DataRepository.LicenseXuserProvider.DeepSave,
					new object[] { transactionManager, entity.LicenseXuser, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			#region Properties That requires to be Saved 1st
			
			#region GroupIdUserGroupCollection_From_UserGroupRecord
			if (CanDeepSave(entity.GroupIdUserGroupCollection_From_UserGroupRecord, "List<UserGroup>|GroupIdUserGroupCollection_From_UserGroupRecord", deepSaveType, innerList))
			{
				// The collection is saved if it has live items or removed items. A list emptied by
				// removals still has those deletions persisted.
				if (entity.GroupIdUserGroupCollection_From_UserGroupRecord.Count > 0 || entity.GroupIdUserGroupCollection_From_UserGroupRecord.DeletedItems.Count > 0)
				{
					// Many-to-many targets are saved at once, before any handles run. Their keys
					// then exist before the junction rows are deep-saved below.
					DataRepository.UserGroupProvider.Save(transactionManager, entity.GroupIdUserGroupCollection_From_UserGroupRecord);
				
					deepHandles.Add("GroupIdUserGroupCollection_From_UserGroupRecord",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< UserGroup >)DataRepository.UserGroupProvider.DeepSave,
					new object[] { transactionManager, entity.GroupIdUserGroupCollection_From_UserGroupRecord, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo
			if (CanDeepSave(entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo, "List<DocumentPropertyValue>|ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo", deepSaveType, innerList))
			{
				if (entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo.Count > 0 || entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo.DeletedItems.Count > 0)
				{
					DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo);
				
					deepHandles.Add("ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValue >)DataRepository.DocumentPropertyValueProvider.DeepSave,
					new object[] { transactionManager, entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo
			if (CanDeepSave(entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo, "List<DocumentInfo>|DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo", deepSaveType, innerList))
			{
				if (entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo.Count > 0 || entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo.DeletedItems.Count > 0)
				{
					DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo);
				
					deepHandles.Add("DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentInfo >)DataRepository.DocumentInfoProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#endregion			
			
			#region Properties That are Saved After
			
			#region DocumentPropertyValueXuserInfoCollection
			if (CanDeepSave(entity.DocumentPropertyValueXuserInfoCollection, "List<DocumentPropertyValueXuserInfo>|DocumentPropertyValueXuserInfoCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DocumentPropertyValueXuserInfo child in entity.DocumentPropertyValueXuserInfoCollection)
				{
					// Junction rows take each key from its source entity only when a source is
					// attached. Otherwise they keep the key they already hold, because there is no
					// fallback to this user.
					if(child.UserIdSource != null)
					{
						child.UserId = child.UserIdSource.UserId;
					}
					
					if(child.ValueIdSource != null)
					{
						child.ValueId = child.ValueIdSource.PropertyValueId;
					}
				}
				

				// The deep save of junction rows is only queued here. It runs in the loop below,
				// together with the other handles, after all foreign keys have been copied.
				if (entity.DocumentPropertyValueXuserInfoCollection.Count > 0 || entity.DocumentPropertyValueXuserInfoCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentPropertyValueXuserInfoCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentPropertyValueXuserInfo >)DataRepository.DocumentPropertyValueXuserInfoProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentPropertyValueXuserInfoCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region UserViewAccessToDocumentInfoCollection
			if (CanDeepSave(entity.UserViewAccessToDocumentInfoCollection, "List<UserViewAccessToDocumentInfo>|UserViewAccessToDocumentInfoCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (UserViewAccessToDocumentInfo child in entity.UserViewAccessToDocumentInfoCollection)
				{
					if(child.UserIdSource != null)
					{
						child.UserId = child.UserIdSource.UserId;
					}
					
					if(child.DocumentIdSource != null)
					{
						child.DocumentId = child.DocumentIdSource.DocumentId;
					}
				}
				

				if (entity.UserViewAccessToDocumentInfoCollection.Count > 0 || entity.UserViewAccessToDocumentInfoCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("UserViewAccessToDocumentInfoCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< UserViewAccessToDocumentInfo >)DataRepository.UserViewAccessToDocumentInfoProvider.DeepSave,
					new object[] { transactionManager, entity.UserViewAccessToDocumentInfoCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region DocumentNoteCollection
			if (CanDeepSave(entity.DocumentNoteCollection, "List<DocumentNote>|DocumentNoteCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DocumentNote child in entity.DocumentNoteCollection)
				{
					// When the note has no attached user, it falls back to this user's id. Because
					// Save ran above, this id is the stored value even after an insert.
					if(child.UserIdSource != null)
					{
						child.UserId = child.UserIdSource.UserId;
					}
					else
					{
						child.UserId = entity.UserId;
					}
				}
				

				if (entity.DocumentNoteCollection.Count > 0 || entity.DocumentNoteCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentNoteCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentNote >)DataRepository.DocumentNoteProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentNoteCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region SavedViewCollection
			if (CanDeepSave(entity.SavedViewCollection, "List<SavedView>|SavedViewCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (SavedView child in entity.SavedViewCollection)
				{
					if(child.UserIdCreatorSource != null)
					{
						child.UserIdCreator = child.UserIdCreatorSource.UserId;
					}
					else
					{
						child.UserIdCreator = entity.UserId;
					}
				}
				

				if (entity.SavedViewCollection.Count > 0 || entity.SavedViewCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("SavedViewCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< SavedView >)DataRepository.SavedViewProvider.DeepSave,
					new object[] { transactionManager, entity.SavedViewCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region NotificationCollectionGetBySentByUserId
			if (CanDeepSave(entity.NotificationCollectionGetBySentByUserId, "List<Notification>|NotificationCollectionGetBySentByUserId", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Notification child in entity.NotificationCollectionGetBySentByUserId)
				{
					if(child.SentByUserIdSource != null)
					{
						child.SentByUserId = child.SentByUserIdSource.UserId;
					}
					else
					{
						child.SentByUserId = entity.UserId;
					}
				}
				

				if (entity.NotificationCollectionGetBySentByUserId.Count > 0 || entity.NotificationCollectionGetBySentByUserId.DeletedItems.Count > 0)
				{
					deepHandles.Add("NotificationCollectionGetBySentByUserId",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Notification >)DataRepository.NotificationProvider.DeepSave,
					new object[] { transactionManager, entity.NotificationCollectionGetBySentByUserId, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region NotificationCollectionGetBySentToUserId
			if (CanDeepSave(entity.NotificationCollectionGetBySentToUserId, "List<Notification>|NotificationCollectionGetBySentToUserId", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Notification child in entity.NotificationCollectionGetBySentToUserId)
				{
					if(child.SentToUserIdSource != null)
					{
						child.SentToUserId = child.SentToUserIdSource.UserId;
					}
					else
					{
						child.SentToUserId = entity.UserId;
					}
				}
				

				if (entity.NotificationCollectionGetBySentToUserId.Count > 0 || entity.NotificationCollectionGetBySentToUserId.DeletedItems.Count > 0)
				{
					deepHandles.Add("NotificationCollectionGetBySentToUserId",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Notification >)DataRepository.NotificationProvider.DeepSave,
					new object[] { transactionManager, entity.NotificationCollectionGetBySentToUserId, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region DocumentLogCollection
			if (CanDeepSave(entity.DocumentLogCollection, "List<DocumentLog>|DocumentLogCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DocumentLog child in entity.DocumentLogCollection)
				{
					if(child.LogUserIdSource != null)
					{
						child.LogUserId = child.LogUserIdSource.UserId;
					}
					else
					{
						child.LogUserId = entity.UserId;
					}
				}
				

				if (entity.DocumentLogCollection.Count > 0 || entity.DocumentLogCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentLogCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentLog >)DataRepository.DocumentLogProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentLogCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region DocumentLockCollection
			if (CanDeepSave(entity.DocumentLockCollection, "List<DocumentLock>|DocumentLockCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DocumentLock child in entity.DocumentLockCollection)
				{
					if(child.LockingUserIdSource != null)
					{
						child.LockingUserId = child.LockingUserIdSource.UserId;
					}
					else
					{
						child.LockingUserId = entity.UserId;
					}
				}
				

				if (entity.DocumentLockCollection.Count > 0 || entity.DocumentLockCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentLockCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentLock >)DataRepository.DocumentLockProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentLockCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region LicenseSlotCollection
			if (CanDeepSave(entity.LicenseSlotCollection, "List<LicenseSlot>|LicenseSlotCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (LicenseSlot child in entity.LicenseSlotCollection)
				{
					if(child.UserIdSource != null)
					{
						child.UserId = child.UserIdSource.UserId;
					}
					else
					{
						child.UserId = entity.UserId;
					}
				}
				

				if (entity.LicenseSlotCollection.Count > 0 || entity.LicenseSlotCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("LicenseSlotCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< LicenseSlot >)DataRepository.LicenseSlotProvider.DeepSave,
					new object[] { transactionManager, entity.LicenseSlotCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region UserGroupRecordCollection
			if (CanDeepSave(entity.UserGroupRecordCollection, "List<UserGroupRecord>|UserGroupRecordCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (UserGroupRecord child in entity.UserGroupRecordCollection)
				{
					if(child.UserIdSource != null)
					{
						child.UserId = child.UserIdSource.UserId;
					}
					
					if(child.GroupIdSource != null)
					{
						child.GroupId = child.GroupIdSource.GroupId;
					}
				}
				

				if (entity.UserGroupRecordCollection.Count > 0 || entity.UserGroupRecordCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("UserGroupRecordCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< UserGroupRecord >)DataRepository.UserGroupRecordProvider.DeepSave,
					new object[] { transactionManager, entity.UserGroupRecordCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region SearchCollection
			if (CanDeepSave(entity.SearchCollection, "List<Search>|SearchCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Search child in entity.SearchCollection)
				{
					if(child.UserIdCreatorSource != null)
					{
						child.UserIdCreator = child.UserIdCreatorSource.UserId;
					}
					else
					{
						child.UserIdCreator = entity.UserId;
					}
				}
				

				if (entity.SearchCollection.Count > 0 || entity.SearchCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("SearchCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Search >)DataRepository.SearchProvider.DeepSave,
					new object[] { transactionManager, entity.SearchCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region DocumentInfoCollectionGetByUserIdLastDownloaded
			if (CanDeepSave(entity.DocumentInfoCollectionGetByUserIdLastDownloaded, "List<DocumentInfo>|DocumentInfoCollectionGetByUserIdLastDownloaded", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DocumentInfo child in entity.DocumentInfoCollectionGetByUserIdLastDownloaded)
				{
					if(child.UserIdLastDownloadedSource != null)
					{
						child.UserIdLastDownloaded = child.UserIdLastDownloadedSource.UserId;
					}
					else
					{
						child.UserIdLastDownloaded = entity.UserId;
					}
				}
				

				if (entity.DocumentInfoCollectionGetByUserIdLastDownloaded.Count > 0 || entity.DocumentInfoCollectionGetByUserIdLastDownloaded.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentInfoCollectionGetByUserIdLastDownloaded",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentInfo >)DataRepository.DocumentInfoProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentInfoCollectionGetByUserIdLastDownloaded, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region DocumentGroupNodeCollection
			if (CanDeepSave(entity.DocumentGroupNodeCollection, "List<DocumentGroupNode>|DocumentGroupNodeCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DocumentGroupNode child in entity.DocumentGroupNodeCollection)
				{
					if(child.UserIdCreatorSource != null)
					{
						child.UserIdCreator = child.UserIdCreatorSource.UserId;
					}
					else
					{
						child.UserIdCreator = entity.UserId;
					}
				}
				

				if (entity.DocumentGroupNodeCollection.Count > 0 || entity.DocumentGroupNodeCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentGroupNodeCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentGroupNode >)DataRepository.DocumentGroupNodeProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentGroupNodeCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#region DocumentInfoCollectionGetByUserIdCreator
			if (CanDeepSave(entity.DocumentInfoCollectionGetByUserIdCreator, "List<DocumentInfo>|DocumentInfoCollectionGetByUserIdCreator", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DocumentInfo child in entity.DocumentInfoCollectionGetByUserIdCreator)
				{
					if(child.UserIdCreatorSource != null)
					{
						child.UserIdCreator = child.UserIdCreatorSource.UserId;
					}
					else
					{
						child.UserIdCreator = entity.UserId;
					}
				}
				

				if (entity.DocumentInfoCollectionGetByUserIdCreator.Count > 0 || entity.DocumentInfoCollectionGetByUserIdCreator.DeletedItems.Count > 0)
				{
					deepHandles.Add("DocumentInfoCollectionGetByUserIdCreator",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< DocumentInfo >)DataRepository.DocumentInfoProvider.DeepSave,
					new object[] { transactionManager, entity.DocumentInfoCollectionGetByUserIdCreator, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			#endregion

			// Handles run only after every child's foreign key has been copied from its parent or
			// source. No child is written with a stale id.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			// A deleted user is saved only after every child handle has run. Rows that reference
			// it are then processed before the user row itself is removed.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			
			deepHandles = null;
			
			return true;
		}
		#endregion
	}
}
