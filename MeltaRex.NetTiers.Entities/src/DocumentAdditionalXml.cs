using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentAdditionalXml.
	/// </summary>
	[System.Serializable]
	public enum DocumentAdditionalXmlColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentAdditionalXML].[DocumentId], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("DocumentId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentAdditionalXML].[TypeId], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Type Id")]
		[ColumnEnum("TypeId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		TypeId = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentAdditionalXML].[XML], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Xml")]
		[ColumnEnum("XML", typeof(System.String), System.Data.DbType.Xml, false, false, true)]
		Xml = 3
	}//End enum

	/// <summary>
	/// Handler for DocumentAdditionalXml events.
	/// </summary>
	public delegate void DocumentAdditionalXmlEventHandler(object sender, DocumentAdditionalXmlEventArgs e);
}//End namespace
