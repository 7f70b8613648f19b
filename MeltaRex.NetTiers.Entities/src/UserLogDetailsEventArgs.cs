#region Using directives

using System;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Provides data for the ColumnChanged and ColumnChanging events of the <see cref="UserLogDetails"/> class.
	///</summary>
	public class UserLogDetailsEventArgs : System.EventArgs
	{
		private UserLogDetailsColumn column;
		/// <summary>
		/// Stays null when only the column is given.
		/// </summary>
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogDetailsEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="UserLogDetailsColumn"/>.</param>
		public UserLogDetailsEventArgs(UserLogDetailsColumn column)
		{
			// Value will read null for args built this way.
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogDetailsEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="UserLogDetailsColumn"/>.</param>
		/// <param name="value">The value.</param>
		public UserLogDetailsEventArgs(UserLogDetailsColumn column, object value)
		{
			this.column = column;
			// For ColumnChanging this is the value before the change.
			this.value = value;
		}

		/// <value>The <see cref="UserLogDetailsColumn"/> for this event</value>
		public UserLogDetailsColumn Column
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
