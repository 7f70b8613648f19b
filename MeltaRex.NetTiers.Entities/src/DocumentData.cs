#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{	
	///<summary>
	/// An object representation of the 'Document_Data' table. [No description found the database]
	///</summary>
	[Serializable, DataObject, DebuggerDisplay("Id = {Id}")]
	public partial class DocumentData : DocumentDataBase
	{
		#region Constructors

		///<summary>
		/// Creates a new <see cref="DocumentData"/> instance.
		///</summary>
		public DocumentData():base(){}

		///<summary>
		/// Creates a new <see cref="DocumentData"/> instance.
		///</summary>
		public DocumentData(System.Int64 _documentId, System.Byte[] _documentData, System.String _documentType):base(_documentId, _documentData, _documentType){}
		#endregion Constructors
		
		#region Helper methods

		/// <summary>
		/// Creates a string showing the property values and their respective lengths.
		/// Used in the ToString() method.
		/// </summary>
		protected string PropertyListing
		{
			get { 
			// The type length falls back to 0 when DocumentType is null, so this listing does not
			// throw for a missing type.
			return string.Format(CultureInfo.InvariantCulture, @"
	DocumentId: {0}
	Document data: {1}
	Document type: {2} ({3} characters)
	Timestamp: {4}
	Document data GUID: {5}
",
				this.DocumentId,
				this.DocumentData,
				this.DocumentType, this.DocumentType != null ? this.DocumentType.Length : 0,
				this.Timestamp,
				this.DocumentDataGuid
			);
			}
		}
		
		#endregion
	} // End Class
} // End namespace
