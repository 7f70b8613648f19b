using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyValue.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyValueColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValue].[Property_Value_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Property Value Id")]
		[ColumnEnum("Property_Value_ID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PropertyValueId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValue].[Property_Value_Display_Name], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Value Display Name")]
		[ColumnEnum("Property_Value_Display_Name", typeof(System.String), System.Data.DbType.String, false, false, true, 400)]
		PropertyValueDisplayName = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValue].[Property_Type_ID], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Property Type Id")]
		[ColumnEnum("Property_Type_ID", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		PropertyTypeId = 3
	}//End enum
}//End namespace
