/*
 * Enumerates the HtmlDocumentTemplate table columns. Id is Int16, so template ids range from
 * -32768 to 32767.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region HtmlDocumentTemplateColumn Enumerations

	/// <summary>
	/// Enumerate the HtmlDocumentTemplate table columns.
	/// </summary>
	[Serializable]
	public enum HtmlDocumentTemplateColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		Id = 1,
		/// <summary>
		/// Name is AnsiString with a length argument of 255.
		/// </summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 255)]
		Name = 2,
		/// <summary>
		/// The column name is upper-case HTML while the member is Html, so matching against column
		/// text needs the ColumnEnum string.
		/// </summary>
		[EnumTextValue("Html")]
		[ColumnEnum("HTML", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		Html = 3,
	}
	#endregion HtmlDocumentTemplateColumn Enumerations
}
