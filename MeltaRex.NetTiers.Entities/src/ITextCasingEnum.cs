#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object TextCasingEnum
	///</summary>
	public interface ITextCasingEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte Id {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte OriginalId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. OriginalId keeps the key the row had
		/// before an edit. DocumentPropertyTypeCollection holds the property types that use this
		/// casing, so changing Id affects those rows.
		/// </summary>
		object Clone();
		
		/// <summary>
		/// Gets the TList&lt; DocumentPropertyType &gt; collection of properties related to this type.
		/// </summary>
		TList<DocumentPropertyType> DocumentPropertyTypeCollection {get; set;}

 		#endregion
	}
}
