/*
 * Describes the DocumentPropertyValueIcon table columns. The member names drop the underscores
 * that the ColumnEnum column names keep, so PropertyValueId stands for Property_Value_ID. The two
 * spellings are not interchangeable when matching column text.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueIconColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueIcon table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueIconColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Property Value Id")]
		[ColumnEnum("Property_Value_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PropertyValueId = 1,
		/// <summary>
		/// Icon bytes are mapped to byte[] with DbType.Binary, and no length argument is given.
		/// </summary>
		[EnumTextValue("Property Value Icon Data")]
		[ColumnEnum("Property_Value_Icon_Data", typeof(System.Byte[]), System.Data.DbType.Binary, false, false, true)]
		PropertyValueIconData = 2,
		/// <summary>
		/// AnsiString is non-Unicode text, so characters outside the database code page do not
		/// survive a round trip. No length argument is supplied.
		/// </summary>
		[EnumTextValue("Default Node System Name")]
		[ColumnEnum("Default_Node_System_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		DefaultNodeSystemName = 3,
	}
	#endregion DocumentPropertyValueIconColumn Enumerations
}
