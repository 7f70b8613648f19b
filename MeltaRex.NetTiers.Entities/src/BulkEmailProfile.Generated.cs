#region Using Directives
using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is used to provide event data to the BulkEmailProfile entity.
	/// </summary>
	public class BulkEmailProfileEventArgs : System.EventArgs
	{
		// column
		private BulkEmailProfileColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used, so handlers must allow a
		/// missing value.
		/// </summary>
		private object value;
		
		/// <summary>
		/// The constructor.
		/// </summary>
		public BulkEmailProfileEventArgs(BulkEmailProfileColumn column) : base()
		{
			this.column = column;
		}
		
		/// <summary>
		/// The constructor.
		/// </summary>
		public BulkEmailProfileEventArgs(BulkEmailProfileColumn column, object value) : base()
		{
			this.column = column;
			// Property setters pass the column's value as it stands before the change to
			// ColumnChanging and as it stands after the change to ColumnChanged.
			this.value = value;
		}
		
		/// <summary>
		/// Gets associated column.
		/// </summary>
		public BulkEmailProfileColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the associated value.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
	}
}
