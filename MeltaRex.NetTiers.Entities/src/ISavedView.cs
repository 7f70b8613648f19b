#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object SavedView
	///</summary>
	public interface ISavedView
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Id {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> UserIdCreator {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string DisplayName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Summary {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: XML.</remarks>
		/// </summary>
		string ViewXml {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: XML.</remarks>
		/// </summary>
		string ViewSettingsXml {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsShared {get; set;}
		
		/// <summary>
		/// Is visible upon hovering over security menu button's
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsMenuButton {get; set;}
		
		/// <summary>
		/// Indicator to toggle automatically apply this view upon search
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsDefault {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Ordering {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> CreatedOn {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. ViewXml and ViewSettingsXml are XML
		/// columns, so their text must be well formed XML. IsDefault marks the view that is applied
		/// automatically on search, and Ordering is required and has no null value.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
