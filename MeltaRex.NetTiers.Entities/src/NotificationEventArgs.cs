#region Using Directives

using System;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region Event arg class
		
	/// <summary>
	/// Notification Event Argument class
	/// </summary>
	public class NotificationEventArgs : EventArgs
	{
		#region Variable Declarations
		/// <summary>
		/// Identifies which column the event concerns; it is never null because the column type is
		/// an enum.
		/// </summary>
		private NotificationColumn column;
        /// <summary>
        /// Stays null when the single-argument constructor is used, so handlers must allow a
        /// missing value.
        /// </summary>
        private object value;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="column">A <see cref="NotificationColumn"/> instance.</param>
		public NotificationEventArgs(NotificationColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Overloaded constructor that takes an additional arguments
		/// </summary>
		/// <param name="column">A <see cref="NotificationColumn"/> instance.</param>
		/// <param name="value">A column value</param>
		public NotificationEventArgs(NotificationColumn column, object value)
		{
			this.column = column;
			// The property setters pass the column's value as it is at that moment, so in a
			// changing event this is the old value.
			this.value = value;
		}
		#endregion
	
		#region Public Properties
		
		/// <summary>
		/// Column 
		/// </summary>
		public NotificationColumn Column
		{
			get {return column;}
		}
		
		/// <summary>
		/// Value for column
		/// </summary>
		public object Value
		{
			get {return value;}
		}
		
		#endregion
	}

	#endregion
}
