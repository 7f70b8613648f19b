using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentAdditionalXmlType.
	/// </summary>
	[System.Serializable]
	public enum DocumentAdditionalXmlTypeColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentAdditionalXMLType].[TypeId], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Type Id")]
		[ColumnEnum("TypeId", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		TypeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentAdditionalXMLType].[Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 100)]
		Name = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentAdditionalXmlType events.
	/// </summary>
	public delegate void DocumentAdditionalXmlTypeEventHandler(object sender, DocumentAdditionalXmlTypeEventArgs e);
}//End namespace
