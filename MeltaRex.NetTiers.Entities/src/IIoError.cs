#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object IoError
	///</summary>
	public interface IIoError
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int ErrorId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		DateTime ErrorTime {get; set;}
		
		/// <summary>
		/// Holds details about exception, if any
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string ErrorDetails {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. ErrorTime is not nullable, so every
		/// stored error carries a time, while ErrorDetails may be empty when there was no
		/// exception.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
