using System;

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerOptionEnum class

	/// <summary>
	/// Lists the Workflow_TriggerOptionEnum items.
	/// </summary>
	[Serializable]
	public enum WorkflowTriggerOptionEnumList : int
	{
        /// <summary>
        /// Custom Menu Button Text : 
        /// </summary>
        [EnumTextValue("5")]
		Custom_Menu_Button_Text = 1,
        /// <summary>
        /// Date Property Expired Formula : 
        /// </summary>
        [EnumTextValue("10")]
		Date_Property_Expired_Formula = 2,
        /// <summary>
        /// Contains Property Type Filter : 
        /// </summary>
        [EnumTextValue("8")]
		Contains_Property_Type_Filter = 3,
        /// <summary>
        /// Contains Property Value Filter : 
        /// </summary>
        [EnumTextValue("8")]
		Contains_Property_Value_Filter = 4,
        /// <summary>
        /// Recurrence Time : 
        /// </summary>
        [EnumTextValue("11")]
		Recurrence_Time = 5,
        /// <summary>
        /// Changed Property Value Filter : 
        /// </summary>
        [EnumTextValue("12")]
		Changed_Property_Value_Filter = 6,
        /// <summary>
        /// Changed Property Type Filter : 
        /// </summary>
        [EnumTextValue("12")]
		Changed_Property_Type_Filter = 7,
        /// <summary>
        /// Get documents from saved search Id : 
        /// </summary>
        [EnumTextValue("2")]
		Get_documents_from_saved_search_Id = 8,
        /// <summary>
        /// Contains Property Type and Value Filter : 
        /// </summary>
        [EnumTextValue("4")]
		Contains_Property_Type_And_Value_Filter = 9,
        /// <summary>
        /// Outlook Folder Name : 
        /// </summary>
        [EnumTextValue("15")]
		Outlook_Folder_Name = 10,
        /// <summary>
        /// TakeUp Folder Path : 
        /// </summary>
        [EnumTextValue("13")]
		TakeUp_Folder_Path = 11,
        /// <summary>
        /// Filename Filter : 
        /// </summary>
        [EnumTextValue("19")]
		Filename_Filter = 12,
        /// <summary>
        /// Generic Call Key : 
        /// </summary>
        [EnumTextValue("20")]
		Generic_Call_Key = 13,

		// The names that the domain (001) gives these members.
		ChangedPropertyType = Changed_Property_Type_Filter,
		ChangedPropertyValue = Changed_Property_Value_Filter,
		ContainsPropertyType = Contains_Property_Type_Filter
	}//End enum
	#endregion WorkflowTriggerOptionEnumList Enum
}
