#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentPropertyValueToolTipEventArgs
	/// <summary>
	///  This Event Argument accompanies the <see cref="DocumentPropertyValueToolTipBase.ColumnChanging"/> or <see cref="DocumentPropertyValueToolTipBase.ColumnChanged"/> events and serves
	///  to provide the affected <see cref="DocumentPropertyValueToolTipColumn">columns</see> for each event
	/// </summary> 
	public class DocumentPropertyValueToolTipEventArgs : System.EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipEventArgs"/> class.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyValueToolTipColumn"/> enumeration values.</param>
		public DocumentPropertyValueToolTipEventArgs(DocumentPropertyValueToolTipColumn column)
		{
			// Value stays null for this overload.
			this.column = column;
		}
        
        	/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipEventArgs"/> class.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyValueToolTipColumn"/> enumeration values.</param>
		/// <param name="value">The value of the column.</param>
		public DocumentPropertyValueToolTipEventArgs(DocumentPropertyValueToolTipColumn column, object value)
		{
			this.column = column;
			// The property setters pass the old value to ColumnChanging and the new value to
			// ColumnChanged.
			this.value = value;
		}

		/// <summary>
		/// Gets the column affected by the event.
		/// </summary>
		/// <value>One of the <see cref="DocumentPropertyValueToolTipColumn"/> enumeration values.</value>
		public DocumentPropertyValueToolTipColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the value of the column affected by the event.
		/// </summary>
		/// <value>The value of the column affected..</value>
		public object Value
		{
			get { return value; }
		}

		/// <summary>
		/// Column affected by the change event.  
		/// </summary> 
		private DocumentPropertyValueToolTipColumn column; 
		/// <summary>
		/// Null when no value was supplied.
		/// </summary>
		private object value = null;
		
	} //End of class
	#endregion
}
