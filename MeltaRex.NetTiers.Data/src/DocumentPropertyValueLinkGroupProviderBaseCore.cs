using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueLinkGroupProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="DocumentPropertyValueLinkGroup"/> data by its keys and indexes.
	///</summary>
	public abstract class DocumentPropertyValueLinkGroupProviderBaseCore : EntityProviderBase<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, DocumentPropertyValueLinkGroupKey key)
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
		public override DocumentPropertyValueLinkGroup Get(TransactionManager transactionManager, DocumentPropertyValueLinkGroupKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		#region GetById

		/// <summary>Gets the DocumentPropertyValueLinkGroup object by Id.</summary>
		public DocumentPropertyValueLinkGroup GetById(System.Int32 _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the DocumentPropertyValueLinkGroup object by Id.</summary>
		public DocumentPropertyValueLinkGroup GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the DocumentPropertyValueLinkGroup object by Id, at most pageLength rows from row start on.</summary>
		public DocumentPropertyValueLinkGroup GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the DocumentPropertyValueLinkGroup object by Id, at most pageLength rows from row start on.</summary>
		public DocumentPropertyValueLinkGroup GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the DocumentPropertyValueLinkGroup object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public DocumentPropertyValueLinkGroup GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the DocumentPropertyValueLinkGroup object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract DocumentPropertyValueLinkGroup GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue

		/// <summary>Gets the <see cref="DocumentPropertyValueLinkGroup"/> objects linked through DocumentPropertyValueLinkGroupXdocumentPropertyValue to DocumentPropertyValueId.</summary>
		public TList<DocumentPropertyValueLinkGroup> GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueId)
		{
			int count = -1;
			return GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(null, _documentPropertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the <see cref="DocumentPropertyValueLinkGroup"/> objects linked through DocumentPropertyValueLinkGroupXdocumentPropertyValue to DocumentPropertyValueId.</summary>
		public TList<DocumentPropertyValueLinkGroup> GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(TransactionManager transactionManager, System.Int32 _documentPropertyValueId)
		{
			int count = -1;
			return GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(transactionManager, _documentPropertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the <see cref="DocumentPropertyValueLinkGroup"/> objects linked through DocumentPropertyValueLinkGroupXdocumentPropertyValue to DocumentPropertyValueId; count is the number of rows found.</summary>
		public abstract TList<DocumentPropertyValueLinkGroup> GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(TransactionManager transactionManager, System.Int32 _documentPropertyValueId, int start, int pageLength, out int count);

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="DocumentPropertyValueLinkGroup"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="DocumentPropertyValueLinkGroupColumn"/>.
		/// </summary>
		public static TList<DocumentPropertyValueLinkGroup> Fill(IDataReader reader, TList<DocumentPropertyValueLinkGroup> rows, int start, int pageLength)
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
				DocumentPropertyValueLinkGroup c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("DocumentPropertyValueLinkGroup").Append("|").Append((System.Int32)reader[((int)DocumentPropertyValueLinkGroupColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyValueLinkGroup>(key, "DocumentPropertyValueLinkGroup", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new DocumentPropertyValueLinkGroup();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)DocumentPropertyValueLinkGroupColumn.Id - 1)];
					c.Name = (reader.IsDBNull(((int)DocumentPropertyValueLinkGroupColumn.Name - 1))) ? null : (System.String)reader[((int)DocumentPropertyValueLinkGroupColumn.Name - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyValueLinkGroup entity)
		{
			if (!reader.Read()) return;

			entity.Id = (System.Int32)reader[((int)DocumentPropertyValueLinkGroupColumn.Id - 1)];
			entity.Name = (reader.IsDBNull(((int)DocumentPropertyValueLinkGroupColumn.Name - 1))) ? null : (System.String)reader[((int)DocumentPropertyValueLinkGroupColumn.Name - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyValueLinkGroup entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.Id = (System.Int32)dataRow["Id"];
			entity.Name = Convert.IsDBNull(dataRow["Name"]) ? null : (System.String)dataRow["Name"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, DocumentPropertyValueLinkGroup entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			// The child loads run once the entity's own parents are loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
			if (CanDeepLoad(entity, "List<DocumentPropertyValueLinkGroupXdocumentPropertyValue>|DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = DataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupId(transactionManager, entity.Id);

				if (deep && entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection != null)
				{
					deepHandles.Add("DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentPropertyValueLinkGroupXdocumentPropertyValue>) DataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepLoad,
						new object[] { transactionManager, entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion

			#region DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
			if (CanDeepLoad(entity, "List<DocumentPropertyValue>|DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue", deepLoadType, innerList))
			{
				entity.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = DataRepository.DocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(transactionManager, entity.Id);

				if (deep && entity.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue != null)
				{
					deepHandles.Add("DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentPropertyValue>) DataRepository.DocumentPropertyValueProvider.DeepLoad,
						new object[] { transactionManager, entity.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, deep, deepLoadType, childTypes, innerList }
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
		public override bool DeepSave(TransactionManager transactionManager, DocumentPropertyValueLinkGroup entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
			if (CanDeepSave(entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, "List<DocumentPropertyValueLinkGroupXdocumentPropertyValue>|DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection", deepSaveType, innerList))
			{
				if (entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection != null)
				{
					foreach (DocumentPropertyValueLinkGroupXdocumentPropertyValue child in entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection)
						child.DocumentPropertyValueLinkGroupId = entity.Id;
					deepHandles.Add("DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<DocumentPropertyValueLinkGroupXdocumentPropertyValue>) DataRepository.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion

			#region DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
			if (CanDeepSave(entity.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, "List<DocumentPropertyValue>|DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue", deepSaveType, innerList))
			{
				if (entity.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue != null)
				{
					deepHandles.Add("DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<DocumentPropertyValue>) DataRepository.DocumentPropertyValueProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, deepSaveType, childTypes, innerList }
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

	#region DocumentPropertyValueLinkGroupFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="DocumentPropertyValueLinkGroup"/>.</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupFilterBuilder : SqlFilterBuilder<DocumentPropertyValueLinkGroupColumn>
	{
		public DocumentPropertyValueLinkGroupFilterBuilder() : base() { }

		public DocumentPropertyValueLinkGroupFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public DocumentPropertyValueLinkGroupFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region DocumentPropertyValueLinkGroupParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="DocumentPropertyValueLinkGroup"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueLinkGroupColumn>
	{
		public DocumentPropertyValueLinkGroupParameterBuilder() : base() { }

		public DocumentPropertyValueLinkGroupParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public DocumentPropertyValueLinkGroupParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region DocumentPropertyValueLinkGroupSortBuilder

	/// <summary>Builds the order of the columns of <see cref="DocumentPropertyValueLinkGroup"/>.</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupSortBuilder : SqlSortBuilder<DocumentPropertyValueLinkGroupColumn>
	{
		public DocumentPropertyValueLinkGroupSortBuilder() : base() { }
	}

	#endregion
} // end namespace
