/*
 * Names the three columns of the DocumentPropertyValueDataTypeFile table as enum members. Each
 * member carries a display text and a ColumnEnum description giving the column name, CLR type and
 * DbType. The explicit values start at 1, so the enum's default value, 0, names no column.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueDataTypeFileColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueDataTypeFile table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueDataTypeFileColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Prop Value Id")]
		[ColumnEnum("PropValueId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PropValueId = 1,
		[EnumTextValue("File")]
		[ColumnEnum("File", typeof(System.Byte[]), System.Data.DbType.Binary, false, false, true)]
		File = 2,
		/// <summary>
		/// Filename is the only member here with a length argument, 400. DbType.String makes it
		/// Unicode text, unlike the AnsiString columns in the other enums.
		/// </summary>
		[EnumTextValue("Filename")]
		[ColumnEnum("Filename", typeof(System.String), System.Data.DbType.String, false, false, true, 400)]
		Filename = 3,
	}
	#endregion DocumentPropertyValueDataTypeFileColumn Enumerations
}
