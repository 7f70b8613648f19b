using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The bindable list that <see cref="TList{T}"/> and <see cref="VList{T}"/> share: searching and sorting.
	/// </summary>
	[Serializable]
	public abstract class ListBase<T> : BindingList<T>
	{
		/// <summary>
		/// Adds the items at the end of the list.
		/// </summary>
		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items)
				this.Add(item);
		}

		/// <summary>
		/// Removes each of the items from the list.
		/// </summary>
		public void RemoveAll(IEnumerable<T> items)
		{
			foreach (T item in items)
				this.Remove(item);
		}

		/// <summary>
		/// Returns the first item that matches, or the default value.
		/// </summary>
		public T Find(Predicate<T> match)
		{
			return ((List<T>)this.Items).Find(match);
		}

		/// <summary>
		/// Determines whether an item matches.
		/// </summary>
		public bool Exists(Predicate<T> match)
		{
			return ((List<T>)this.Items).Exists(match);
		}

		/// <summary>
		/// Runs the action on every item.
		/// </summary>
		public void ForEach(Action<T> action)
		{
			((List<T>)this.Items).ForEach(action);
		}

		/// <summary>
		/// Copies the items to a new array.
		/// </summary>
		public T[] ToArray()
		{
			return ((List<T>)this.Items).ToArray();
		}

		/// <summary>
		/// Sorts the items with the comparer.
		/// </summary>
		public void Sort(IComparer<T> comparer)
		{
			((List<T>)this.Items).Sort(comparer);
			this.ResetBindings();
		}

		/// <summary>
		/// Sorts the items by properties, e.g. "Ordering ASC" or "LogDateTime DESC, Id".
		/// </summary>
		public void Sort(string sortExpression)
		{
			List<KeyValuePair<EntityPropertyComparer, int>> keys = new List<KeyValuePair<EntityPropertyComparer, int>>();
			foreach (string part in sortExpression.Split(','))
			{
				string[] words = part.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				int direction = words.Length > 1 && words[1].Equals("DESC", StringComparison.OrdinalIgnoreCase) ? -1 : 1;
				keys.Add(new KeyValuePair<EntityPropertyComparer, int>(new EntityPropertyComparer(words[0]), direction));
			}
			this.Sort(Comparer<T>.Create(delegate(T a, T b)
			{
				foreach (KeyValuePair<EntityPropertyComparer, int> key in keys)
				{
					int result = key.Key.Compare(a, b) * key.Value;
					if (result != 0)
						return result;
				}
				return 0;
			}));
		}
	}
}
