#region using directives
using System;
using MeltaRex.NetTiers;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the <see cref="DocumentPropertyTypeDetailRecord.ColumnChanging"/> 
	/// and <see cref="DocumentPropertyTypeDetailRecord.ColumnChanged"/> events.
	/// </summary>
	public class DocumentPropertyTypeDetailRecordEventArgs : EventArgs
	{
		private DocumentPropertyTypeDetailRecordColumn column;
		/// <summary>
		/// Holds the old value for ColumnChanging and the new value for ColumnChanged. It is null
		/// when raised through the one-argument overloads.
		/// </summary>
		private object value;
		
		
		/// <summary>
		/// For internal EntityGeneratedFramework framework use.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPropertyTypeDetailRecordEventArgs(DocumentPropertyTypeDetailRecordColumn column)
		{
			// Value stays null with this overload.
			this.column = column;
		}
		
		/// <summary>
		/// For internal EntityGeneratedFramework framework use.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public DocumentPropertyTypeDetailRecordEventArgs(DocumentPropertyTypeDetailRecordColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column that value was they <see cref="DocumentPropertyTypeDetailRecord"/> that raised the event.
		/// </summary>
		public DocumentPropertyTypeDetailRecordColumn Column 
		{
			get {return column;}
		}
		
		/// <summary>
		/// Gets the value of that was changing or has been changed.
		/// </summary>
		public object Value
		{
			get {return value;}
		}
	}
}
