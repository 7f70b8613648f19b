using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The Event Argument class for table 'DocumentPropertyTypeRelationshipXdocumentPropertyValue'.
	/// </summary>
	public class DocumentPropertyTypeRelationshipXdocumentPropertyValueEventArgs:EventArgs
	{
		/// <summary>
		/// Column is fixed at construction and the class exposes no setter, so handlers cannot
		/// redirect the event to another column.
		/// </summary>
		private DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column;
		/// <summary>
		/// Left null when the single-argument constructor is used, so handlers must accept a
		/// missing value.
		/// </summary>
		private object value;

		/// <summary>
		/// A constructor.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueEventArgs(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column)
		{
			this.column = column;
		}
	
		/// <summary>
		/// A constructor.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The new value for the current column.</param>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueEventArgs(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
	
		/// <summary>
		/// The column.
		/// </summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn Column
		{
			get {return column;}
		}
	
		/// <summary>
		/// The new value for the current column (if any).
		/// </summary>
		public object Value
		{
			get {return value;}
		}
	}//End class
}//End namespace
