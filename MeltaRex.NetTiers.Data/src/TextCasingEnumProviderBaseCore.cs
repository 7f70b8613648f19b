using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="TextCasingEnumProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="TextCasingEnum"/> data by its keys and indexes.
	///</summary>
	public abstract class TextCasingEnumProviderBaseCore : EntityProviderBase<TextCasingEnum, TextCasingEnumKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, TextCasingEnumKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public bool Delete(System.Byte _id)
		{
			return Delete(null, _id);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, System.Byte _id);

		#endregion

		#region Get By Index Functions

		/// <summary>Gets the row of the key.</summary>
		public override TextCasingEnum Get(TransactionManager transactionManager, TextCasingEnumKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		#region GetById

		/// <summary>Gets the TextCasingEnum object by Id.</summary>
		public TextCasingEnum GetById(System.Byte _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Id.</summary>
		public TextCasingEnum GetById(TransactionManager transactionManager, System.Byte _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Id, at most pageLength rows from row start on.</summary>
		public TextCasingEnum GetById(System.Byte _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Id, at most pageLength rows from row start on.</summary>
		public TextCasingEnum GetById(TransactionManager transactionManager, System.Byte _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public TextCasingEnum GetById(System.Byte _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Id, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract TextCasingEnum GetById(TransactionManager transactionManager, System.Byte _id, int start, int pageLength, out int count);

		#endregion

		#region GetByName

		/// <summary>Gets the TextCasingEnum object by Name.</summary>
		public TextCasingEnum GetByName(System.String _name)
		{
			int count = -1;
			return GetByName(null, _name, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Name.</summary>
		public TextCasingEnum GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Name, at most pageLength rows from row start on.</summary>
		public TextCasingEnum GetByName(System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(null, _name, start, pageLength, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Name, at most pageLength rows from row start on.</summary>
		public TextCasingEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Name, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public TextCasingEnum GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}

		/// <summary>Gets the TextCasingEnum object by Name, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract TextCasingEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="TextCasingEnum"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="TextCasingEnumColumn"/>.
		/// </summary>
		public static TList<TextCasingEnum> Fill(IDataReader reader, TList<TextCasingEnum> rows, int start, int pageLength)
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
				TextCasingEnum c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("TextCasingEnum").Append("|").Append((System.Byte)reader[((int)TextCasingEnumColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<TextCasingEnum>(key, "TextCasingEnum", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new TextCasingEnum();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Byte)reader[((int)TextCasingEnumColumn.Id - 1)];
					c.Name = (System.String)reader[((int)TextCasingEnumColumn.Name - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, TextCasingEnum entity)
		{
			if (!reader.Read()) return;

			entity.Id = (System.Byte)reader[((int)TextCasingEnumColumn.Id - 1)];
			entity.Name = (System.String)reader[((int)TextCasingEnumColumn.Name - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, TextCasingEnum entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.Id = (System.Byte)dataRow["Id"];
			entity.Name = (System.String)dataRow["Name"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, TextCasingEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			// The child loads run once the entity's own parents are loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region DocumentPropertyTypeCollection
			if (CanDeepLoad(entity, "List<DocumentPropertyType>|DocumentPropertyTypeCollection", deepLoadType, innerList))
			{
				entity.DocumentPropertyTypeCollection = DataRepository.DocumentPropertyTypeProvider.GetByTextCasingEnumId(transactionManager, entity.Id);

				if (deep && entity.DocumentPropertyTypeCollection != null)
				{
					deepHandles.Add("DocumentPropertyTypeCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<DocumentPropertyType>) DataRepository.DocumentPropertyTypeProvider.DeepLoad,
						new object[] { transactionManager, entity.DocumentPropertyTypeCollection, deep, deepLoadType, childTypes, innerList }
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
		public override bool DeepSave(TransactionManager transactionManager, TextCasingEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region DocumentPropertyTypeCollection
			if (CanDeepSave(entity.DocumentPropertyTypeCollection, "List<DocumentPropertyType>|DocumentPropertyTypeCollection", deepSaveType, innerList))
			{
				if (entity.DocumentPropertyTypeCollection != null)
				{
					foreach (DocumentPropertyType child in entity.DocumentPropertyTypeCollection)
						child.TextCasingEnumId = entity.Id;
					deepHandles.Add("DocumentPropertyTypeCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<DocumentPropertyType>) DataRepository.DocumentPropertyTypeProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentPropertyTypeCollection, deepSaveType, childTypes, innerList }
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

	#region TextCasingEnumFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="TextCasingEnum"/>.</summary>
	[CLSCompliant(true)]
	public class TextCasingEnumFilterBuilder : SqlFilterBuilder<TextCasingEnumColumn>
	{
		public TextCasingEnumFilterBuilder() : base() { }

		public TextCasingEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public TextCasingEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region TextCasingEnumParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="TextCasingEnum"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class TextCasingEnumParameterBuilder : ParameterizedSqlFilterBuilder<TextCasingEnumColumn>
	{
		public TextCasingEnumParameterBuilder() : base() { }

		public TextCasingEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public TextCasingEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region TextCasingEnumSortBuilder

	/// <summary>Builds the order of the columns of <see cref="TextCasingEnum"/>.</summary>
	[CLSCompliant(true)]
	public class TextCasingEnumSortBuilder : SqlSortBuilder<TextCasingEnumColumn>
	{
		public TextCasingEnumSortBuilder() : base() { }
	}

	#endregion
} // end namespace
