#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object SystemInformation
	///</summary>
	public interface ISystemInformation
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string InformationKey {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string OriginalInformationKey {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string InformationValue {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The key is a string, and
		/// OriginalInformationKey keeps its value from before an edit so that the right row can
		/// still be found.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
