using System;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a record in the 'Document_Property_Type_Relationship_X_Document_Property_Value' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipXdocumentPropertyValue : DocumentPropertyTypeRelationshipXdocumentPropertyValueBase
	{
		/// <summary>
		/// Creates new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.
		/// </summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValue() : base() {}
	} //End Class
} //End namespace
