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
	#region WordFooterTemplateColumn
	
	/// <summary>
	/// Enumerate the WordFooterTemplate table's columns.
	/// </summary>
	[Serializable]
	public enum WordFooterTemplateColumn: int
	{	
		///<summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		Id = 1,
		
		///<summary>
		/// Name : 
		///</summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 255)]
		Name = 2,
		
		///<summary>
		/// HtmlDocumentTemplateId : 
		///</summary>
		[EnumTextValue("Html Document Template Id")]
		[ColumnEnum("HtmlDocumentTemplateId", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		HtmlDocumentTemplateId = 3
	}//End enum
	#endregion WordFooterTemplateColumn
}
