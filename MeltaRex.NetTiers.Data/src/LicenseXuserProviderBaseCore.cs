using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="LicenseXuserProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="LicenseXuser"/> data by its keys and indexes.
	///</summary>
	public abstract class LicenseXuserProviderBaseCore : EntityProviderBase<LicenseXuser, LicenseXuserKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, LicenseXuserKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public bool Delete(System.Int32 _id)
		{
			return Delete(null, _id);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _id);

		#endregion

		#region Get By Index Functions

		/// <summary>Gets the row of the key.</summary>
		public override LicenseXuser Get(TransactionManager transactionManager, LicenseXuserKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		#region GetById

		/// <summary>Gets the LicenseXuser object by Id.</summary>
		public LicenseXuser GetById(System.Int32 _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LicenseXuser object by Id.</summary>
		public LicenseXuser GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LicenseXuser object by Id, at most pageLength rows from row start on.</summary>
		public LicenseXuser GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseXuser object by Id, at most pageLength rows from row start on.</summary>
		public LicenseXuser GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseXuser object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public LicenseXuser GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseXuser object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract LicenseXuser GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);

		#endregion

		#region GetByUserId

		/// <summary>Gets the LicenseXuser object by UserId.</summary>
		public LicenseXuser GetByUserId(System.Int16 _userId)
		{
			int count = -1;
			return GetByUserId(null, _userId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LicenseXuser object by UserId.</summary>
		public LicenseXuser GetByUserId(TransactionManager transactionManager, System.Int16 _userId)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LicenseXuser object by UserId, at most pageLength rows from row start on.</summary>
		public LicenseXuser GetByUserId(System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(null, _userId, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseXuser object by UserId, at most pageLength rows from row start on.</summary>
		public LicenseXuser GetByUserId(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseXuser object by UserId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public LicenseXuser GetByUserId(System.Int16 _userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, _userId, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseXuser object by UserId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract LicenseXuser GetByUserId(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="LicenseXuser"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="LicenseXuserColumn"/>.
		/// </summary>
		public static TList<LicenseXuser> Fill(IDataReader reader, TList<LicenseXuser> rows, int start, int pageLength)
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
				LicenseXuser c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("LicenseXuser").Append("|").Append((System.Int32)reader[((int)LicenseXuserColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<LicenseXuser>(key, "LicenseXuser", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new LicenseXuser();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)LicenseXuserColumn.Id - 1)];
					c.UserId = (System.Int16)reader[((int)LicenseXuserColumn.UserId - 1)];
					c.SessionId = (reader.IsDBNull(((int)LicenseXuserColumn.SessionId - 1))) ? (System.Guid?)null : (System.Guid)reader[((int)LicenseXuserColumn.SessionId - 1)];
					c.LastActivity = (reader.IsDBNull(((int)LicenseXuserColumn.LastActivity - 1))) ? (System.DateTime?)null : (System.DateTime)reader[((int)LicenseXuserColumn.LastActivity - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, LicenseXuser entity)
		{
			if (!reader.Read()) return;

			entity.Id = (System.Int32)reader[((int)LicenseXuserColumn.Id - 1)];
			entity.UserId = (System.Int16)reader[((int)LicenseXuserColumn.UserId - 1)];
			entity.SessionId = (reader.IsDBNull(((int)LicenseXuserColumn.SessionId - 1))) ? (System.Guid?)null : (System.Guid)reader[((int)LicenseXuserColumn.SessionId - 1)];
			entity.LastActivity = (reader.IsDBNull(((int)LicenseXuserColumn.LastActivity - 1))) ? (System.DateTime?)null : (System.DateTime)reader[((int)LicenseXuserColumn.LastActivity - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, LicenseXuser entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.Id = (System.Int32)dataRow["Id"];
			entity.UserId = (System.Int16)dataRow["UserId"];
			entity.SessionId = Convert.IsDBNull(dataRow["SessionId"]) ? (System.Guid?)null : (System.Guid)dataRow["SessionId"];
			entity.LastActivity = Convert.IsDBNull(dataRow["LastActivity"]) ? (System.DateTime?)null : (System.DateTime)dataRow["LastActivity"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, LicenseXuser entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region UserIdSource
			if (CanDeepLoad(entity, "UserInfo|UserIdSource", deepLoadType, innerList) && entity.UserIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserId;
				UserInfo tmpEntity = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.UserIdSource = tmpEntity;
				else
					entity.UserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserId);

				if (deep && entity.UserIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdSource, deep, deepLoadType, childTypes, innerList);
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
		public override bool DeepSave(TransactionManager transactionManager, LicenseXuser entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region UserIdSource
			if (CanDeepSave(entity, "UserInfo|UserIdSource", deepSaveType, innerList) && entity.UserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdSource);
				entity.UserId = entity.UserIdSource.UserId;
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

	#region LicenseXuserFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="LicenseXuser"/>.</summary>
	[CLSCompliant(true)]
	public class LicenseXuserFilterBuilder : SqlFilterBuilder<LicenseXuserColumn>
	{
		public LicenseXuserFilterBuilder() : base() { }

		public LicenseXuserFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public LicenseXuserFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region LicenseXuserParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="LicenseXuser"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class LicenseXuserParameterBuilder : ParameterizedSqlFilterBuilder<LicenseXuserColumn>
	{
		public LicenseXuserParameterBuilder() : base() { }

		public LicenseXuserParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public LicenseXuserParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region LicenseXuserSortBuilder

	/// <summary>Builds the order of the columns of <see cref="LicenseXuser"/>.</summary>
	[CLSCompliant(true)]
	public class LicenseXuserSortBuilder : SqlSortBuilder<LicenseXuserColumn>
	{
		public LicenseXuserSortBuilder() : base() { }
	}

	#endregion
} // end namespace
