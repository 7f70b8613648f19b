#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object Search
	///</summary>
	public interface ISearch
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short SearchId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> UserIdCreator {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string SearchDisplayName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string SearchSummary {get; set;}
		
		/// <summary>
		/// Search parameters
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string SearchDataXmlText {get; set;}
		
		/// <summary>
		/// Search setting for number of columns and order of them
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string SearchColumnsXmlText {get; set;}
		
		/// <summary>
		/// Search order column
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short SearchSortColumnId {get; set;}
		
		/// <summary>
		/// Search order column sort order
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte SearchSortOrder {get; set;}
		
		/// <summary>
		/// Indicator will search show up in shared domain
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsShared {get; set;}
		
		/// <summary>
		/// Is visible upon hovering over search menu button's
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsMenuButton {get; set;}
		
		/// <summary>
		/// Indicator to toggle automatically apply search upon page load (apps initial search invoke)
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsFavourite {get; set;}
		
		/// <summary>
		/// Order in which "favourite searches" are executed upon apps initial launch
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
		/// Returns an object copy that callers must cast. SearchSortOrder is a TINYINT, so it holds
		/// values from 0 to 255. Favourite searches run on first launch in the order given by
		/// Ordering. NotificationCollection holds the notifications whose SavedSearchId points at
		/// this SearchId, so changing SearchId breaks that link.
		/// </summary>
		object Clone();
		
		/// <summary>
		/// Gets the TList&lt; Notification &gt; collection of properties related to this type.
		/// </summary>
		TList<Notification> NotificationCollection {get; set;}

 		#endregion
	}
}
