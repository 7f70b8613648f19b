using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyValueDataType.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyValueDataTypeColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValueDataType].[Property_Value_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Property Value Id")]
		[ColumnEnum("Property_Value_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PropertyValueId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValueDataType].[Property_Value_Bit], Not Null = False, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Property Value Bit")]
		[ColumnEnum("Property_Value_Bit", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		PropertyValueBit = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValueDataType].[Property_Value_Int], Not Null = False, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Property Value Int")]
		[ColumnEnum("Property_Value_Int", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		PropertyValueInt = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValueDataType].[Property_Value_BigInt], Not Null = False, Data Type = System.Int64
		/// </summary>
		[EnumTextValue("Property Value Big Int")]
		[ColumnEnum("Property_Value_BigInt", typeof(System.Int64), System.Data.DbType.Int64, false, false, true)]
		PropertyValueBigInt = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValueDataType].[Property_Value_Double], Not Null = False, Data Type = System.Double
		/// </summary>
		[EnumTextValue("Property Value Double")]
		[ColumnEnum("Property_Value_Double", typeof(System.Double), System.Data.DbType.Double, false, false, true)]
		PropertyValueDouble = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValueDataType].[Property_Value_Decimal], Not Null = False, Data Type = System.Decimal
		/// </summary>
		[EnumTextValue("Property Value Decimal")]
		[ColumnEnum("Property_Value_Decimal", typeof(System.Decimal), System.Data.DbType.Decimal, false, false, true)]
		PropertyValueDecimal = 6,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyValues DocumentPropertyValueDataType].[Property_Value_DateTime], Not Null = False, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Property Value Date Time")]
		[ColumnEnum("Property_Value_DateTime", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		PropertyValueDateTime = 7
	}//End enum
}//End namespace
