#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object LicenseXuser
	///</summary>
	public interface ILicenseXuser
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int Id {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short UserId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: UNIQUEIDENTIFIER.</remarks>
		/// </summary>
		Nullable<Guid> SessionId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> LastActivity {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. UserId is required here, while SessionId
		/// and LastActivity may be null until the user has a session or some activity.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
