#region Using Directives

using System;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///	This class represents a method that handles events raised by the <see cref="WorkflowLastProcesed"/> instance.
	/// </summary>
	public class WorkflowLastProcesedEventArgs : EventArgs
	{
		private WorkflowLastProcesedColumn column;
		/// <summary>
		/// The value passed in by the base class's raise helpers is the column value before the
		/// change on ColumnChanging and after the change on ColumnChanged, though the names here
		/// say "new".
		/// </summary>
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public WorkflowLastProcesedEventArgs(WorkflowLastProcesedColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The column new value.</param>
		public WorkflowLastProcesedEventArgs(WorkflowLastProcesedColumn column, object value)
		{
			this.column = column;
			// Value is null when the event comes from the column-only overloads.
			this.value = value;
		}
		
		/// <summary>
		/// Column that has changed.
		/// </summary>
		public WorkflowLastProcesedColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Column's new value.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
	}
}
