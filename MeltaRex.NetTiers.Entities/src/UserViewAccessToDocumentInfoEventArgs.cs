using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities 
{
	/// <summary>
	/// Provides information about a <see cref="UserViewAccessToDocumentInfoBase.ColumnChanging"/> or <see cref="UserViewAccessToDocumentInfoBase.ColumnChanged"/> event.
	/// </summary>
	public class UserViewAccessToDocumentInfoEventArgs : EventArgs
	{
		#region Member Variables
		private UserViewAccessToDocumentInfoColumn column;
		/// <summary>
		/// This stays null when the constructor that takes only a column is used.
		/// </summary>
		private object value;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public UserViewAccessToDocumentInfoEventArgs(UserViewAccessToDocumentInfoColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public UserViewAccessToDocumentInfoEventArgs(UserViewAccessToDocumentInfoColumn column, object value)
		{
			this.column = column;
			// For the entity's ColumnChanging event, this holds the value from before the change.
			this.value = value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the column which value is changing or has been changed.
		/// </summary>
		/// <value>The column.</value>
		public UserViewAccessToDocumentInfoColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get { return this.value; }
		}
		#endregion
	} // end class
} // end namespace
