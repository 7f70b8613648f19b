using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Entities
{
	#region DocumentPropertyTypeRelationshipEventArgs Class
	/// <summary>
	/// Provides data for the IColumnChanging and IColumnChanged events.
	/// </summary>
	public class DocumentPropertyTypeRelationshipEventArgs : System.EventArgs
	{
		/// <summary>
		/// Instantiates a new instance of the <see cref="DocumentPropertyTypeRelationshipEventArgs"/> class.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration values.</param>
		public DocumentPropertyTypeRelationshipEventArgs(DocumentPropertyTypeRelationshipColumn column)
		{
			// Value stays null with this constructor.
			this.column = column;
		}
		
		/// <summary>
		/// Instantiates a new instance of the <see cref="DocumentPropertyTypeRelationshipEventArgs"/> class.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration values.</param>
		/// <param name="value">New value.</param>
		public DocumentPropertyTypeRelationshipEventArgs(DocumentPropertyTypeRelationshipColumn column, object value)
		{
			this.column = column;
			// The entity passes the old column value here on ColumnChanging and null on
			// ColumnChanged.
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration value.
		/// </summary>
		/// <value>One of the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration values.</value>
		public DocumentPropertyTypeRelationshipColumn Column { get { return column; } }
		/// <summary>
		/// Gets the value for the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration value.
		/// </summary>
		/// <value>The value that the column has been changed from or to.</value>
		/// <remarks>
		///		<list type="table">
		///		<listheader>
		///				<term>Ignore Me</term>
		///				<description>The value parameter is applicable to only <see cref="DocumentPropertyTypeRelationshipBase.OnColumnChanging(DocumentPropertyTypeRelationshipColumn, System.Object);"/>.
		///				For the column changed event, this will be null.</description>
		///		</listheader>
		///		</list>
		///</remarks>
		public object Value { get { return value; } }

		private DocumentPropertyTypeRelationshipColumn column;
		private object value;
	}
	#endregion
}
