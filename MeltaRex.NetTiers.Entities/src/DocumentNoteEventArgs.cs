using System;

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentNoteEventArgs
	/// <summary>
	/// Event Args that carries the DocumentNoteColumn name and the new or changing
	/// property value.
	/// </summary>
	public class DocumentNoteEventArgs : System.EventArgs
	{
		#region Properties
		/// <summary>
		/// Carries the column plus one value: the old value when raised before a change, the new
		/// value after it.
		/// </summary>
		private DocumentNoteColumn column;
		/// <summary>
		/// Null when built with the single-argument constructor.
		/// </summary>
		private object value;
		
		///<summary>
		/// Remembers the column being set.
		///</summary>
		public DocumentNoteColumn Column
		{
			get { return column; }
		}
		
		///<summary>
		/// The value to which the property was changed
		///</summary>
		public object Value
		{
			get { return value; }
		}
		#endregion
	
		#region Constructors
	
		/// <summary>
		/// Creates a new <see cref="DocumentNoteEventArgs"/> instance.
		/// </summary>
		/// <param name="column">The DocumentNoteColumn containing the Property.</param>
		public DocumentNoteEventArgs(DocumentNoteColumn column) : base()
		{
			this.column = column;
		}

		/// <summary>
		/// Creates a new <see cref="DocumentNoteEventArgs"/> instance.
		/// </summary>
		/// <param name="column">The DocumentNoteColumn containing the Property.</param>
		/// <param name="value">The value set to.</param>
		public DocumentNoteEventArgs(DocumentNoteColumn column, object value) : base()
		{
			this.column = column;
			this.value = value;
		}
	#endregion
	}
	#endregion
}
