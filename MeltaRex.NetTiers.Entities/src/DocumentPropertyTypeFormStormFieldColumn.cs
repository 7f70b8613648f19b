using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyTypeFormStormField.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeFormStormFieldColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeFormStormField].[TypeId], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Type Id")]
		[ColumnEnum("TypeId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		TypeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeFormStormField].[FormStormField], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Form Storm Field")]
		[ColumnEnum("FormStormField", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 500)]
		FormStormField = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyTypeFormStormField events.
	/// </summary>
	public delegate void DocumentPropertyTypeFormStormFieldEventHandler(object sender, DocumentPropertyTypeFormStormFieldEventArgs e);
}//End namespace
