using System;
using System.Data.Common;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a row of the 'Document_Property_Value_Link_Group_X_document_Property_Value' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValue : DocumentPropertyValueLinkGroupXdocumentPropertyValueBase
	{
	}
}
