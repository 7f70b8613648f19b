using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{	
	///<summary>
	/// Represents a DocumentPropertyTypeRelationshipXDocumentPropertyValue object.
	///</summary>
	[Serializable]
	[System.CLSCompliant(true)]	
	public partial class DocumentPropertyTypeRelationshipXdocumentPropertyValue 
		: DocumentPropertyTypeRelationshipXdocumentPropertyValueBase
	{		
		#region Constructors

		///<summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.
		///</summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValue()
		{
		}

		#endregion
		
		#region BusinessLogic

		#endregion
	}
}
