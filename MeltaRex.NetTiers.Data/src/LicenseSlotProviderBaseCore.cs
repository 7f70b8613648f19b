using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="LicenseSlotProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="LicenseSlot"/> data by its keys and indexes.
	///</summary>
	public abstract class LicenseSlotProviderBaseCore : EntityProviderBase<LicenseSlot, LicenseSlotKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, LicenseSlotKey key)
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
		public override LicenseSlot Get(TransactionManager transactionManager, LicenseSlotKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		#region GetById

		/// <summary>Gets the LicenseSlot object by Id.</summary>
		public LicenseSlot GetById(System.Int32 _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LicenseSlot object by Id.</summary>
		public LicenseSlot GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LicenseSlot object by Id, at most pageLength rows from row start on.</summary>
		public LicenseSlot GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseSlot object by Id, at most pageLength rows from row start on.</summary>
		public LicenseSlot GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseSlot object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public LicenseSlot GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the LicenseSlot object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract LicenseSlot GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);

		#endregion

		#region GetByUserId

		/// <summary>Gets a TList of LicenseSlot objects by UserId.</summary>
		public TList<LicenseSlot> GetByUserId(System.Nullable<System.Int16> _userId)
		{
			int count = -1;
			return GetByUserId(null, _userId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets a TList of LicenseSlot objects by UserId.</summary>
		public TList<LicenseSlot> GetByUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _userId)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets a TList of LicenseSlot objects by UserId, at most pageLength rows from row start on.</summary>
		public TList<LicenseSlot> GetByUserId(System.Nullable<System.Int16> _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(null, _userId, start, pageLength, out count);
		}

		/// <summary>Gets a TList of LicenseSlot objects by UserId, at most pageLength rows from row start on.</summary>
		public TList<LicenseSlot> GetByUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, start, pageLength, out count);
		}

		/// <summary>Gets a TList of LicenseSlot objects by UserId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public TList<LicenseSlot> GetByUserId(System.Nullable<System.Int16> _userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, _userId, start, pageLength, out count);
		}

		/// <summary>Gets a TList of LicenseSlot objects by UserId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract TList<LicenseSlot> GetByUserId(TransactionManager transactionManager, System.Nullable<System.Int16> _userId, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="LicenseSlot"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="LicenseSlotColumn"/>.
		/// </summary>
		public static TList<LicenseSlot> Fill(IDataReader reader, TList<LicenseSlot> rows, int start, int pageLength)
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
				LicenseSlot c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("LicenseSlot").Append("|").Append((System.Int32)reader[((int)LicenseSlotColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<LicenseSlot>(key, "LicenseSlot", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new LicenseSlot();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)LicenseSlotColumn.Id - 1)];
					c.UserId = (reader.IsDBNull(((int)LicenseSlotColumn.UserId - 1))) ? (System.Int16?)null : (System.Int16)reader[((int)LicenseSlotColumn.UserId - 1)];
					c.LastActivity = (reader.IsDBNull(((int)LicenseSlotColumn.LastActivity - 1))) ? (System.DateTime?)null : (System.DateTime)reader[((int)LicenseSlotColumn.LastActivity - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, LicenseSlot entity)
		{
			if (!reader.Read()) return;

			entity.Id = (System.Int32)reader[((int)LicenseSlotColumn.Id - 1)];
			entity.UserId = (reader.IsDBNull(((int)LicenseSlotColumn.UserId - 1))) ? (System.Int16?)null : (System.Int16)reader[((int)LicenseSlotColumn.UserId - 1)];
			entity.LastActivity = (reader.IsDBNull(((int)LicenseSlotColumn.LastActivity - 1))) ? (System.DateTime?)null : (System.DateTime)reader[((int)LicenseSlotColumn.LastActivity - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, LicenseSlot entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.Id = (System.Int32)dataRow["Id"];
			entity.UserId = Convert.IsDBNull(dataRow["UserId"]) ? (System.Int16?)null : (System.Int16)dataRow["UserId"];
			entity.LastActivity = Convert.IsDBNull(dataRow["LastActivity"]) ? (System.DateTime?)null : (System.DateTime)dataRow["LastActivity"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, LicenseSlot entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region UserIdSource
			if (CanDeepLoad(entity, "UserInfo|UserIdSource", deepLoadType, innerList) && entity.UserIdSource == null && entity.UserId.HasValue)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserId.Value;
				UserInfo tmpEntity = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.UserIdSource = tmpEntity;
				else
					entity.UserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserId.Value);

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
		public override bool DeepSave(TransactionManager transactionManager, LicenseSlot entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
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

	#region LicenseSlotFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="LicenseSlot"/>.</summary>
	[CLSCompliant(true)]
	public class LicenseSlotFilterBuilder : SqlFilterBuilder<LicenseSlotColumn>
	{
		public LicenseSlotFilterBuilder() : base() { }

		public LicenseSlotFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public LicenseSlotFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region LicenseSlotParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="LicenseSlot"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class LicenseSlotParameterBuilder : ParameterizedSqlFilterBuilder<LicenseSlotColumn>
	{
		public LicenseSlotParameterBuilder() : base() { }

		public LicenseSlotParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public LicenseSlotParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region LicenseSlotSortBuilder

	/// <summary>Builds the order of the columns of <see cref="LicenseSlot"/>.</summary>
	[CLSCompliant(true)]
	public class LicenseSlotSortBuilder : SqlSortBuilder<LicenseSlotColumn>
	{
		public LicenseSlotSortBuilder() : base() { }
	}

	#endregion
} // end namespace
