#region Using directives

using System;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Provides data for the ColumnChanged and ColumnChanging events of the <see cref="UserLog"/> class.
	///</summary>
	public class UserLogEventArgs : EventArgs
	{
		private UserLogColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used, so handlers must allow a
		/// missing value.
		/// </summary>
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="UserLogColumn"/>.</param>
		public UserLogEventArgs(UserLogColumn column)
		{
			// Only the column is recorded here; Value reads null afterwards.
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="UserLogColumn"/>.</param>
		/// <param name="value">The value.</param>
		public UserLogEventArgs(UserLogColumn column, object value)
		{
			this.column = column;
			// For ColumnChanging the owner passes the value held before the change, not the new
			// one.
			this.value = value;
		}

		/// <value>The <see cref="UserLogColumn"/> for this event</value>
		public UserLogColumn Column
		{
			get {return this.column;}
		}

		/// <value>The new value for the column.</value>
		public object Value
		{
			get{return this.value;}
		}
	} // End Class

} // End Namespace
