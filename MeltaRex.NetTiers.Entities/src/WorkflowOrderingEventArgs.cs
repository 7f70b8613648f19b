using System;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///  Event Argument class for WorkflowOrdering
	/// </summary>
	public class WorkflowOrderingEventArgs : EventArgs
	{
		private WorkflowOrderingColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingEventArgs"/> class.
		/// </summary>
		/// <param name="column">Column to Initialize.</param>
		public WorkflowOrderingEventArgs(WorkflowOrderingColumn column)
		{
			// Value is left null for events built with this constructor.
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingEventArgs"/> class.
		/// </summary>
		/// <param name="column">Column to Initialize.</param>
		/// <param name="value">Value to Initialize</param>
		public WorkflowOrderingEventArgs(WorkflowOrderingColumn column, object value)
		{
			this.column = column;
			// The base class passes the column's old value here, taken before the store in
			// OnColumnChanging, and its new value in OnColumnChanged.
			this.value = value;
		}
		
		/// <summary>
		/// Column to Get.
		/// </summary>
		public WorkflowOrderingColumn Column
		{ get { return column;} }
		
		/// <summary>
		/// Value to Get.
		/// </summary>
		public object Value
		{ get { return this.value;} }
	}
}
