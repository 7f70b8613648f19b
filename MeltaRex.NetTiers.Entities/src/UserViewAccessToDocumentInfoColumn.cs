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
	#region UserViewAccessToDocumentInfoColumn
	
	/// <summary>
	/// Enumerate the UserViewAccessToDocumentInfo table's columns.
	/// </summary>
	[Serializable]
	public enum UserViewAccessToDocumentInfoColumn: int
	{	
		///<summary>
		/// DocumentId : 
		///</summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentId = 1,
		
		///<summary>
		/// UserId : 
		///</summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("User_ID", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		UserId = 2
	}//End enum
	#endregion UserViewAccessToDocumentInfoColumn
}
