using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentLock.
	/// </summary>
	[System.Serializable]
	public enum DocumentLockColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLock].[Document_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLock].[Lock_Type], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Lock Type")]
		[ColumnEnum("Lock_Type", typeof(System.String), System.Data.DbType.String, false, false, false, 50)]
		LockType = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLock].[Locking_User_ID], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Locking User Id")]
		[ColumnEnum("Locking_User_ID", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		LockingUserId = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLock].[Time_Start], Not Null = True, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Time Start")]
		[ColumnEnum("Time_Start", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		TimeStart = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLock].[Time_Out_Second], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Time Out Second")]
		[ColumnEnum("Time_Out_Second", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		TimeOutSecond = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentLock].[Time_Last_Activity], Not Null = True, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Time Last Activity")]
		[ColumnEnum("Time_Last_Activity", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		TimeLastActivity = 6
	}//End enum

	/// <summary>
	/// Handler for DocumentLock events.
	/// </summary>
	public delegate void DocumentLockEventHandler(object sender, DocumentLockEventArgs e);
}//End namespace
