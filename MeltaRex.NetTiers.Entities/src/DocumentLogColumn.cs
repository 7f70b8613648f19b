using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentLog.
	/// </summary>
	[System.Serializable]
	public enum DocumentLogColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLog].[Document_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		DocumentId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLog].[Operation_Type], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Operation Type")]
		[ColumnEnum("Operation_Type", typeof(System.String), System.Data.DbType.String, false, false, false, 50)]
		OperationType = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLog].[Log_Date], Not Null = True, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Log Date")]
		[ColumnEnum("Log_Date", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		LogDate = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLog].[Log_User_ID], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Log User Id")]
		[ColumnEnum("Log_User_ID", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		LogUserId = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLog].[Log_User_Display_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Log User Display Name")]
		[ColumnEnum("Log_User_Display_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 500)]
		LogUserDisplayName = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLog].[Log_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Log Id")]
		[ColumnEnum("Log_ID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		LogId = 6
	}//End enum

	/// <summary>
	/// Handler for DocumentLog events.
	/// </summary>
	public delegate void DocumentLogEventHandler(object sender, DocumentLogEventArgs e);
}//End namespace
