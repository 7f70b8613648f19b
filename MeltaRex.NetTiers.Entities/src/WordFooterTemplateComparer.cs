using System.Collections;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{	
	#region WordFooterTemplateComparer
	
	/// <summary>
	/// Comparer class for WordFooterTemplate
	/// </summary>
	public class WordFooterTemplateComparer : System.Collections.Generic.IComparer<WordFooterTemplate> 
	{
		/// <summary>
		/// With the default constructor this holds the first defined column, so sorting uses
		/// that column.
		/// </summary>
		WordFooterTemplateColumn whichComparison;
		
		/// <summary>
		/// Comparer default constructor
		/// </summary>
		public WordFooterTemplateComparer()
		{
			this.whichComparison = WordFooterTemplateColumn.Id;
		}
		
		/// <summary>
		/// Comparer constructor
		/// </summary>
		public WordFooterTemplateComparer(WordFooterTemplateColumn column)
		{
			this.whichComparison = column;
		}
		
		///<summary>
		/// Determines whether two Objects instances are equal.
		/// <seealso cref="System.Collections.Generic.IComparer"/>
		///</summary>
		public bool Equals(WordFooterTemplate a, WordFooterTemplate b) 
		{
			// Equal here means the same value in the chosen column only, not across the whole
			// record.
			return (Compare(a, b) == 0);
		}
		
		///<summary>
		/// Returns a hash code for this instance.
		/// <seealso cref="System.Collections.Generic.IComparer"/>
		///</summary>
		public int GetHashCode(WordFooterTemplate entity)
		{
			// Uses all fields, while Equals above uses one column, so records counted equal here
			// can have different hash codes.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two instances of WordFooterTemplate and returns an integer that indicates
		/// whether the first instance is less than, equal to, or greater than the
		/// second instance.
		/// <seealso cref="System.Collections.Generic.IComparer"/>
		/// </summary>
		public int Compare(WordFooterTemplate a, WordFooterTemplate b)
		{			
			// A new property comparer on every call, looked up by the column name; sorting a large
			// list makes one per comparison.
			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
			return epc.Compare((object) a, (object) b);
		}
	
		/// <summary>
		/// Gets or sets the WordFooterTemplateColumn to sort on.
		/// </summary>
		public WordFooterTemplateColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		
	}
	
	#endregion WordFooterTemplateComparer	
}
