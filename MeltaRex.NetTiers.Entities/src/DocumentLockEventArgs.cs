using System;


namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the method that will handle the 
	/// <see cref="DocumentLock.ColumnChanging"/>
	/// and <see cref="DocumentLock.ColumnChanged"/> event of a <see cref="DocumentLock"/> record.
	/// </summary>
	public class DocumentLockEventArgs : EventArgs
	{
		private DocumentLockColumn column;
		private object value;
	
		/// <summary>
		/// Constructs a new <see cref="DocumentLockEventArgs"/> instance.
		/// </summary>
		/// <param name="column">The <see cref="DocumentLockColumn"/> that is changing or changed.</param>
		public DocumentLockEventArgs(DocumentLockColumn column)
		{
			// Value stays null with this constructor.
			this.column = column;
		}

		/// <summary>
		/// Constructs a new <see cref="DocumentLockEventArgs"/> instance.
		/// </summary>
		/// <param name="column">The <see cref="DocumentLockColumn"/> that is changing or changed.</param>
		/// <param name="value">The row's new value.</param>
		public DocumentLockEventArgs(DocumentLockColumn column, object value)
		{
			this.column = column;
			// In the DocumentLock setters this is the old value for ColumnChanging and the new
			// value for ColumnChanged.
			this.value = value;
		}

		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public DocumentLockColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the column's value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get { return value; }
		}
	}
}
