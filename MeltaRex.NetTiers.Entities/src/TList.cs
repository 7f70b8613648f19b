using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// A bindable list of entities that keeps the ones removed from it for deletion, tells binders when an
	/// entity changes, validates, filters and exports its entities.
	/// </summary>
	[Serializable]
	public class TList<T> : ListBase<T>, ICloneable, ICloneableEx where T : IEntity, new()
	{
		private readonly List<T> deletedItems = new List<T>();
		private string filter;

		/// <summary>
		/// Creates an empty list.
		/// </summary>
		public TList()
		{
		}

		/// <summary>
		/// Creates a list holding the entities.
		/// </summary>
		public TList(IEnumerable<T> items)
		{
			this.AddRange(items);
		}

		/// <summary>
		/// Gets the entities removed from the list that were in the data source; saving the list deletes them.
		/// </summary>
		public List<T> DeletedItems
		{
			get { return this.deletedItems; }
		}

		/// <summary>
		/// Gets a value indicating whether every entity of the list is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				foreach (T item in this)
				{
					if (!item.IsValid)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Gets or sets the filter that <see cref="ApplyFilter"/> applies, e.g. "Information_Key = LicenseKey".
		/// </summary>
		public string Filter
		{
			get { return this.filter; }
			set { this.filter = value; }
		}

		/// <summary>
		/// Returns a new list of the entities that match.
		/// </summary>
		public TList<T> FindAll(Predicate<T> match)
		{
			return new TList<T>(((List<T>)this.Items).FindAll(match));
		}

		/// <summary>
		/// Returns a deep copy of the list: a copy of each of its entities, as an entity's Copy copies its lists.
		/// </summary>
		public object Clone()
		{
			return Clone(new Hashtable());
		}

		/// <summary>
		/// Returns a deep copy of the list; the list or an entity already copied in this graph is taken from
		/// existingCopies, which an entity's Copy fills before it copies its lists.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			if (existingCopies.Contains(this))
				return existingCopies[this];
			TList<T> copy = new TList<T>();
			existingCopies.Add(this, copy);
			foreach (T item in this)
			{
				if (existingCopies.Contains(item))
					copy.Add((T)existingCopies[item]);
				else
					copy.Add((T)(item is ICloneableEx ? ((ICloneableEx)item).Clone(existingCopies) : ((ICloneable)item).Clone()));
			}
			return copy;
		}

		/// <summary>
		/// Tells binders that the entity has changed.
		/// </summary>
		public void EntityChanged(T entity)
		{
			int index = this.IndexOf(entity);
			if (index >= 0)
				this.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		/// <summary>
		/// Keeps only the entities whose property, named in <see cref="Filter"/> as "Name = value", has that value;
		/// the name is matched without regard to case or underscores.
		/// </summary>
		public void ApplyFilter()
		{
			if (string.IsNullOrEmpty(this.filter))
				return;
			int equals = this.filter.IndexOf('=');
			string name = NormalizeName(this.filter.Substring(0, equals));
			string value = this.filter.Substring(equals + 1).Trim().Trim('\'');
			PropertyInfo property = Array.Find(typeof(T).GetProperties(), delegate(PropertyInfo p) { return NormalizeName(p.Name) == name; });
			((List<T>)this.Items).RemoveAll(delegate(T item)
			{
				object itemValue = property == null ? null : property.GetValue(item, null);
				return itemValue == null || itemValue.ToString() != value;
			});
			this.ResetBindings();
		}

		/// <summary>
		/// Returns a data set with a table named after the entity type, a column for each data property and a row
		/// for each entity; with children, the entities of the lists that the entities hold are added as well.
		/// </summary>
		public DataSet ToDataSet(bool includeChildren)
		{
			DataSet dataSet = new DataSet();
			AddRows(dataSet, typeof(T), this, includeChildren);
			return dataSet;
		}

		/// <summary>
		/// Makes the new entity, which a binder adds through AddNew, known to the entity as new from binding.
		/// </summary>
		protected override object AddNewCore()
		{
			object item = base.AddNewCore();
			EntityBaseCore entity = item as EntityBaseCore;
			if (entity != null)
				entity.bindingIsNew = true;
			return item;
		}

		/// <summary>
		/// Makes the list the entity's parent.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			item.ParentCollection = this;
		}

		/// <summary>
		/// Removes the entity; one that was in the data source is marked deleted and kept in <see cref="DeletedItems"/>.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			if (item.EntityState != EntityState.Added)
			{
				item.EntityState = EntityState.Deleted;
				this.deletedItems.Add(item);
			}
		}

		private static string NormalizeName(string name)
		{
			return name.Replace("_", string.Empty).Trim().ToUpperInvariant();
		}

		private static void AddRows(DataSet dataSet, Type type, IEnumerable items, bool includeChildren)
		{
			List<PropertyInfo> columns = new List<PropertyInfo>();
			List<PropertyInfo> children = new List<PropertyInfo>();
			foreach (PropertyInfo property in type.GetProperties())
			{
				if (Attribute.IsDefined(property, typeof(DataObjectFieldAttribute)))
					columns.Add(property);
				else if (includeChildren && typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType.IsGenericType
					&& typeof(IEntity).IsAssignableFrom(property.PropertyType.GetGenericArguments()[0]))
					children.Add(property);
			}

			DataTable table = dataSet.Tables[type.Name];
			if (table == null)
			{
				table = dataSet.Tables.Add(type.Name);
				foreach (PropertyInfo column in columns)
					table.Columns.Add(column.Name, Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType);
			}

			foreach (object item in items)
			{
				DataRow row = table.NewRow();
				foreach (PropertyInfo column in columns)
					row[column.Name] = column.GetValue(item, null) ?? DBNull.Value;
				table.Rows.Add(row);
				foreach (PropertyInfo child in children)
				{
					IList childItems = (IList)child.GetValue(item, null);
					if (childItems != null)
						AddRows(dataSet, child.PropertyType.GetGenericArguments()[0], childItems, true);
				}
			}
		}
	}
}
