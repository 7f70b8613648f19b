using System;
using MeltaRex.NetTiers.Entities;

#region MeltaRex.NetTiers.ApplicationCoreLatest - UserLogTablesEntities NameSpace

namespace MeltaRex.NetTiers.Entities
{

	#region UserLogObjectTypeEnumXoperationTypeEnumEventArgs

	/// <summary>
	/// Define the event argument for the event fired when a property of an entity changes
	/// </summary>
	public class UserLogObjectTypeEnumXoperationTypeEnumEventArgs : System.EventArgs
	{
		#region Variable Declarations
		/// <summary>
		/// Hold the column which is changing or has changed.
		/// </summary>
		private UserLogObjectTypeEnumXoperationTypeEnumColumn column;
		/// <summary>
		/// Hold the current value in the property.
		/// </summary>
		private object value;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumEventArgs</c> class.
		/// </summary>
		/// <param name="column">Change Event argument column</param>
		public UserLogObjectTypeEnumXoperationTypeEnumEventArgs(UserLogObjectTypeEnumXoperationTypeEnumColumn column)
		{
			// Value is left null with this constructor.
			this.column = column;
		}
			
		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumEventArgs</c> class.
		/// </summary>
		/// <param name="column">Change Event argument column</param>
		/// <param name="value">Change Event argument value</param>
		public UserLogObjectTypeEnumXoperationTypeEnumEventArgs(UserLogObjectTypeEnumXoperationTypeEnumColumn column, object value)
		{
			this.column = column;
			// The value is the old one when raised by ColumnChanging and the new one when raised
			// by ColumnChanged.
			this.value = value;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Gets the changed column.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumColumn Column 
		{
			get { return column; }
		}
		
		/// <summary>
		/// Gets the value of the column that is changing.
		/// </summary>
		public object Value 
		{
			get { return value; }
		}

		#endregion
	}
	#endregion UserLogObjectTypeEnumXoperationTypeEnumEventArgs
}
#endregion
