#region Using Directives
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Xml.Serialization;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionEventArgs
	/// <summary>
	/// Provides a way to associate a Column name with the value being changed and the original value.
	/// </summary>
	public class WorkflowActionEventArgs : System.EventArgs
	{
		#region Variable Declarations
		private WorkflowActionColumn column;
		private object value;
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Current updating column.
		/// </summary>
		public WorkflowActionColumn Column
		{
			get	{ return column; }
		}
		
		/// <summary>
		///	Current value being updated.
		/// </summary>
		public object Value
		{
			// For changing events this holds the value before the change, for changed events the
			// value after it; the single-argument constructors leave it null.
			get	{ return value; }
		}
		#endregion
	
		#region Constructors
	
		/// <summary>
		/// Provides a way to associate a WorkflowAction property name with the value being changed and the original value.
		/// </summary>
		/// <param name="column">The Column</param>
		public WorkflowActionEventArgs(WorkflowActionColumn column)
		{
			// Value stays null with this constructor.
			this.column = column;
		}
		
		/// <summary>
		/// Provides a way to associate a WorkflowAction property name with the value being changed and the original value.
		/// </summary>
		/// <param name="column">The Column</param>
		/// <param name="value">The value</param>
		public WorkflowActionEventArgs(WorkflowActionColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion Constructors
	}
	#endregion
}
