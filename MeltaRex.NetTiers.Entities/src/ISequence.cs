#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object Sequence
	///</summary>
	public interface ISequence
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int Id {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int OriginalId {get; set;}
		
		/// <summary>
		/// This is sequence pattern to use on UI level to visualize Key..
		/// flat should be handled by view/splist/utility function.
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Sequence {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. OriginalId keeps the key the row had
		/// before an edit. The Sequence field is only a display pattern, and flattening it is left
		/// to other code.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
