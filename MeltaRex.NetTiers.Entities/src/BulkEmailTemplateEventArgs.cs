using System;

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Carries which column changed and, when known, its new value; Value stays null when the
	/// one-argument constructor is used.
	/// </summary>
	public class BulkEmailTemplateEventArgs : EventArgs
	{
		private BulkEmailTemplateColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the BulkEmailTemplateEventArgs class.
		/// </summary>
		public BulkEmailTemplateEventArgs(BulkEmailTemplateColumn column)
		{
			// Value is left null here, so handlers cannot tell "no value given" from a null value.
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the BulkEmailTemplateEventArgs class.
		/// </summary>
		public BulkEmailTemplateEventArgs(BulkEmailTemplateColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
	
	
		///<summary>
		/// Gets the column name.
		///</summary>
		public BulkEmailTemplateColumn Column
		{
			get { return column; }
		}
	
		///<summary>
		/// Gets the column value.
		///</summary>
		public object Value
		{
			get { return value; }
		}
	
	}
}
