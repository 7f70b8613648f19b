using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///  This class is used to pass information to handlers that extend
	///  the default behavior of generated entity classes
	/// </summary>
	public class DocumentGroupTreeStructureEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the column whose change raised the event; it is fixed at construction and has no
		/// setter.
		/// </summary>
		private DocumentGroupTreeStructureColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used.
		/// </summary>
		private object value;

		/// <summary>
		/// Constructs an instance of a DocumentGroupTreeStructureEventArgs
		/// </summary>
		public DocumentGroupTreeStructureEventArgs(DocumentGroupTreeStructureColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Constructs an instance of a DocumentGroupTreeStructureEventArgs
		/// </summary>
		public DocumentGroupTreeStructureEventArgs(DocumentGroupTreeStructureColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Returns the column that initiated the event
		/// </summary>
		public DocumentGroupTreeStructureColumn Column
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
