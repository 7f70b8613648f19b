/*
 * Enumerates the ExternalDataSourceTypeEnum table columns, whose static rows appear as
 * ExternalDataSourceTypeEnumList values 1 and 2. That list is marked Flags, so combining both
 * gives 3, which matches no row.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region ExternalDataSourceTypeEnumColumn Enumerations

	/// <summary>
	/// Enumerate the ExternalDataSourceTypeEnum table columns.
	/// </summary>
	[Serializable]
	public enum ExternalDataSourceTypeEnumColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		Id = 1,
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 500)]
		Name = 2,
	}
	#endregion ExternalDataSourceTypeEnumColumn Enumerations
}
