using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="ExternalDataSourceTypeEnumProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="ExternalDataSourceTypeEnum"/> data by its keys and indexes.
	///</summary>
	public abstract class ExternalDataSourceTypeEnumProviderBaseCore : EntityProviderBase<ExternalDataSourceTypeEnum, ExternalDataSourceTypeEnumKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, ExternalDataSourceTypeEnumKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public bool Delete(System.Int16 _id)
		{
			return Delete(null, _id);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);

		#endregion

		#region Get By Index Functions

		/// <summary>Gets the row of the key.</summary>
		public override ExternalDataSourceTypeEnum Get(TransactionManager transactionManager, ExternalDataSourceTypeEnumKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		#region GetById

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Id.</summary>
		public ExternalDataSourceTypeEnum GetById(System.Int16 _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Id.</summary>
		public ExternalDataSourceTypeEnum GetById(TransactionManager transactionManager, System.Int16 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Id, at most pageLength rows from row start on.</summary>
		public ExternalDataSourceTypeEnum GetById(System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Id, at most pageLength rows from row start on.</summary>
		public ExternalDataSourceTypeEnum GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public ExternalDataSourceTypeEnum GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract ExternalDataSourceTypeEnum GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);

		#endregion

		#region GetByName

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Name.</summary>
		public ExternalDataSourceTypeEnum GetByName(System.String _name)
		{
			int count = -1;
			return GetByName(null, _name, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Name.</summary>
		public ExternalDataSourceTypeEnum GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Name, at most pageLength rows from row start on.</summary>
		public ExternalDataSourceTypeEnum GetByName(System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(null, _name, start, pageLength, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Name, at most pageLength rows from row start on.</summary>
		public ExternalDataSourceTypeEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Name, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public ExternalDataSourceTypeEnum GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}

		/// <summary>Gets the ExternalDataSourceTypeEnum object by Name, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract ExternalDataSourceTypeEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="ExternalDataSourceTypeEnum"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="ExternalDataSourceTypeEnumColumn"/>.
		/// </summary>
		public static TList<ExternalDataSourceTypeEnum> Fill(IDataReader reader, TList<ExternalDataSourceTypeEnum> rows, int start, int pageLength)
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
				ExternalDataSourceTypeEnum c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("ExternalDataSourceTypeEnum").Append("|").Append((System.Int16)reader[((int)ExternalDataSourceTypeEnumColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<ExternalDataSourceTypeEnum>(key, "ExternalDataSourceTypeEnum", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new ExternalDataSourceTypeEnum();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int16)reader[((int)ExternalDataSourceTypeEnumColumn.Id - 1)];
					c.Name = (System.String)reader[((int)ExternalDataSourceTypeEnumColumn.Name - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, ExternalDataSourceTypeEnum entity)
		{
			if (!reader.Read()) return;

			entity.Id = (System.Int16)reader[((int)ExternalDataSourceTypeEnumColumn.Id - 1)];
			entity.Name = (System.String)reader[((int)ExternalDataSourceTypeEnumColumn.Name - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, ExternalDataSourceTypeEnum entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.Id = (System.Int16)dataRow["Id"];
			entity.Name = (System.String)dataRow["Name"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, ExternalDataSourceTypeEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			// The child loads run once the entity's own parents are loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region ExternalDataSourceCollection
			if (CanDeepLoad(entity, "List<ExternalDataSource>|ExternalDataSourceCollection", deepLoadType, innerList))
			{
				entity.ExternalDataSourceCollection = DataRepository.ExternalDataSourceProvider.GetByTypeId(transactionManager, entity.Id);

				if (deep && entity.ExternalDataSourceCollection != null)
				{
					deepHandles.Add("ExternalDataSourceCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<ExternalDataSource>) DataRepository.ExternalDataSourceProvider.DeepLoad,
						new object[] { transactionManager, entity.ExternalDataSourceCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion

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
		public override bool DeepSave(TransactionManager transactionManager, ExternalDataSourceTypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region ExternalDataSourceCollection
			if (CanDeepSave(entity.ExternalDataSourceCollection, "List<ExternalDataSource>|ExternalDataSourceCollection", deepSaveType, innerList))
			{
				if (entity.ExternalDataSourceCollection != null)
				{
					foreach (ExternalDataSource child in entity.ExternalDataSourceCollection)
						child.TypeId = entity.Id;
					deepHandles.Add("ExternalDataSourceCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<ExternalDataSource>) DataRepository.ExternalDataSourceProvider.DeepSave,
						new object[] { transactionManager, entity.ExternalDataSourceCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion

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
} // end namespace
