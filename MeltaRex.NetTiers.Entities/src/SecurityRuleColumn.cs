#region Using Directives

using System;
using System.ComponentModel;// For: Description Attribute
using System.Data.SqlTypes;// For: MinValue and MaxValue for SqlTypes
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;	// For: EnumDataType
using System.Resources;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region SecurityRuleColumn
	
	/// <summary>
	/// Enumerate the SecurityRule table's columns.
	/// </summary>
	[Serializable]
	public enum SecurityRuleColumn: int
	{	
		///<summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("ID", typeof(System.Int64), System.Data.DbType.Int64, true, true, false)]
		Id = 1,
		
		///<summary>
		/// BitAccessMask : 
		///</summary>
		[EnumTextValue("Bit Access Mask")]
		[ColumnEnum("Bit_Access_Mask", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		BitAccessMask = 2,
		
		///<summary>
		/// EntityType : 
		///</summary>
		[EnumTextValue("Entity Type")]
		[ColumnEnum("Entity_Type", typeof(System.Byte), System.Data.DbType.Byte, false, false, false)]
		EntityType = 3,
		
		///<summary>
		/// HasAccess : 
		///</summary>
		[EnumTextValue("Has Access")]
		[ColumnEnum("Has_Access", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		HasAccess = 4,
		
		///<summary>
		/// PriorityOrder : 
		///</summary>
		[EnumTextValue("Priority Order")]
		[ColumnEnum("Priority_Order", typeof(System.Byte), System.Data.DbType.Byte, false, false, true)]
		PriorityOrder = 5,
		
		///<summary>
		/// ObjectType : 
		///</summary>
		[EnumTextValue("Object Type")]
		[ColumnEnum("Object_Type", typeof(System.Byte), System.Data.DbType.Byte, false, false, true)]
		ObjectType = 6,
		
		///<summary>
		/// Active : 
		///</summary>
		[EnumTextValue("Active")]
		[ColumnEnum("Active", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		Active = 7
	}//End enum
	#endregion SecurityRuleColumn
}
