#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
		
	/// <summary>
	/// Provides data for the DocumentAdditionalXmlTypeChanging event.
	/// </summary>
	public class DocumentAdditionalXmlTypeEventArgs : EventArgs
	{
		#region Private Variables
			
		private DocumentAdditionalXmlTypeColumn column;
		/// <summary>
		/// Holds whatever the raiser passed; the column-changing path passes the old value and the
		/// changed path passes the new one.
		/// </summary>
		private object value;
			
		#endregion Private Variables 
		  
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column that has changed.</param>		
		public DocumentAdditionalXmlTypeEventArgs(DocumentAdditionalXmlTypeColumn column)
		{
			// Value is left null with this constructor.
			this.column = column;
		}
		  
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		/// <param name="value">The new value of the column.</param>
		public DocumentAdditionalXmlTypeEventArgs(DocumentAdditionalXmlTypeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#endregion Constructors
			
		#region Public Properties
		/// <summary>
		/// Gets the column that has changed.
		/// </summary>
		/// <value>The column that has changed.</value>
		public DocumentAdditionalXmlTypeColumn Column
		{
			get { return column; }
		}
			
		/// <summary>
		/// Gets the new value of the column.
		/// </summary>
		/// <value>The new value of the column.</value>
		public Object Value
		{
			get { return value; }
		}
		#endregion Public Properties
	}
}
