using System;
using System.Xml.Serialization;
using System.Resources;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	#region ExternalDataSourceTypeEnumEventArgs class
	/// <summary>
	/// Provides data for the <see cref="ExternalDataSourceTypeEnumEventHandler"/> event.
	/// </summary>	
	public class ExternalDataSourceTypeEnumEventArgs : EventArgs
	{
		private ExternalDataSourceTypeEnumColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumEventArgs"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnumEventArgs(ExternalDataSourceTypeEnumColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumEventArgs"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnumEventArgs(ExternalDataSourceTypeEnumColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column affected by this event.
		/// </summary>
		public ExternalDataSourceTypeEnumColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		///  Gets the value of the column that raised the event.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
		
	} // End ExternalDataSourceTypeEnumEventArgs class
	#endregion ExternalDataSourceTypeEnumEventArgs class
	
	#region ExternalDataSourceTypeEnumComparer class
	///<summary>
	/// Compares <see cref="ExternalDataSourceTypeEnum"/> objects by the value of a chosen column.
	///</summary>
	public class ExternalDataSourceTypeEnumComparer : System.Collections.Generic.IComparer<ExternalDataSourceTypeEnum> 
	{
		private ExternalDataSourceTypeEnumColumn whichComparison;

		/// <summary>
		/// Constructor of the ExternalDataSourceTypeEnumComparer helper class.
		/// </summary>
		public ExternalDataSourceTypeEnumComparer()
		{
			this.whichComparison = ExternalDataSourceTypeEnumColumn.Id;
		}
		
		/// <summary>
		/// Constructor takes a single parameter indicating with column to sort on.
		/// </summary>
		/// <param name="column"> ExternalDataSourceTypeEnumColumn enum</param>
		public ExternalDataSourceTypeEnumComparer(ExternalDataSourceTypeEnumColumn column)
		{
			// Without a column the comparer uses the default first value of the column enum.
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Tests two ExternalDataSourceTypeEnum business objects for equality on the chosen column.
		/// </summary>
		public bool Equals(ExternalDataSourceTypeEnum a, ExternalDataSourceTypeEnum b)
		{ 
			// Equal means equal only on the chosen column, not equal as whole entities.
			return ( Compare(a,b) == 0 );
		}
		
		/// <summary>
		/// Gets the hash value for a ExternalDataSourceTypeEnum business object for use in a hashed data structure, as a hash table, for example. 
		/// </summary>
		public int GetHashCode(ExternalDataSourceTypeEnum entity)
		{
			// This hash uses the whole entity and not just the chosen column, so entities equal on
			// the column can still hash differently.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// The IComparer.Compare method implemented to compare two ExternalDataSourceTypeEnum objects.
		/// </summary>
		/// <param name="a">A <see cref="ExternalDataSourceTypeEnum"/> instance to compare with instance b</param>
		/// <param name="b">A <see cref="ExternalDataSourceTypeEnum"/> instance to compare with instance a</param>
		public int Compare(ExternalDataSourceTypeEnum a, ExternalDataSourceTypeEnum b)
		{
			// Create new comparer using the property (which will sort ascending)
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
		
			// Call wrapped comparer
			return c.Compare(a,b);
		}
		
		/// <summary>
		/// Indicates what column to use in the comparison
		/// </summary>
	    public ExternalDataSourceTypeEnumColumn WhichComparison
    	{
			get { return whichComparison;	}
		    set { whichComparison = value; }
		}
	} // End ExternalDataSourceTypeEnumComparer class
	#endregion ExternalDataSourceTypeEnumComparer class
}
