#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WordFooterTemplate
	///</summary>
	public interface IWordFooterTemplate
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Id {get; set;}
		
		/// <summary>
		/// Friendly name of this template
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// If interested in exporting/creating HTML doc-s, create one, ..
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		Nullable<int> HtmlDocumentTemplateId {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. HtmlDocumentTemplateId is an INT even
		/// though the template's own Id is a SMALLINT, and a null value means no HTML template is
		/// used.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
