using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentLockProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="DocumentLock"/> data by its keys and indexes.
	///</summary>
	public abstract class DocumentLockProviderBaseCore : EntityProviderBase<DocumentLock, DocumentLockKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, DocumentLockKey key)
		{
			return Delete(transactionManager, key.DocumentId);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public bool Delete(System.Int32 _documentId)
		{
			return Delete(null, _documentId);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _documentId);

		#endregion

		#region Get By Index Functions

		/// <summary>Gets the row of the key.</summary>
		public override DocumentLock Get(TransactionManager transactionManager, DocumentLockKey key, int start, int pageLength)
		{
			return GetByDocumentId(transactionManager, key.DocumentId, start, pageLength);
		}

		#region GetByDocumentId

		/// <summary>Gets the DocumentLock object by DocumentId.</summary>
		public DocumentLock GetByDocumentId(System.Int32 _documentId)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the DocumentLock object by DocumentId.</summary>
		public DocumentLock GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the DocumentLock object by DocumentId, at most pageLength rows from row start on.</summary>
		public DocumentLock GetByDocumentId(System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}

		/// <summary>Gets the DocumentLock object by DocumentId, at most pageLength rows from row start on.</summary>
		public DocumentLock GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}

		/// <summary>Gets the DocumentLock object by DocumentId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public DocumentLock GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int count)
		{
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}

		/// <summary>Gets the DocumentLock object by DocumentId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract DocumentLock GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count);

		#endregion

		#region GetByLockingUserId

		/// <summary>Gets a TList of DocumentLock objects by LockingUserId.</summary>
		public TList<DocumentLock> GetByLockingUserId(System.Int16 _lockingUserId)
		{
			int count = -1;
			return GetByLockingUserId(null, _lockingUserId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets a TList of DocumentLock objects by LockingUserId.</summary>
		public TList<DocumentLock> GetByLockingUserId(TransactionManager transactionManager, System.Int16 _lockingUserId)
		{
			int count = -1;
			return GetByLockingUserId(transactionManager, _lockingUserId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets a TList of DocumentLock objects by LockingUserId, at most pageLength rows from row start on.</summary>
		public TList<DocumentLock> GetByLockingUserId(System.Int16 _lockingUserId, int start, int pageLength)
		{
			int count = -1;
			return GetByLockingUserId(null, _lockingUserId, start, pageLength, out count);
		}

		/// <summary>Gets a TList of DocumentLock objects by LockingUserId, at most pageLength rows from row start on.</summary>
		public TList<DocumentLock> GetByLockingUserId(TransactionManager transactionManager, System.Int16 _lockingUserId, int start, int pageLength)
		{
			int count = -1;
			return GetByLockingUserId(transactionManager, _lockingUserId, start, pageLength, out count);
		}

		/// <summary>Gets a TList of DocumentLock objects by LockingUserId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public TList<DocumentLock> GetByLockingUserId(System.Int16 _lockingUserId, int start, int pageLength, out int count)
		{
			return GetByLockingUserId(null, _lockingUserId, start, pageLength, out count);
		}

		/// <summary>Gets a TList of DocumentLock objects by LockingUserId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract TList<DocumentLock> GetByLockingUserId(TransactionManager transactionManager, System.Int16 _lockingUserId, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="DocumentLock"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="DocumentLockColumn"/>.
		/// </summary>
		public static TList<DocumentLock> Fill(IDataReader reader, TList<DocumentLock> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
			}

			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				string key = null;
				DocumentLock c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("DocumentLock").Append("|").Append((System.Int32)reader[((int)DocumentLockColumn.DocumentId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentLock>(key, "DocumentLock", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new DocumentLock();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.DocumentId = (System.Int32)reader[((int)DocumentLockColumn.DocumentId - 1)];
					c.LockType = (System.String)reader[((int)DocumentLockColumn.LockType - 1)];
					c.LockingUserId = (System.Int16)reader[((int)DocumentLockColumn.LockingUserId - 1)];
					c.TimeStart = (System.DateTime)reader[((int)DocumentLockColumn.TimeStart - 1)];
					c.TimeOutSecond = (System.Int32)reader[((int)DocumentLockColumn.TimeOutSecond - 1)];
					c.TimeLastActivity = (System.DateTime)reader[((int)DocumentLockColumn.TimeLastActivity - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, DocumentLock entity)
		{
			if (!reader.Read()) return;

			entity.DocumentId = (System.Int32)reader[((int)DocumentLockColumn.DocumentId - 1)];
			entity.LockType = (System.String)reader[((int)DocumentLockColumn.LockType - 1)];
			entity.LockingUserId = (System.Int16)reader[((int)DocumentLockColumn.LockingUserId - 1)];
			entity.TimeStart = (System.DateTime)reader[((int)DocumentLockColumn.TimeStart - 1)];
			entity.TimeOutSecond = (System.Int32)reader[((int)DocumentLockColumn.TimeOutSecond - 1)];
			entity.TimeLastActivity = (System.DateTime)reader[((int)DocumentLockColumn.TimeLastActivity - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, DocumentLock entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.DocumentId = (System.Int32)dataRow["Document_ID"];
			entity.LockType = (System.String)dataRow["Lock_Type"];
			entity.LockingUserId = (System.Int16)dataRow["Locking_User_ID"];
			entity.TimeStart = (System.DateTime)dataRow["Time_Start"];
			entity.TimeOutSecond = (System.Int32)dataRow["Time_Out_Second"];
			entity.TimeLastActivity = (System.DateTime)dataRow["Time_Last_Activity"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, DocumentLock entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region DocumentIdSource
			if (CanDeepLoad(entity, "DocumentInfo|DocumentIdSource", deepLoadType, innerList) && entity.DocumentIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				DocumentInfo tmpEntity = EntityManager.LocateEntity<DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.DocumentIdSource = tmpEntity;
				else
					entity.DocumentIdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);

				if (deep && entity.DocumentIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DocumentInfoProvider.DeepLoad(transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion

			#region LockingUserIdSource
			if (CanDeepLoad(entity, "UserInfo|LockingUserIdSource", deepLoadType, innerList) && entity.LockingUserIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.LockingUserId;
				UserInfo tmpEntity = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.LockingUserIdSource = tmpEntity;
				else
					entity.LockingUserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.LockingUserId);

				if (deep && entity.LockingUserIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.LockingUserIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion

			// The child loads run once the entity's own parents are loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}

		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Saves the entity with the related objects that the child types and deepSaveType select: the parents first,
		/// then the entity, then its children.
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, DocumentLock entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region DocumentIdSource
			if (CanDeepSave(entity, "DocumentInfo|DocumentIdSource", deepSaveType, innerList) && entity.DocumentIdSource != null)
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdSource);
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion

			#region LockingUserIdSource
			if (CanDeepSave(entity, "UserInfo|LockingUserIdSource", deepSaveType, innerList) && entity.LockingUserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.LockingUserIdSource);
				entity.LockingUserId = entity.LockingUserIdSource.UserId;
			}
			#endregion

			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			deepHandles = null;
			return true;
		}

		#endregion
	} // end class

	#region DocumentLockFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="DocumentLock"/>.</summary>
	[CLSCompliant(true)]
	public class DocumentLockFilterBuilder : SqlFilterBuilder<DocumentLockColumn>
	{
		public DocumentLockFilterBuilder() : base() { }

		public DocumentLockFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public DocumentLockFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region DocumentLockParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="DocumentLock"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class DocumentLockParameterBuilder : ParameterizedSqlFilterBuilder<DocumentLockColumn>
	{
		public DocumentLockParameterBuilder() : base() { }

		public DocumentLockParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public DocumentLockParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region DocumentLockSortBuilder

	/// <summary>Builds the order of the columns of <see cref="DocumentLock"/>.</summary>
	[CLSCompliant(true)]
	public class DocumentLockSortBuilder : SqlSortBuilder<DocumentLockColumn>
	{
		public DocumentLockSortBuilder() : base() { }
	}

	#endregion
} // end namespace
