using MeltaRex.NetTiers.Entities;
using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class DocumentGroupNodeEventArgs : System.EventArgs
	{
		/// <summary>
		/// The column is always set, while the value stays null when the single-argument
		/// constructor is used.
		/// </summary>
		private DocumentGroupNodeColumn column;
		private object value;

		public DocumentGroupNodeEventArgs(DocumentGroupNodeColumn column)
		{
			this.column = column;
		}
		/// <summary>
		/// The generated property setters pass the old value here, read before the field is
		/// assigned, so handlers see what is being replaced.
		/// </summary>
		public DocumentGroupNodeEventArgs(DocumentGroupNodeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		///		The column that is being modified.
		///		<seealso cref="DocumentGroupNode.DocumentGroupNodeColumn"/>
		/// </summary>
		/// <remarks>
		///		See the DocumentGroupNode.DocumentGroupNodeColumn enumeration for a list
		///		of columns that are being checked.
		///	</remarks>
		public DocumentGroupNodeColumn Column 
		{
			get
			{
				return column;
			}
		}

		/// <summary>
		///		The value that is being set for the column.
		///		<seealso cref="DocumentGroupNode.DocumentGroupNodeColumn"/>
		/// </summary>
		/// <remarks>
		///		See the DocumentGroupNode.DocumentGroupNodeColumn enumeration for a list
		///		of columns that are being checked.
		///</remarks>
		public object Value	
		{
			get
			{
				return this.value;
			}
		}

	}
}
