using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The Event Argument class for table 'DocumentPreview'.
	/// </summary>
	public class DocumentPreviewEventArgs:EventArgs
	{
		/// <summary>
		/// Fixed at construction; no setter is exposed.
		/// </summary>
		private DocumentPreviewColumn column;
		/// <summary>
		/// Null when the single-argument constructor is used, and also for the value-less
		/// OnColumnChanging/OnColumnChanged overloads.
		/// </summary>
		private object value;

		/// <summary>
		/// A constructor.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPreviewEventArgs(DocumentPreviewColumn column)
		{
			this.column = column;
		}
	
		/// <summary>
		/// A constructor.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The new value for the current column.</param>
		public DocumentPreviewEventArgs(DocumentPreviewColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
	
		/// <summary>
		/// The column.
		/// </summary>
		public DocumentPreviewColumn Column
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
