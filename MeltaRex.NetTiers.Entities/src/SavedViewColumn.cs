#region NetTiers using directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Enumerate the SavedView Columns.
	/// </summary>
	[Serializable]
	public enum SavedViewColumn
	{
		/// <summary>
		/// Id : 
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(short), System.Data.DbType.Int16, true, true, false)]
		Id = 1,
		/// <summary>
		/// UserIdCreator : 
		/// </summary>
		[EnumTextValue("User Id Creator")]
		[ColumnEnum("UserIdCreator", typeof(short), System.Data.DbType.Int16, false, false, true)]
		UserIdCreator = 2,
		/// <summary>
		/// DisplayName : 
		/// </summary>
		[EnumTextValue("Display Name")]
		[ColumnEnum("DisplayName", typeof(string), System.Data.DbType.String, false, false, true, 400)]
		DisplayName = 3,
		/// <summary>
		/// Summary : 
		/// </summary>
		[EnumTextValue("Summary")]
		[ColumnEnum("Summary", typeof(string), System.Data.DbType.String, false, false, true, 2000)]
		Summary = 4,
		/// <summary>
		/// ViewXml : 
		/// </summary>
		[EnumTextValue("View Xml")]
		[ColumnEnum("ViewXml", typeof(string), System.Data.DbType.Xml, false, false, true)]
		ViewXml = 5,
		/// <summary>
		/// ViewSettingsXml : 
		/// </summary>
		[EnumTextValue("View Settings Xml")]
		[ColumnEnum("ViewSettingsXml", typeof(string), System.Data.DbType.Xml, false, false, true)]
		ViewSettingsXml = 6,
		/// <summary>
		/// IsShared : 
		/// </summary>
		[EnumTextValue("Is Shared")]
		[ColumnEnum("IsShared", typeof(bool), System.Data.DbType.Boolean, false, false, false)]
		IsShared = 7,
		/// <summary>
		/// IsMenuButton : Is visible upon hovering over security menu button's
		/// </summary>
		[EnumTextValue("Is Menu Button")]
		[ColumnEnum("IsMenuButton", typeof(bool), System.Data.DbType.Boolean, false, false, false)]
		IsMenuButton = 8,
		/// <summary>
		/// IsDefault : Indicator to toggle automatically apply this view upon search
		/// </summary>
		[EnumTextValue("Is Default")]
		[ColumnEnum("IsDefault", typeof(bool), System.Data.DbType.Boolean, false, false, false)]
		IsDefault = 9,
		/// <summary>
		/// Ordering : 
		/// </summary>
		[EnumTextValue("Ordering")]
		[ColumnEnum("Ordering", typeof(short), System.Data.DbType.Int16, false, false, false)]
		Ordering = 10,
		/// <summary>
		/// CreatedOn : 
		/// </summary>
		[EnumTextValue("Created On")]
		[ColumnEnum("CreatedOn", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		CreatedOn = 11			
	}//End enum		
}
