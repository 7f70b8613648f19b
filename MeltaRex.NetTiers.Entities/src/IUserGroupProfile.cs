#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserGroupProfile
	///</summary>
	public interface IUserGroupProfile
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short GroupId {get; set;}
		
		/// <summary>
		/// Used to map new Id on edit to child tables
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalGroupId {get; set;}
		
		/// <summary>
		/// Xml string containing rule definition on how dynamically populate available doc prop values,
		/// based on user who is view/edit/etc. document properties.
		/// Eg.:
		/// &lt;Root&gt;
		///  &lt;DocumentProvider access="Include"&gt;
		///  &lt;DocumentAccess access="Exclude"&gt;
		/// &lt;/Root&gt;
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string GroupProfileXmlText {get; set;}
		
		/// <summary>
		/// User interface config file.
		/// <remarks>Data Type: VARBINARY.</remarks>
		/// </summary>
		byte[] GroupUiConfigFile {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. GroupProfileXmlText holds Include and
		/// Exclude rules for each provider and access kind. GroupUiConfigFile is raw bytes and may
		/// be null. OriginalGroupId keeps the key from before an edit so that child rows can be
		/// mapped to the new one.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
