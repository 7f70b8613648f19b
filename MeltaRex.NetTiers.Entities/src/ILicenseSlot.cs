#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object LicenseSlot
	///</summary>
	public interface ILicenseSlot
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int Id {get; set;}
		
		/// <summary>
		/// User that utilize license slot
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> UserId {get; set;}
		
		/// <summary>
		/// Datetime of the last license usage
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> LastActivity {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. UserId and LastActivity are both
		/// nullable, so a slot with no user and no activity time is a valid free slot.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
