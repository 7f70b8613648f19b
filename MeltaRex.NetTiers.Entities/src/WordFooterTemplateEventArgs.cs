using System;

namespace MeltaRex.NetTiers.Entities
{
	#region WordFooterTemplateEventArgs class
	/// <summary>
	/// Provides data for the column changing and column changed event.
	/// </summary>
	public class WordFooterTemplateEventArgs : System.EventArgs
	{
		private WordFooterTemplateColumn column;
		/// <summary>
		/// Holds the value from the caller; the property setters pass the old value to
		/// ColumnChanging and the new value to ColumnChanged.
		/// </summary>
		private object value;

		/// <summary>
		/// Creates the event data for the given column.
		/// </summary>
		/// <param name="column"></param>
		public WordFooterTemplateEventArgs(WordFooterTemplateColumn column)
		{
			// Value stays null for this constructor.
			this.column = column;
		}
		/// <summary>
		/// Creates the event data for the given column and value.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public WordFooterTemplateEventArgs(WordFooterTemplateColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		/// <summary>
		/// The column concerned.
		/// </summary>
		public WordFooterTemplateColumn Column
		{
			get {return column;}
		}
		/// <summary>
		/// The value of the column.
		/// </summary>
		public object Value
		{
			get {return value;}
		}
	}
	#endregion
}
