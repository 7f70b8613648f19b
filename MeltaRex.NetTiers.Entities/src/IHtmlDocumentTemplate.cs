#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object HtmlDocumentTemplate
	///</summary>
	public interface IHtmlDocumentTemplate
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Id {get; set;}
		
		/// <summary>
		/// Friendly name of this template.
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// Html layout,
		/// in addition to other than this, we re using [..%0..] substitution
		/// to place Document Content inside template upon html export
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Html {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The Html field is a layout into which
		/// document content is placed through a substitution marker on html export, so editing that
		/// marker changes where the content lands.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
