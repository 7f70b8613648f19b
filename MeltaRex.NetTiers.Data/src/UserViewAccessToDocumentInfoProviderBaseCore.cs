using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserViewAccessToDocumentInfoProviderBase"/> implementation.
	/// It exposes predefined Load, Find, Insert, Update and Delete methods that are based on
	/// the tables Primary Keys. Only primary keys that are of the integral type are evaluated as part of this class.
	/// It also exposes paged GetAll, Find and Get By Foreign Key generated methods.
	/// All other methods are implemented in the inheriting class.
	///</summary>
	public abstract class UserViewAccessToDocumentInfoProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo, MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfoKey>
	{
		#region Constructors
		/// <summary>
		/// Protected because the class is abstract. Only a concrete provider that implements the
		/// abstract data methods below can be created.
		/// </summary>
		protected UserViewAccessToDocumentInfoProviderBaseCore()
		{
		}
		#endregion

		#region Get By Document_ID 1u

		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_Document key.
		///	FK_UserViewAccessToDocument_Document Description: 
		/// </summary>
		/// <param name="_documentId"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByDocumentId(int _documentId)
		{
			// Placeholder only. The abstract overload always assigns the out value, and this
			// wrapper discards the total.
			int count = -1;
			// A start of 0 with a page length of int.MaxValue asks for every matching row, with no
			// transaction.
			return GetByDocumentId(_documentId, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_Document key.
		///	FK_UserViewAccessToDocument_Document Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByDocumentId(TransactionManager transactionManager, int _documentId)
		{
			int count = -1;
			// Same all-rows request as above, but it runs inside the caller's transaction when one
			// is given.
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_Document key.
		///	FK_UserViewAccessToDocument_Document Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength)
		{
			int count = -1;
			// The total row count is dropped here. Callers who need it must use the overload with
			// the out parameter.
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_Document key.
		///	FK_UserViewAccessToDocument_Document Description: 
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByDocumentId(int _documentId, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager lets the concrete provider run the query outside any
			// transaction.
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_Document key.
		///	FK_UserViewAccessToDocument_Document Description: 
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByDocumentId(int _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_Document key.
		///	FK_UserViewAccessToDocument_Document Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count);
		#endregion

		#region Get By User_ID 2i
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserId(short _userId)
		{
			int count = -1;
			// Every overload in this group ends in the abstract method with a null or
			// caller-supplied transaction. Paging semantics are therefore defined in one place
			// only.
			return GetByUserId(null,_userId, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserId(short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserId(TransactionManager transactionManager, short _userId)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserId(short _userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, _userId, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count);
		#endregion

		#region Get By User_ID 3i
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserIdDocumentId(short _userId, int _documentId)
		{
			int count = -1;
			// Filters on both key columns at once. At most one row should match the composite key,
			// but the result is still returned as a list.
			return GetByUserIdDocumentId(null,_userId, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserIdDocumentId(short _userId, int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdDocumentId(null, _userId, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="_documentId"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserIdDocumentId(TransactionManager transactionManager, short _userId, int _documentId)
		{
			int count = -1;
			return GetByUserIdDocumentId(transactionManager, _userId, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserIdDocumentId(TransactionManager transactionManager, short _userId, int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdDocumentId(transactionManager, _userId, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserIdDocumentId(short _userId, int _documentId, int start, int pageLength, out int count)
		{
			return GetByUserIdDocumentId(null, _userId, _documentId, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the FK_UserViewAccessToDocument_User key.
		///	FK_UserViewAccessToDocument_User Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> GetByUserIdDocumentId(TransactionManager transactionManager, short _userId, int _documentId, int start, int pageLength, out int count);
		#endregion
		
		#region Get By Document_ID and User_ID 

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfoKey key, int start, int pageLength)
		{
			// The key is unpacked as document then user, matching the parameter order of
			// GetByDocumentIdUserId. Swapping them would not compile, because the types differ
			// (int and short).
			return GetByDocumentIdUserId(transactionManager, key.DocumentId, key.UserId, start, pageLength);
		}

		/// <summary>
		///	Gets rows from the datasource based on the Foreign Key FK_UserViewAccessToDocument_Document key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_userId"></param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="UserViewAccessToDocumentInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo GetByDocumentIdUserId(int _documentId, short _userId)
		{
			int count = -1;
			// Returns a single entity rather than a list, because document and user together form
			// the primary key.
			return GetByDocumentIdUserId(null, _documentId, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Foreign Key FK_UserViewAccessToDocument_Document key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="UserViewAccessToDocumentInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo GetByDocumentIdUserId(int _documentId, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdUserId(null, _documentId, _userId, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the Foreign Key FK_UserViewAccessToDocument_Document key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_userId"></param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="UserViewAccessToDocumentInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo GetByDocumentIdUserId(TransactionManager transactionManager, int _documentId, short _userId)
		{
			int count = -1;
			return GetByDocumentIdUserId(transactionManager, _documentId, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Foreign Key FK_UserViewAccessToDocument_Document key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="UserViewAccessToDocumentInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo GetByDocumentIdUserId(TransactionManager transactionManager, int _documentId, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdUserId(transactionManager, _documentId, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Foreign Key FK_UserViewAccessToDocument_Document key.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="UserViewAccessToDocumentInfo"/> class.</returns>
		public MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo GetByDocumentIdUserId(int _documentId, short _userId, int start, int pageLength, out int count)
		{
			return GetByDocumentIdUserId(null, _documentId, _userId, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the Foreign Key FK_UserViewAccessToDocument_Document key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the <see cref="UserViewAccessToDocumentInfo"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo GetByDocumentIdUserId(TransactionManager transactionManager, int _documentId, short _userId, int start, int pageLength, out int count);
		#endregion
		
		#region GetByUpdate_By_GroupID
		
		/// <summary>
		/// 	Update data in the datasource one or more columns based on GroupID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="groupId"></param>
		public void Update_All_ByGroupID(System.Nullable<short> groupId)
		{
			// Runs the group-wide update over the whole range (0 to int.MaxValue) without a
			// transaction. The start and page arguments are passed through unchanged to the
			// concrete provider.
			Update_All_ByGroupID(null, 0, int.MaxValue , groupId);
		}
		
		/// <summary>
		/// 	Update data in the datasource one or more columns based on GroupID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="groupId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public void Update_All_ByGroupID(int start, int pageLength, System.Nullable<short> groupId)
		{
			Update_All_ByGroupID(null, start, pageLength , groupId);
		}
		
		/// <summary>
		/// 	Update data in the datasource one or more columns based on GroupID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="groupId"></param>
		public void Update_All_ByGroupID(TransactionManager transactionManager, System.Nullable<short> groupId)
		{
			// Same full-range update, but enlisted in the caller's transaction so it can be rolled
			// back with other work.
			Update_All_ByGroupID(transactionManager, 0, int.MaxValue , groupId);
		}

		/// <summary>
		/// 	Update data in the datasource one or more columns based on GroupID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="groupId"></param>
		public abstract void Update_All_ByGroupID(TransactionManager transactionManager, int start, int pageLength, System.Nullable<short> groupId);
		#endregion
		
		#region GetByUpdate_ByUserID
		
		/// <summary>
		/// 	Update data in the datasource one or more columns based on UserID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="userId"></param>
		public void Update_All_ByUserID(System.Nullable<int> userId)
		{
			// Runs the user-wide update over the whole range without a transaction. The id here is
			// a nullable int, while the key methods take a short user id.
			Update_All_ByUserID(null, 0, int.MaxValue , userId);
		}
		
		/// <summary>
		/// 	Update data in the datasource one or more columns based on UserID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public void Update_All_ByUserID(int start, int pageLength, System.Nullable<int> userId)
		{
			Update_All_ByUserID(null, start, pageLength , userId);
		}
		
		/// <summary>
		/// 	Update data in the datasource one or more columns based on UserID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="userId"></param>
		public void Update_All_ByUserID(TransactionManager transactionManager, System.Nullable<int> userId)
		{
			Update_All_ByUserID(transactionManager, 0, int.MaxValue , userId);
		}

		/// <summary>
		/// 	Update data in the datasource one or more columns based on UserID index
		/// </summary>
		/// <remarks>
		/// 	This method will always execute the stored procedure as apposed to the TableModProvider that
		/// 	may attempt to perform updates without going to the database.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="userId"></param>
		public abstract void Update_All_ByUserID(TransactionManager transactionManager, int start, int pageLength, System.Nullable<int> userId);
		#endregion

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfoKey key)
		{
			// Deletes by the composite key. Both parts are needed, because neither document nor
			// user alone identifies a single row.
			return Delete(transactionManager, key.DocumentId, key.UserId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _documentId, short _userId)
		{
			// A null transaction means the delete is not tied to any surrounding unit of work.
			return Delete(null, _documentId, _userId);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _documentId, short _userId);
		#endregion
		
		#region Fill Reader
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo"/> object using the supplied <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object to retrieve values from.</param>
		/// <param name="entity">A <see cref="UserViewAccessToDocumentInfo"/> object.</param>
		/// <remarks>
		/// After this method is called, the <see cref="UserViewAccessToDocumentInfo"/> object will have it's properties set to the values found in the <see cref="IDataReader"/>.
		/// The <see cref="IDataReader"/> must be The <see cref="IDataReader"/> must have values for all of the fields of the table.
		/// The <see cref="IDataReader"/> is forward only and read only. This method does not call <c>reader.NextResult()</c>.
		/// </remarks>
		public static void RefreshEntity(System.Data.IDataReader reader, MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo entity)
		{
			// Reads exactly one row. If the reader has no row, the entity is left untouched and no
			// error is raised.
			if (!reader.Read())
				return;
			
			// Column 0 must be Document_ID and column 1 must be User_ID. The current values are
			// read by ordinal and the original values by name, so the result set must keep that
			// column order.
			entity.DocumentId = (int)reader[0];
			entity.OriginalDocumentId = (int)reader["Document_ID"];
			entity.UserId = (short)reader[1];
			entity.OriginalUserId = (short)reader["User_ID"];
			// Marks the freshly read values as the baseline, so the entity is not reported as
			// modified right after a refresh.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo"/> object using the supplied <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object to retrieve values from.</param>
		/// <param name="entity">A <see cref="UserViewAccessToDocumentInfo"/> object.</param>
		/// <remarks>
		/// After this method is called, the <see cref="UserViewAccessToDocumentInfo"/> object will have it's properties set to the values found in the <see cref="DataSet"/>.
		/// </remarks>
		public static void RefreshEntity(System.Data.DataSet dataSet, MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo entity)
		{
			// Only the first row of the first table is used. An empty data set or table throws
			// instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.DocumentId = (int)dataRow["Document_ID"];
			entity.OriginalDocumentId = (int)dataRow["Document_ID"];
			entity.UserId = (short)dataRow["User_ID"];
			entity.OriginalUserId = (short)dataRow["User_ID"];			
			// As with the reader overload, the loaded values become the unchanged baseline.
			entity.AcceptChanges();
		}
		#endregion
		
		#region Fill DataSet
		/// <summary>
		/// Populates a <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserViewAccessToDocumentInfo&gt;"/>
		/// with values from a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object to retrieve values from</param>
		/// <param name="rows">A <see cref="MeltaRex.NetTiers.Entities.TList&lt;UserViewAccessToDocumentInfo&gt;"/> object.</param>
		/// <remarks>Use the <see cref="TList&lt;T&gt;.ApplyPaging(int, int)"/> method to set the paging on a list.</remarks>
		public static MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<UserViewAccessToDocumentInfo> rows, int start, int pageLength)
		{
			// Provider settings are read once, so the whole page is built under one consistent
			// factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
	        for (int i = 0; i < start; i++)
	        {
	            // Skips the first start rows. For example, start 20 with page length 10 discards
	            // rows 1 to 20 and returns rows 21 to 30. If the reader runs out first, rows comes
	            // back as it was passed in.
	            if (!reader.Read())
	                return rows; // not enough rows, just return
	        }
			
			// With page length int.MaxValue this loop simply reads to the end of the result set.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done				
				// The key stays null when the entity factory is off, so entities built that way
				// carry no tracking key.
				string key = null;
				
				MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the type name and both key columns. Document 42 with
					// user 7 gives "UserViewAccessToDocumentInfo|42|7", which keeps rows differing
					// in either column distinct.
					key = new System.Text.StringBuilder("UserViewAccessToDocumentInfo")
					.Append("|").Append((int)reader[0])
					.Append("|").Append((short)reader[1]).ToString();
					// With tracking enabled, the same key yields the same shared instance. Two
					// reads of one row can therefore return one object.
					c = EntityManager.LocateOrCreate<UserViewAccessToDocumentInfo>(
					key.ToString(), // EntityTrackingKey
					"UserViewAccessToDocumentInfo",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo();
				}
				// Column values are written only if the entity is untracked, newly added,
				// unchanged under PreserveChanges, or changed under DiscardChanges. A tracked
				// entity with pending edits under PreserveChanges keeps those edits.
				if (!enableEntityTracking
					|| enableEntityTracking && c.EntityState == EntityState.Added
					|| enableEntityTracking && (currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
					|| enableEntityTracking && (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					// Change events are silenced while the fields are filled, so loading does not
					// look like user edits to listeners.
					c.SuppressEntityEvents = true;
					c.DocumentId = (int)reader[0];
					// The original values equal the loaded ones, so a later key change can still
					// find the stored row.
					c.OriginalDocumentId = c.DocumentId;
					c.UserId = (short)reader[1];
					c.OriginalUserId = c.UserId;
					c.EntityTrackingKey = key;
					// Clears the change state after filling, so the entity is treated as
					// unchanged.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not its fields were overwritten, so a preserved
				// tracked instance still appears in the page.
				rows.Add(c);
			}
			return rows;
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections with the appropriate values. The depth of the load varies depending on the DeepLoadType value.
		/// </remarks>
		/// <param name="entity">The <see cref="UserViewAccessToDocumentInfo"/> object to load.</param>
		/// <param name="deep">Boolean. Set to true if you want to deep load the whole object.</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration [IncludeChildren, ExcludeChildren, Unspecified]</param>
		/// <param name="childTypes">MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo Property Collections type array To Include or Exclude from deep load</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance that is used to internally maintain dependency object loads and to prevent infinite recursion.
		/// </param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity is ignored rather than rejected.
			if (entity == null)
				return;
			
			#region DocumentInfoDocumentIdSource
			// Loads the document only when it is allowed by the load type and session and no
			// document is attached yet. An existing reference is never replaced.
			if (CanDeepLoad(entity, "DocumentInfo|DocumentIdSource", deepLoadType, innerList) 
				&& entity.DocumentIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				// The tracked cache is checked first. The database is queried only when no
				// instance with this document id is already tracked.
				DocumentInfo tmpEntity = EntityManager.LocateEntity<DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.DocumentIdSource = tmpEntity;
				else
					entity.DocumentIdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				// The nested load runs only if a document was actually found. A missing document
				// leaves the source null without an error.
				if (deep && entity.DocumentIdSource != null)
				{
					// SkipChildren is set only for the nested call and reset afterwards. The user
					// load below and the caller therefore see it cleared again.
					innerList.SkipChildren = true;
					DataRepository.DocumentInfoProvider.DeepLoad(transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region UserInfoUserIdSource
			// Loads the user by the same rules as the document above. An already attached user is
			// kept.
			if (CanDeepLoad(entity, "UserInfo|UserIdSource", deepLoadType, innerList) 
				&& entity.UserIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserId;
				// The user id (a short) is the only primary key item used to build the cache
				// lookup key.
				UserInfo tmpEntity = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.UserIdSource = tmpEntity;
				else
					entity.UserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserId);

				if (deep && entity.UserIdSource != null)
				{
					innerList.SkipChildren = true;
					// Runs with SkipChildren set, then resets it, mirroring the document branch.
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			// Load Custom deep associations and primary keys (GeneratedEvenIfOneToOne associations and primary keys)
			Dictionary <string, KeyValuePair <Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair <Delegate, object>>();
			
			// Process all deep handles
			foreach (KeyValuePair <Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfoBase instance<./param>
		/// <param name="deepSaveType">DeepSaveType Enumeration [IncludeChildren, ExcludeChildren]</param>
		/// <param name="childTypes">MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo Property Collections type array To Include or Exclude from deep load</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance that is used to internally maintain dependency object loads and to prevent infinite recursion.</param>
		/// <returns>Success Flag</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false, which is the only false result this method produces.
			if (entity == null)
				return false;
				
			#region DocumentInfoDocumentIdSource
			// Linked records are saved before this record, so any key they receive on save can be
			// copied in before this row is written.
			if (CanDeepSave(entity, "DocumentInfo|DocumentIdSource", deepSaveType, innerList) 
				&& entity.DocumentIdSource != null)
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdSource);
				// Copies the saved document's id into this record, so the record points at the
				// stored document.
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion 
			
			#region UserInfoUserIdSource
			if (CanDeepSave(entity, "UserInfo|UserIdSource", deepSaveType, innerList) 
				&& entity.UserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdSource);
				// Copies the saved user's id for the same reason as the document id above.
				entity.UserId = entity.UserIdSource.UserId;
			}
			#endregion 
			
			// A live record is saved before the handlers run, so anything they touch can rely on
			// it being stored.
			if(!entity.IsDeleted)
				Save(transactionManager, entity);
			
			Dictionary <string, KeyValuePair <Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair <Delegate, object>>();

			// Process all deep handles
			foreach (KeyValuePair <Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
								
			// A record marked deleted is saved only after the handlers run. This keeps the delete
			// from happening before dependent work.
			if(entity.IsDeleted)
				Save(transactionManager, entity);

			deepHandles = null;
			// Reports success whenever the entity was not null. Failures from the saves surface as
			// exceptions, not as false.
			return true;
		}
		
		#endregion 
	} // end class
} // end namespace
