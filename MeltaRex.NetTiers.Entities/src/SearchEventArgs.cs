namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Encapsulates the arguments involved in the event triggered when searching the Entity.
	/// </summary>
	public class SearchEventArgs : System.EventArgs 
	{
		#region Constructors

		/// <summary>
		/// Column is fixed at construction; neither field has a setter, so handlers only read them.
		/// </summary>
		private SearchColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public SearchEventArgs(SearchColumn column) 
		{
			// Value stays null here, so handlers must allow a search with no value.
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public SearchEventArgs(SearchColumn column, object value) 
		{
			this.column = column;
			this.value = value;
		}

		#endregion
		
		/// <summary>
		/// The column performed on.
		/// </summary>
		public SearchColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// The value being searched.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
}
