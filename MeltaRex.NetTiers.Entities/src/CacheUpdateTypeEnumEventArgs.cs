using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the events raised by <see cref="CacheUpdateTypeEnum"/> objects
	/// </summary>
	public class CacheUpdateTypeEnumEventArgs : EventArgs
	{	
		CacheUpdateTypeEnumColumn column;
		/// <summary>
		/// Only the two-argument constructor sets this; with the other it stays null. The entity's
		/// setters pass the old value here, even though the Value summary speaks of a new one.
		/// </summary>
		object value;
		
		/// <summary>
		/// Initializes an instance of the <see cref="CacheUpdateTypeEnumEventArgs"/> class
		/// using the supplied <see cref="CacheUpdateTypeEnumColumn"/> name.
		/// </summary>
		/// <param name="column">Name of the column.</param>
		public CacheUpdateTypeEnumEventArgs(CacheUpdateTypeEnumColumn column)
		{	
			this.column = column;						
		}
		
		/// <summary>
		/// Initializes an instance of the <see cref="CacheUpdateTypeEnumEventArgs"/> class
		/// using the supplied <see cref="CacheUpdateTypeEnumColumn"/> name and value.
		/// </summary>
		/// <param name="column">Name of the column.</param>
		/// <param name="value">The value of the column.</param>
		public CacheUpdateTypeEnumEventArgs(CacheUpdateTypeEnumColumn column, object value)
		{	
			this.column = column;
			this.value = value;				
		}
		 
		/// <summary>
		/// Gets the <see cref="CacheUpdateTypeEnumColumn"/> name.
		/// </summary>
		public CacheUpdateTypeEnumColumn Column
		{
			get { return column; }		
		}
		
		/// <summary>
		/// Gets the value to set for the specified column.
		/// </summary>
		public object Value
		{
			get { return value; }		
		}
		
	}
}
