#region Using Directives
using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class WorkflowActionTypeEnumEventArgs : System.EventArgs
	{
		private WorkflowActionTypeEnumColumn column;
		/// <summary>
		/// Despite the parameter docs, the base class passes the old value to ColumnChanging and
		/// the new value to ColumnChanged.
		/// </summary>
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionTypeEnumEventArgs"/> class using the
		/// specified table and columns.
		/// </summary>
		/// <param name="column"></param>
		public WorkflowActionTypeEnumEventArgs(WorkflowActionTypeEnumColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionTypeEnumEventArgs"/> class using the specified
		/// table, columns, and value.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public WorkflowActionTypeEnumEventArgs(WorkflowActionTypeEnumColumn column, object value)
		{
			this.column = column;
			// Either value may be null, for example when the single-argument OnColumnChanging
			// overload is used.
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="WorkflowActionTypeEnumColumn"/> associated with this event.
		/// </summary>
		public WorkflowActionTypeEnumColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// Gets the value associated with this event.
		/// </summary>
		public object Value
		{
			get {return this.value;}
		}
	}
	
}
