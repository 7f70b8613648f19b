using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Comparer used internally to support sorting of collection returned from collection.
	/// </summary>
	public class SearchComparer : IComparer<Search>
	{		
		/// <summary>
		/// With the parameterless constructor this holds the first column, SearchId, until
		/// WhichComparison is set.
		/// </summary>
		private SearchColumn whichComparison;

		/// <summary>
		/// <see cref="SearchComparer"/> class.
		/// </summary>
		public SearchComparer() { whichComparison = SearchColumn.SearchId; }
		
		/// <summary>
		/// <see cref="SearchComparer"/> class.
		/// </summary>		
		public SearchComparer(SearchColumn column)
		{
			whichComparison = column;
		}
		
		/// <summary>
		/// Comparison utility used to tell if collection items are the same.
		/// </summary>
		public bool Equals(Search a, Search b)
		{
			// Equality means equal on the chosen column only, so two different records can count
			// as equal.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Gets the hash code of the given entity.
		/// </summary>
		public int GetHashCode(Search entity)
		{
			// The hash ignores the column, so records equal under Equals may still hash
			// differently.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Comparison method.
		/// </summary>
		public int Compare(Search a, Search b)
		{
			// The column is read on every call, so changing WhichComparison between sorts takes
			// effect at once. Its enum name is passed as the property name, so each member must
			// match a Search property.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>
		/// The which comparison sort column.
		/// </summary>
		public SearchColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
