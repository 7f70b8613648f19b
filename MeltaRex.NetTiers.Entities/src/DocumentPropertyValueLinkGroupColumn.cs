/*
 * Enumerates the DocumentPropertyValueLinkGroup table columns. Id sets the second ColumnEnum
 * boolean, as do the Id members of ExternalDataSourceColumn, ExternalDataSourceTypeEnumColumn and
 * HtmlDocumentTemplateColumn.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueLinkGroupColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueLinkGroup table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueLinkGroupColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// Name is non-Unicode text with a length argument of 500.
		/// </summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
		Name = 2,
	}
	#endregion DocumentPropertyValueLinkGroupColumn Enumerations
}
