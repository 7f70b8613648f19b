#region NetTiers using directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Enumerate the IoError Columns.
	/// </summary>
	[Serializable]
	public enum IoErrorColumn
	{
		/// <summary>
		/// ErrorTime : 
		/// </summary>
		[EnumTextValue("Error Time")]
		[ColumnEnum("Error_Time", typeof(DateTime), System.Data.DbType.DateTime, false, false, false)]
		ErrorTime = 1,
		/// <summary>
		/// ErrorDetails : Holds details about exception, if any
		/// </summary>
		[EnumTextValue("Error Details")]
		[ColumnEnum("Error_Details", typeof(string), System.Data.DbType.String, false, false, false, 2000)]
		ErrorDetails = 2,
		/// <summary>
		/// ErrorId : 
		/// </summary>
		[EnumTextValue("Error Id")]
		[ColumnEnum("Error_ID", typeof(int), System.Data.DbType.Int32, true, true, false)]
		ErrorId = 3			
	}//End enum		
}
