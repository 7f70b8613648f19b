#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserGroupProviderBase"/> implementation.
	/// It exposes methods to reach any generated Stored Procedures from the database, and deals with entities.
	/// <br/>
	/// <br/>
	/// Most of the time, the recommended way of accessing datasource is to go through <see cref="DataRepository.UserGroupProvider"/>.
	/// This property should return automatically the right provider.
	/// If you need to access it directly, you should define the provider you want to use in the "providers" section of the web.config file.
	/// </summary>
	///	<remarks>
	///	This class can be easily extended since all methods are 'virtual'.
	///	You can override them in <see cref="UserGroupProvider"/> included in this assembly.
	/// <br/>
	/// As you add new methods in the Stored Procedures attached to the 'UserGroup' table from the database
	/// you will have to specify them in the <see cref="MeltaRex.NetTiers.Data.Bases.GeneratedDatabaseObjects.UserGroupGeneratedDatabaseObjectCollection"/> file in order to use them with the Object Query Language (OQL).
	/// </remarks>
	/// <seealso cref="UserGroupProviderBaseCore"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.UserGroup"/>
	/// <seealso cref="MeltaRex.NetTiers.Data.Bases.GeneratedDatabaseObjects.UserGroupGeneratedDatabaseObjectCollection"/>
	public abstract class UserGroupProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserGroup, MeltaRex.NetTiers.Entities.UserGroupKey>
	{	
		#region Find Methods
	
			#region GetByValueIdFromDocumentPropertyValueXuserGroup
			
		/// <summary>
		///  This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the DocumentPropertyValue table through its Foreign Key <c>FK_DocumentPropertyValueXuserGroup_DocumentPropertyValue</c>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// </summary>
		/// <param name="_valueId">This parameter correspond to an entity contained in the <see cref="T:DocumentPropertyValue"/>'s <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue.PropertyValueId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(System.Int32 _valueId)
		{
			int count = -1;
			// Start 0 and a page length of int.MaxValue request every matching row. The total
			// count is discarded.
			return GetByValueIdFromDocumentPropertyValueXuserGroup(null, _valueId, 0, System.Int32.MaxValue,out count);
		}
		
		/// <summary>
		///  This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the DocumentPropertyValue table through its Foreign Key <c>FK_DocumentPropertyValueXuserGroup_DocumentPropertyValue</c>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// </summary>
		/// <param name="_valueId">This parameter correspond to an entity contained in the <see cref="T:DocumentPropertyValue"/>'s <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue.PropertyValueId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(System.Int32 _valueId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueIdFromDocumentPropertyValueXuserGroup(null, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the DocumentPropertyValue table through its Foreign Key <c>FK_DocumentPropertyValueXuserGroup_DocumentPropertyValue</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="_valueId">This parameter correspond to an entity contained in the <see cref="T:DocumentPropertyValue"/>'s <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue.PropertyValueId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, System.Int32 _valueId)
		{
			int count = -1;
			return GetByValueIdFromDocumentPropertyValueXuserGroup(transactionManager, _valueId, 0, System.Int32.MaxValue,out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the DocumentPropertyValue table through its Foreign Key <c>FK_DocumentPropertyValueXuserGroup_DocumentPropertyValue</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="_valueId">This parameter correspond to an entity contained in the <see cref="T:DocumentPropertyValue"/>'s <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue.PropertyValueId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, System.Int32 _valueId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueIdFromDocumentPropertyValueXuserGroup(transactionManager, _valueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the DocumentPropertyValue table through its Foreign Key <c>FK_DocumentPropertyValueXuserGroup_DocumentPropertyValue</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// </summary>
		/// <param name="_valueId">This parameter correspond to an entity contained in the <see cref="T:DocumentPropertyValue"/>'s <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue.PropertyValueId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(System.Int32 _valueId, int start, int pageLength, out int count)
		{
			// Passing null means no transaction manager is supplied.
			return GetByValueIdFromDocumentPropertyValueXuserGroup(null, _valueId, start, pageLength, out count);
		}
			#endregion
			
			#region GetByUserIdFromUserGroupRecord
			
		/// <summary>
		///  This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the UserInfo table through its Foreign Key <c>FK_UserGroupRecord_UserInfo</c>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// </summary>
		/// <param name="_userId">This parameter correspond to an entity contained in the <see cref="T:UserInfo"/>'s <see cref="MeltaRex.NetTiers.Entities.UserInfo.UserId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByUserIdFromUserGroupRecord(System.Int16 _userId)
		{
			int count = -1;
			// Start 0 and a page length of int.MaxValue request every group linked to the user.
			// The count is discarded.
			return GetByUserIdFromUserGroupRecord(null, _userId, 0, System.Int32.MaxValue,out count);
		}
		
		/// <summary>
		///  This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the UserInfo table through its Foreign Key <c>FK_UserGroupRecord_UserInfo</c>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// </summary>
		/// <param name="_userId">This parameter correspond to an entity contained in the <see cref="T:UserInfo"/>'s <see cref="MeltaRex.NetTiers.Entities.UserInfo.UserId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByUserIdFromUserGroupRecord(System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdFromUserGroupRecord(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the UserInfo table through its Foreign Key <c>FK_UserGroupRecord_UserInfo</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="_userId">This parameter correspond to an entity contained in the <see cref="T:UserInfo"/>'s <see cref="MeltaRex.NetTiers.Entities.UserInfo.UserId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByUserIdFromUserGroupRecord(TransactionManager transactionManager, System.Int16 _userId)
		{
			int count = -1;
			return GetByUserIdFromUserGroupRecord(transactionManager, _userId, 0, System.Int32.MaxValue,out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the UserInfo table through its Foreign Key <c>FK_UserGroupRecord_UserInfo</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="_userId">This parameter correspond to an entity contained in the <see cref="T:UserInfo"/>'s <see cref="MeltaRex.NetTiers.Entities.UserInfo.UserId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByUserIdFromUserGroupRecord(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdFromUserGroupRecord(transactionManager, _userId, start, pageLength, out count);
		}

		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the UserInfo table through its Foreign Key <c>FK_UserGroupRecord_UserInfo</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// </summary>
		/// <param name="_userId">This parameter correspond to an entity contained in the <see cref="T:UserInfo"/>'s <see cref="MeltaRex.NetTiers.Entities.UserInfo.UserId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public MeltaRex.NetTiers.Entities.TList<UserGroup> GetByUserIdFromUserGroupRecord(System.Int16 _userId, int start, int pageLength, out int count)
		{
			return GetByUserIdFromUserGroupRecord(null, _userId, start, pageLength, out count);
		}
			#endregion
			
			#region GetByGroupId
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to the 'UserGroup' table based on a particular primary key: <c>PK_UserGroup</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// <br/>
		/// 
		/// </summary>
		/// <param name="_groupId"></param>
		/// <returns>
		/// Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects saved as a <see cref="T:System.Collections.Generic.List"/>.
		/// </returns>
		/// <remarks>Every time you update a <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> <c>Entity</c>, an event is fired in order to allow other classes to attach to the <c>EntityChanged</c> event handler like the DataRepository.</remarks>
		public MeltaRex.NetTiers.Entities.UserGroup GetByGroupId(System.Int16 _groupId)
		{
			int count = -1;
			// A primary-key lookup still runs through the paged abstract finder, which returns a
			// single UserGroup instead of a list.
			return GetByGroupId(null,_groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to the 'UserGroup' table based on a particular primary key: <c>PK_UserGroup</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// <br/>
		/// 
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>
		/// Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects saved as a <see cref="T:System.Collections.Generic.List"/>.
		/// </returns>
		/// <remarks>Every time you update a <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> <c>Entity</c>, an event is fired in order to allow other classes to attach to the <c>EntityChanged</c> event handler like the DataRepository.</remarks>
		public MeltaRex.NetTiers.Entities.UserGroup GetByGroupId(System.Int16 _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to the 'UserGroup' table based on a particular primary key: <c>PK_UserGroup</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// <br/>
		/// 
		/// </summary>
		/// <param name="transactionManager">
		/// A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.
		/// </param>
		/// <param name="_groupId"></param>
		/// <returns>
		/// Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects saved as a <see cref="T:System.Collections.Generic.List"/>.
		/// </returns>
		/// <remarks>Every time you update a <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> <c>Entity</c>, an event is fired in order to allow other classes to attach to the <c>EntityChanged</c> event handler like the DataRepository.</remarks>
		public MeltaRex.NetTiers.Entities.UserGroup GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId)
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to the 'UserGroup' table based on a particular primary key: <c>PK_UserGroup</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// <br/>
		/// 
		/// </summary>
		/// <param name="transactionManager">
		/// A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.
		/// </param>
		/// <param name="_groupId"></param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>
		/// Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects saved as a <see cref="T:System.Collections.Generic.List"/>.
		/// </returns>
		/// <remarks>Every time you update a <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> <c>Entity</c>, an event is fired in order to allow other classes to attach to the <c>EntityChanged</c> event handler like the DataRepository.</remarks>
		public MeltaRex.NetTiers.Entities.UserGroup GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength)
		{
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to the 'UserGroup' table based on a particular primary key: <c>PK_UserGroup</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found.
		/// <br/>
		/// 
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects saved as a <see cref="T:System.Collections.Generic.List"/>.
		/// </returns>
		/// <remarks>Every time you update a <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> <c>Entity</c>, an event is fired in order to allow other classes to attach to the <c>EntityChanged</c> event handler like the DataRepository.</remarks>
		public MeltaRex.NetTiers.Entities.UserGroup GetByGroupId(System.Int16 _groupId, int start, int pageLength, out int count)
		{
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
		#endregion
		
	#endregion

	#region Pagination

		#region GetByValueIdFromDocumentPropertyValueXuserGroup
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the DocumentPropertyValue table through its Foreign Key <c>FK_DocumentPropertyValueXuserGroup_DocumentPropertyValue</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="_valueId">This parameter correspond to an entity contained in the <see cref="T:DocumentPropertyValue"/>'s <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValue.PropertyValueId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public abstract TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, int _valueId, int start, int pageLength, out int count);
	
		#endregion
		
		#region GetByUserIdFromUserGroupRecord
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to a particular record in the UserInfo table through its Foreign Key <c>FK_UserGroupRecord_UserInfo</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="_userId">This parameter correspond to an entity contained in the <see cref="T:UserInfo"/>'s <see cref="MeltaRex.NetTiers.Entities.UserInfo.UserId"/> primary key, and used for events handling (update, delete).
		/// </param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// <see cref="TList"/> that contains a collection of records as <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects.
		/// </returns>
		public abstract TList<UserGroup> GetByUserIdFromUserGroupRecord(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count);
	
		#endregion
	
	#endregion "Pagination"
	
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupKey key)
		{
			// The composite key object is reduced to its GroupId, which is the only primary-key
			// column.
			return Delete(transactionManager, key.GroupId);
		}

		#region Delete By Primary Key
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="_groupId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _groupId);
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="_groupId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _groupId)
		{
			// A null transaction manager is passed, leaving the connection choice to the abstract
			// implementation.
			return Delete(null, _groupId);
		}
		#endregion Delete By Primary Key
		

	#endregion

	#region Get By Foreign Key Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.UserGroup Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroupKey key, int start, int pageLength)
		{
			// The key lookup forwards start and pageLength to the primary-key finder.
			return GetByGroupId(transactionManager, key.GroupId, start, pageLength);
		}
		
		#region GetByGroupId
		
		/// <summary>
		/// 	<para>This method is used to find one or more MeltaRex.NetTiers.Entities.UserGroup objects that are related to the 'UserGroup' table based on a particular primary key: <c>PK_UserGroup</c></para>
		/// <br/> via its By index and <see cref="FillCount">count</see> of row(s) found, with the transaction context <c>transactionManager</c> (see <see cref="MeltaRex.NetTiers.Data.TransactionManager"/>).
		/// <br/>
		/// 
		/// </summary>
		/// <param name="transactionManager">
		/// A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.
		/// </param>
		/// <param name="_groupId"></param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// Returns an instance of <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> objects saved as a <see cref="T:System.Collections.Generic.List"/>.
		/// </returns>
		/// <remarks>Every time you update a <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> <c>Entity</c>, an event is fired in order to allow other classes to attach to the <c>EntityChanged</c> event handler like the DataRepository.</remarks>
		public abstract MeltaRex.NetTiers.Entities.UserGroup GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength, out int count);
		#endregion
		
	#endregion "Get By Foreign Key Functions"

	#region Custom Methods

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child collection for the Entity, aswell as 
		/// children of children, down to a specific level.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use.</param>
		/// <param name="entity">The <see cref="UserGroup"/> object to load.</param>
		/// <param name="deep">Boolean flag used to determine recursive loading.</param>
		/// <param name="deepLoadType">Enumeration denoting the loading style.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> object.</param>
        public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroup entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
        {
			// A null entity is ignored and nothing is loaded.
			if(entity == null)
			{
			return;
			}

		    // Create a temp dictionary, so we don't pass this to child less-deep entites;
		    Dictionary<string, KeyValuePair<Delegate, object>> tmpChild = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region DocumentPropertyValueXuserGroup
			// RelationshipType.OneToManyRecursive
			if (CanDeepLoad(entity, "List<DocumentPropertyValueXuserGroup>|DocumentPropertyValueXuserGroupCollection", deepLoadType, innerList))
			{
				// The one-to-many collections are tested with Count and no null check, so this
				// code relies on the provider returning a list, even an empty one, rather than
				// null.
				entity.DocumentPropertyValueXuserGroupCollection = DataRepository.DocumentPropertyValueXuserGroupProvider.GetByGroupId(transactionManager, entity.GroupId);
				
				// An empty collection has nothing to recurse into, so it queues no deeper load.
				if (deep && entity.DocumentPropertyValueXuserGroupCollection.Count > 0)
				{
					// Each relation is keyed by its property name, so queuing the same relation
					// twice would throw from Dictionary.Add.
					tmpChild.Add(
						"DocumentPropertyValueXuserGroupCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup >) DataRepository.DocumentPropertyValueXuserGroupProvider.DeepLoad, new object[] { transactionManager, entity.DocumentPropertyValueXuserGroupCollection, deep, deepLoadType, childTypes, innerList }
						)
					);
				}
			}
			#endregion 
			
			#region UserIdUserInfoCollection_From_UserGroupRecord
			// RelationshipType.ManyToMany
			if (CanDeepLoad(entity, "List<UserInfo>|UserIdUserInfoCollection_From_UserGroupRecord", deepLoadType, innerList))
			{
				entity.UserIdUserInfoCollection_From_UserGroupRecord = DataRepository.UserInfoProvider.GetByGroupIdFromUserGroupRecord(transactionManager, entity.GroupId);
				
				// The many-to-many and one-to-one relations are checked for null rather than for
				// Count.
				if (deep && entity.UserIdUserInfoCollection_From_UserGroupRecord != null)
				{
					tmpChild.Add(
						"UserIdUserInfoCollection_From_UserGroupRecord",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< MeltaRex.NetTiers.Entities.UserInfo >) DataRepository.UserInfoProvider.DeepLoad, new object[] { transactionManager, entity.UserIdUserInfoCollection_From_UserGroupRecord, deep, deepLoadType, childTypes, innerList }
						)
					);
				}
			}
			#endregion 
			
			#region UserGroupProfile
			// RelationshipType.OneToOne
			if (CanDeepLoad(entity, "UserGroupProfile|UserGroupProfile", deepLoadType, innerList))
			{
				entity.UserGroupProfile = DataRepository.UserGroupProfileProvider.GetByGroupId(transactionManager, entity.GroupId);
				
				if (deep && entity.UserGroupProfile != null)
				{
					tmpChild.Add(
						"UserGroupProfile",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< MeltaRex.NetTiers.Entities.UserGroupProfile >) DataRepository.UserGroupProfileProvider.DeepLoad, new object[] { transactionManager, entity.UserGroupProfile, deep, deepLoadType, childTypes, innerList }
						)
					);
				}
			}
			#endregion 
			
			#region ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup
			// RelationshipType.ManyToMany
			if (CanDeepLoad(entity, "List<DocumentPropertyValue>|ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup", deepLoadType, innerList))
			{
				entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup = DataRepository.DocumentPropertyValueProvider.GetByGroupIdFromDocumentPropertyValueXuserGroup(transactionManager, entity.GroupId);
				
				if (deep && entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup != null)
				{
					tmpChild.Add(
						"ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< MeltaRex.NetTiers.Entities.DocumentPropertyValue >) DataRepository.DocumentPropertyValueProvider.DeepLoad, new object[] { transactionManager, entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup, deep, deepLoadType, childTypes, innerList }
						)
					);
				}
			}
			#endregion 
			
			#region UserGroupRecordCollection
			// RelationshipType.OneToManyRecursive
			if (CanDeepLoad(entity, "List<UserGroupRecord>|UserGroupRecordCollection", deepLoadType, innerList))
			{
				entity.UserGroupRecordCollection = DataRepository.UserGroupRecordProvider.GetByGroupId(transactionManager, entity.GroupId);
				
				if (deep && entity.UserGroupRecordCollection.Count > 0)
				{
					tmpChild.Add(
						"UserGroupRecordCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< MeltaRex.NetTiers.Entities.UserGroupRecord >) DataRepository.UserGroupRecordProvider.DeepLoad, new object[] { transactionManager, entity.UserGroupRecordCollection, deep, deepLoadType, childTypes, innerList }
						)
					);
				}
			}
			#endregion 
			
			
			// Execute all the pre-saved DeepLoad pointers
		    if (tmpChild.Count > 0)
		    {
        		// Each entry holds a provider DeepLoad delegate and its argument array.
        		// DynamicInvoke binds the arguments by position, so the array order must match the
        		// DeepLoadHandle or DeepLoadSingleHandle signature exactly.
        		foreach (KeyValuePair<Delegate, object> kvp in tmpChild.Values)
    			{
					// Obtain the pointer, we call it, and allow the underlying child less-deep objects to load
					kvp.Key.DynamicInvoke( ( object[] ) kvp.Value );
				}
			}
		    
            // Clean Up
            tmpChild = null;
        }

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.UserGroup object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType" />.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child collection for the Entity, aswell as 
		/// children of children, down to a specific level.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use.</param>
		/// <param name="entity">The <see cref="UserGroup"/> object to save.</param>
		/// <param name="deepSaveType">Denotes the pattern to use when saving, persistent or non-persistent instances.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> object.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserGroup entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is reported as not saved.
			if(entity == null)
			{
				return false;
			}
			
			// The parent is saved before its children, so a new group has its GroupId when that id
			// is copied onto the profile and the link rows below. A deleted parent is saved only
			// at the end, after its children have been processed.
			if(!entity.IsDeleted)
				Save(transactionManager, entity);
		
		    // Create a temp dictionary, so we don't pass this to child less-deep entites;
			Dictionary<string, KeyValuePair<Delegate, object>> tmpChild = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region UserGroupProfile
			if (CanDeepSave(entity.UserGroupProfile, "UserGroupProfile|UserGroupProfile", deepSaveType, innerList)) 
			{
			
				if (entity.UserGroupProfile != null)
				{
					// The profile's key is set from the parent's GroupId, which is valid only
					// after the parent Save above.
					entity.UserGroupProfile.GroupId = entity.GroupId;
					
					tmpChild.Add(
							"UserGroupProfile",
							new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< MeltaRex.NetTiers.Entities.UserGroupProfile >) DataRepository.UserGroupProfileProvider.DeepSave, new object[] { transactionManager, entity.UserGroupProfile, deepSaveType, childTypes, innerList }
							)
						);
				}
			}
			#endregion	
		
			#region UserIdUserInfoCollection_From_UserGroupRecord
			// RelationshipType.ManyToMany
			if (CanDeepSave(entity.UserIdUserInfoCollection_From_UserGroupRecord, "List<UserInfo>|UserIdUserInfoCollection_From_UserGroupRecord", deepSaveType, innerList)) 
			{
				// The collection is saved when it has items or pending deletions, so removals are
				// still written even when the list is now empty. The UserInfo rows are saved here,
				// before the queued deep save runs.
				if (entity.UserIdUserInfoCollection_From_UserGroupRecord.Count > 0 || entity.UserIdUserInfoCollection_From_UserGroupRecord.DeletedItems.Count > 0)
				{
					DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdUserInfoCollection_From_UserGroupRecord);
					
					tmpChild.Add(
							"UserIdUserInfoCollection_From_UserGroupRecord", 
							new KeyValuePair<Delegate, object>((DeepSaveHandle< MeltaRex.NetTiers.Entities.UserInfo >) DataRepository.UserInfoProvider.DeepSave,  new object[] { transactionManager, entity.UserIdUserInfoCollection_From_UserGroupRecord, deepSaveType, childTypes, innerList }
							)
						);
						
				}
			}
			#endregion ManyToManyProperty
			
			#region ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup
			// RelationshipType.ManyToMany
			if (CanDeepSave(entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup, "List<DocumentPropertyValue>|ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup", deepSaveType, innerList)) 
			{
				if (entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup.Count > 0 || entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup.DeletedItems.Count > 0)
				{
					DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup);
					
					tmpChild.Add(
							"ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup", 
							new KeyValuePair<Delegate, object>((DeepSaveHandle< MeltaRex.NetTiers.Entities.DocumentPropertyValue >) DataRepository.DocumentPropertyValueProvider.DeepSave,  new object[] { transactionManager, entity.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup, deepSaveType, childTypes, innerList }
							)
						);
						
				}
			}
			#endregion ManyToManyProperty
			
			#region DocumentPropertyValueXuserGroupCollection
			// RelationshipType.OneToManyRecursive
			if (CanDeepSave(entity.DocumentPropertyValueXuserGroupCollection, "List<DocumentPropertyValueXuserGroup>|DocumentPropertyValueXuserGroupCollection", deepSaveType, innerList)) 
			{
				// Each link row takes its foreign keys from its attached source entities when they
				// are present, so ids assigned by earlier saves carry over. Rows without a source
				// keep their current ids.
				foreach(MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup tmpEntity in entity.DocumentPropertyValueXuserGroupCollection)
				{
					if(tmpEntity.GroupIdSource != null)
					{
						tmpEntity.GroupId = tmpEntity.GroupIdSource.GroupId;
					}
					
					if(tmpEntity.ValueIdSource != null)
					{
						tmpEntity.ValueId = tmpEntity.ValueIdSource.PropertyValueId;
					}
					
				}
			
				if (entity.DocumentPropertyValueXuserGroupCollection.Count > 0 || entity.DocumentPropertyValueXuserGroupCollection.DeletedItems.Count > 0)
				{
					tmpChild.Add(
							"DocumentPropertyValueXuserGroupCollection", 
							new KeyValuePair<Delegate, object>((DeepSaveHandle< MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup >) DataRepository.DocumentPropertyValueXuserGroupProvider.DeepSave,  new object[] { transactionManager, entity.DocumentPropertyValueXuserGroupCollection, deepSaveType, childTypes, innerList }
							)
						);
						
				}
			}
			#endregion 

			#region UserGroupRecordCollection
			// RelationshipType.OneToManyRecursive
			if (CanDeepSave(entity.UserGroupRecordCollection, "List<UserGroupRecord>|UserGroupRecordCollection", deepSaveType, innerList)) 
			{
				foreach(MeltaRex.NetTiers.Entities.UserGroupRecord tmpEntity in entity.UserGroupRecordCollection)
				{
					if(tmpEntity.GroupIdSource != null)
					{
						tmpEntity.GroupId = tmpEntity.GroupIdSource.GroupId;
					}
					
					if(tmpEntity.UserIdSource != null)
					{
						tmpEntity.UserId = tmpEntity.UserIdSource.UserId;
					}
					
				}
			
				if (entity.UserGroupRecordCollection.Count > 0 || entity.UserGroupRecordCollection.DeletedItems.Count > 0)
				{
					tmpChild.Add(
							"UserGroupRecordCollection", 
							new KeyValuePair<Delegate, object>((DeepSaveHandle< MeltaRex.NetTiers.Entities.UserGroupRecord >) DataRepository.UserGroupRecordProvider.DeepSave,  new object[] { transactionManager, entity.UserGroupRecordCollection, deepSaveType, childTypes, innerList }
							)
						);
						
				}
			}
			#endregion 
			
			
			// Execute all the pre-saved DeepSave pointers
		    if (tmpChild.Count > 0)
		    {
        		// Queued child saves run in the order the relations were added above: profile,
        		// many-to-many lists, then link collections. Arguments are bound by position to
        		// the DeepSave handle signatures.
        		foreach (KeyValuePair<Delegate, object> kvp in tmpChild.Values)
    			{
					// Obtain the pointer, we call it, and allow the underlying child less-deep objects to save
					kvp.Key.DynamicInvoke((object[]) kvp.Value);
				}
			}
		    
			// Save again
			if(entity.IsDeleted)
				Save(transactionManager, entity);
				
            // Clean Up
            tmpChild = null;
                    
            // True is returned whenever the entity is not null. The outcome of the individual
            // saves is not reflected in this value.
            return true;
        }
		
		#endregion
		
		#region Fill

		/// <summary>
		/// Fills the <see cref="TList">rows</see> collection with <see cref="UserGroup"/> instances read from the data reader.
		/// </summary>
		/// <param name="reader">Indicates the position of the cursor in the data reader.</param>
		/// <param name="rows">A <see cref="TList"/> of <see cref="UserGroup"/> instances to fill.</param>
		/// <param name="start">Indicates the index of the first record to grab, where 0 is the first record.</param>
		/// <param name="pageLength">Number of records to grab.</param>
		/// <returns>Returns the filled <see cref="TList"/>.</returns>
		public static TList<UserGroup> Fill(IDataReader reader, TList<UserGroup> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row (dataReader is a forward-only stream)
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return	
			}
			for (int i = 0; i < pageLength; i++)
			{
				// When the reader runs out before pageLength rows, the loop stops early. Passing
				// int.MaxValue as pageLength therefore reads to the end.
				if (!reader.Read())
					break; // we are done			
				string key = null;
				MeltaRex.NetTiers.Entities.UserGroup entity = null;
		
				if (useEntityFactory)
				{				
					// The tracking key is the type name and the group id joined by a pipe, so
					// group 7 gives "UserGroup|7". EntityManager uses this string to locate an
					// already-tracked instance, which means two rows with the same GroupId in one
					// read resolve to the same object.
					key = new System.Text.StringBuilder("UserGroup")
					.Append("|").Append((System.Int16)reader[(int)UserGroupColumn.GroupId - 1]).ToString();
					entity = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.UserGroup>(
					key.ToString(), // EntityTrackingKey
					"UserGroup",  //Creational Type
					entityCreationFactoryType, //Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					entity = new MeltaRex.NetTiers.Entities.UserGroup();
				}
				
				// only populate new objects, or tracked objects allowed by the current load policy
				if (!enableEntityTracking ||
					entity.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						(
							(currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged) ||
							(currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged)
						)
					))
				{
					// Entity events are suppressed while the columns are copied, so subscribers
					// are not notified once per property during a load. Events are switched back
					// on only after AcceptChanges.
					entity.SuppressEntityEvents = true;
					// Reader columns are addressed by ordinal: each UserGroupColumn value minus
					// one, so the enum is one-based while the reader is zero-based. With GroupId
					// as the first enum member (value 1), its data comes from reader column 0. If
					// the enum order or the procedure's select list changes and the two drift
					// apart, every field reads the wrong column or fails on the cast.
					entity.GroupId = (System.Int16)reader[(int)UserGroupColumn.GroupId - 1];									
					entity.GroupSystemName = (System.String)reader[(int)UserGroupColumn.GroupSystemName - 1];									
					entity.GroupDisplayName = (System.String)reader[(int)UserGroupColumn.GroupDisplayName - 1];									
					entity.GroupDescription = (System.String)reader[(int)UserGroupColumn.GroupDescription - 1];									
					// GroupActive is the only nullable column here and is checked for DBNull
					// before the cast. The string columns are cast directly, so a database NULL in
					// any of them makes the cast throw.
					entity.GroupActive = (reader.IsDBNull(((int)UserGroupColumn.GroupActive - 1)))?null:(System.Boolean?)reader[(int)UserGroupColumn.GroupActive - 1];									

					entity.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the baseline, so the entity
					// does not count as modified and a later Save will not write it back.
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
				}
				// The entity is added whether or not its fields were refreshed in this pass.
				rows.Add(entity);
			}			
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="UserGroup"/> object from the <see cref="IDataReader"/>.
		/// Overload
		/// </summary>
		/// <param name="reader">An object that inherits the <see cref="IDataReader"/> object.</param>
		/// <param name="entity">Denotes the <see cref="UserGroup"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, UserGroup entity)
		{
		    // When the reader has no row, the entity is left as it was and no exception is raised.
		    if (!reader.Read()) return;
			
			// The same one-based enum to zero-based ordinal mapping as in Fill. Unlike Fill, this
			// overload sets no EntityTrackingKey and does not suppress events.
			entity.GroupId = (System.Int16)reader[(int)UserGroupColumn.GroupId - 1];
		
			entity.GroupSystemName = (System.String)reader[(int)UserGroupColumn.GroupSystemName - 1];
		
			entity.GroupDisplayName = (System.String)reader[(int)UserGroupColumn.GroupDisplayName - 1];
		
			entity.GroupDescription = (System.String)reader[(int)UserGroupColumn.GroupDescription - 1];
		
			entity.GroupActive = (reader.IsDBNull(((int)UserGroupColumn.GroupActive - 1)))?null:(System.Boolean?)reader[(int)UserGroupColumn.GroupActive - 1];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> object from the <see cref="DataSet"/>.
		/// Overload.
		/// </summary>
		/// <param name="dataSet">The DataSet instance that contains the data to extract from.</param>
		/// <param name="entity">Denotes the <see cref="MeltaRex.NetTiers.Entities.UserGroup"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, UserGroup entity)
		{									
			// Only the first row of the first table is read, so an empty result set throws here
			// instead of leaving the entity untouched. Columns are addressed by database column
			// name rather than by ordinal.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			entity.GroupId = (System.Int16)dataRow["Group_ID"];
			entity.GroupSystemName = (System.String)dataRow["Group_System_Name"];
			entity.GroupDisplayName = (System.String)dataRow["Group_Display_Name"];
			entity.GroupDescription = (System.String)dataRow["Group_Description"];
			// Convert.IsDBNull is needed because a DataRow stores a NULL as DBNull.Value, which
			// cannot be cast to bool?.
			entity.GroupActive = Convert.IsDBNull(dataRow["Group_Active"]) ? null : (System.Boolean?)dataRow["Group_Active"];
			entity.AcceptChanges();
		}
		
		#endregion
		
	#endregion Custom Methods	
	
	}
	
	#region UserGroupFilterBuilder
	
	/// <summary>
	/// Used to create a Filter for the UserGroup table.
	/// </summary>
	[CLSCompliant(true)]
	public class UserGroupFilterBuilder : SqlFilterBuilder<UserGroupColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupFilterBuilder"/> class.
		/// </summary>
		public UserGroupFilterBuilder() : base() { }
		/// <summary>
        /// Initializes a new instance of the <see cref="UserGroupFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Indicates whether to generate filter case insensitive by default.
		/// </param>
		public UserGroupFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Indicates whether to generate filter case insensitive by default.
		/// </param>
		/// <param name="useAnd">
		/// Indicates whether to use AND operator when combining the filter parameters or OR.
		/// </param>
		public UserGroupFilterBuilder(bool ignoreCase, bool useAnd): base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#endregion
	
	#region UserGroupParameterBuilder
	
	/// <summary>
	/// Used to create a Parameterized Filter for the UserGroup table.
	/// </summary>
	[CLSCompliant(true)]
	public class UserGroupParameterBuilder : ParameterizedSqlFilterBuilder<UserGroupColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupParameterBuilder"/> class.
		/// </summary>
		public UserGroupParameterBuilder() : base() { }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="UserGroupParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Indicates whether to generate filter case insensitive by default.
		/// </param>
		public UserGroupParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Indicates whether to generate filter case insensitive by default.
		/// </param>
		/// <param name="useAnd">
		/// Indicates whether to use AND operator when combining the filter parameters or OR.
		/// </param>
		public UserGroupParameterBuilder(bool ignoreCase, bool useAnd): base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#endregion
	
	#region UserGroupSortBuilder
	
	/// <summary>
	/// Used to create a Sort expression for the UserGroup table.
	/// </summary>
	[CLSCompliant(true)]
	public class UserGroupSortBuilder : SqlSortBuilder<UserGroupColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupSortBuilder"/> class.
		/// </summary>
		public UserGroupSortBuilder() : base() { }
		#endregion		
	}
	
	#endregion
} // end namespace
