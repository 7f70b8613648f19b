using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///  This class is used to pass information to handlers that extend
	///  the default behavior of generated entity classes
	/// </summary>
	public class DocumentPropertyValueDataTypeEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the column whose change raised the event; it is fixed at construction and has no
		/// setter.
		/// </summary>
		private DocumentPropertyValueDataTypeColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used, so handlers must allow for a
		/// missing value.
		/// </summary>
		private object value;

		/// <summary>
		/// Constructs an instance of a DocumentPropertyValueDataTypeEventArgs
		/// </summary>
		public DocumentPropertyValueDataTypeEventArgs(DocumentPropertyValueDataTypeColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Constructs an instance of a DocumentPropertyValueDataTypeEventArgs
		/// </summary>
		public DocumentPropertyValueDataTypeEventArgs(DocumentPropertyValueDataTypeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Returns the column that initiated the event
		/// </summary>
		public DocumentPropertyValueDataTypeColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Returns the value of the column that initiated the event
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
}
