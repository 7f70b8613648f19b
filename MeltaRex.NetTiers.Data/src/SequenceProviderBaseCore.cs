using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="SequenceProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="Sequence"/> data by its keys and indexes.
	///</summary>
	public abstract class SequenceProviderBaseCore : EntityProviderBase<Sequence, SequenceKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, SequenceKey key)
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
		public override Sequence Get(TransactionManager transactionManager, SequenceKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		#region GetById

		/// <summary>Gets the Sequence object by Id.</summary>
		public Sequence GetById(System.Int32 _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the Sequence object by Id.</summary>
		public Sequence GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the Sequence object by Id, at most pageLength rows from row start on.</summary>
		public Sequence GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the Sequence object by Id, at most pageLength rows from row start on.</summary>
		public Sequence GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the Sequence object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public Sequence GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the Sequence object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract Sequence GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="Sequence"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="SequenceColumn"/>.
		/// </summary>
		public static TList<Sequence> Fill(IDataReader reader, TList<Sequence> rows, int start, int pageLength)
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
				Sequence c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("Sequence").Append("|").Append((System.Int32)reader[((int)SequenceColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<Sequence>(key, "Sequence", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new Sequence();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)SequenceColumn.Id - 1)];
					c.Sequence = (reader.IsDBNull(((int)SequenceColumn.Sequence - 1))) ? null : (System.String)reader[((int)SequenceColumn.Sequence - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, Sequence entity)
		{
			if (!reader.Read()) return;

			entity.Id = (System.Int32)reader[((int)SequenceColumn.Id - 1)];
			entity.Sequence = (reader.IsDBNull(((int)SequenceColumn.Sequence - 1))) ? null : (System.String)reader[((int)SequenceColumn.Sequence - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, Sequence entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.Id = (System.Int32)dataRow["Id"];
			entity.Sequence = Convert.IsDBNull(dataRow["Sequence"]) ? null : (System.String)dataRow["Sequence"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, Sequence entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region IdSource
			if (CanDeepLoad(entity, "DocumentInfo|IdSource", deepLoadType, innerList) && entity.IdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.Id;
				DocumentInfo tmpEntity = EntityManager.LocateEntity<DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.IdSource = tmpEntity;
				else
					entity.IdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.Id);

				if (deep && entity.IdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DocumentInfoProvider.DeepLoad(transactionManager, entity.IdSource, deep, deepLoadType, childTypes, innerList);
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
		public override bool DeepSave(TransactionManager transactionManager, Sequence entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region IdSource
			if (CanDeepSave(entity, "DocumentInfo|IdSource", deepSaveType, innerList) && entity.IdSource != null)
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.IdSource);
				entity.Id = entity.IdSource.DocumentId;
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

	#region SequenceFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="Sequence"/>.</summary>
	[CLSCompliant(true)]
	public class SequenceFilterBuilder : SqlFilterBuilder<SequenceColumn>
	{
		public SequenceFilterBuilder() : base() { }

		public SequenceFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public SequenceFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region SequenceParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="Sequence"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class SequenceParameterBuilder : ParameterizedSqlFilterBuilder<SequenceColumn>
	{
		public SequenceParameterBuilder() : base() { }

		public SequenceParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public SequenceParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region SequenceSortBuilder

	/// <summary>Builds the order of the columns of <see cref="Sequence"/>.</summary>
	[CLSCompliant(true)]
	public class SequenceSortBuilder : SqlSortBuilder<SequenceColumn>
	{
		public SequenceSortBuilder() : base() { }
	}

	#endregion
} // end namespace
