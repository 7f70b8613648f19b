using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyTypeDetailRecord.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeDetailRecordColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeDetailRecord].[Parent_Property_Value_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Parent Property Value Id")]
		[ColumnEnum("Parent_Property_Value_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		ParentPropertyValueId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeDetailRecord].[Property_Value_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Property Value Id")]
		[ColumnEnum("Property_Value_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PropertyValueId = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyTypeDetailRecord events.
	/// </summary>
	public delegate void DocumentPropertyTypeDetailRecordEventHandler(object sender, DocumentPropertyTypeDetailRecordEventArgs e);
}//End namespace
