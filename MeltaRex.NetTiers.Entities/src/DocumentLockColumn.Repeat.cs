using System;


namespace MeltaRex.NetTiers.Entities
{
	#region DocumentLockColumn Enum

	///<summary>
	/// Enumerate the DocumentLock Columns.
	/// This enumeration will aid you to reduce or 
	/// limit the column within a dynamic sql statement.
	///</summary>
	///<remarks>
	/// Check the OrderBy to see an example on how to use this enumerator.
	///</remarks>
	public enum DocumentLockColumn: int
	{
		/// <summary>
		/// 
		/// </summary>
		[EnumTextValue("Document_ID")]
		DocumentId,
		/// <summary>
		/// 
		/// </summary>
		[EnumTextValue("Lock_Type")]
		LockType,
		/// <summary>
		/// 
		/// </summary>
		[EnumTextValue("Locking_User_ID")]
		LockingUserId,
		/// <summary>
		/// 
		/// </summary>
		[EnumTextValue("Time_Start")]
		TimeStart,
		/// <summary>
		/// 
		/// </summary>
		[EnumTextValue("Time_Out_Second")]
		TimeOutSecond,
		/// <summary>
		/// 
		/// </summary>
		[EnumTextValue("Time_Last_Activity")]
		TimeLastActivity
	}//End enum

	#endregion DocumentLockColumn Enum
}
