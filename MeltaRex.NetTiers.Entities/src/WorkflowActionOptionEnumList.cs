using System;

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionOptionEnum class

	/// <summary>
	/// Lists the Workflow_ActionOptionEnum items.
	/// </summary>
	[Serializable]
	public enum WorkflowActionOptionEnumList : int
	{
        /// <summary>
        /// Windows file matches this pattern : 
        /// </summary>
		Windows_file_matches_this_pattern = 1,
        /// <summary>
        /// If windows file does not exist notify user : 
        /// </summary>
		If_windows_file_does_not_exist_notify_user = 2,
        /// <summary>
        /// If multiple windows files match the pattern notify user : 
        /// </summary>
		If_multiple_windows_files_match_the_pattern_notify_user = 3,
        /// <summary>
        /// Search that finds PelsaRio document to replace : 
        /// </summary>
		Search_that_finds_PelsaRio_document_to_replace = 4,
        /// <summary>
        /// External Datasource Name : 
        /// </summary>
		External_Datasource_Name = 5,
        /// <summary>
        /// Mapping list : 
        /// </summary>
		Mapping_list = 7,
        /// <summary>
        /// Xml read delay : 
        /// </summary>
		Xml_read_delay = 8,
        /// <summary>
        /// Property rule : 
        /// </summary>
		Property_rule = 9,
        /// <summary>
        /// E-Mail Message : 
        /// </summary>
		E_Mail_Message = 10,
        /// <summary>
        /// Copy Rule : 
        /// </summary>
		Copy_Rule = 11,
        /// <summary>
        /// If Rule : 
        /// </summary>
		If_Rule = 12,
        /// <summary>
        /// Text Block : 
        /// </summary>
		Text_Block = 13,
        /// <summary>
        /// Set Rule : 
        /// </summary>
		Set_Rule = 14,
        /// <summary>
        /// Property Type For Custom Id : 
        /// </summary>
		Property_Type_For_Custom_Id = 15,
        /// <summary>
        /// Property Type Which Groups Ids By Value : 
        /// </summary>
		Property_Type_Which_Groups_Ids_By_Value = 16,
        /// <summary>
        /// Prefix From Property Type : 
        /// </summary>
		Prefix_From_Property_Type = 17,
        /// <summary>
        /// Prefix Separator : 
        /// </summary>
		Prefix_Separator = 18,
        /// <summary>
        /// Saved Search : 
        /// </summary>
		Saved_Search = 19,
        /// <summary>
        /// Add All Properties Which Contain Property Detail Rule : 
        /// </summary>
		Add_All_Properties_Which_Contain_Property_Detail_Rule = 20,
        /// <summary>
        /// Built In Building Blocks dotx path : 
        /// </summary>
		Built_In_Building_Blocks_dotx_path = 21,
        /// <summary>
        /// Built In watermark name : 
        /// </summary>
		Built_In_watermark_name = 22,
        /// <summary>
        /// Replace existing properties : 
        /// </summary>
		Replace_existing_properties = 23,
        /// <summary>
        /// Only fill empty properties : 
        /// </summary>
		Only_fill_empty_properties = 24,
        /// <summary>
        /// Outlook Folder Name : 
        /// </summary>
		Outlook_Folder_Name = 25,
        /// <summary>
        /// Operation Type Copy or Move : 
        /// </summary>
		Operation_Type_Copy_or_Move = 26,
        /// <summary>
        /// Document Id : 
        /// </summary>
		Document_Id = 27,
        /// <summary>
        /// Sub property equals value : 
        /// </summary>
		Sub_property_equals_value = 28,
        /// <summary>
        /// Select colour : 
        /// </summary>
		Select_colour = 29,
        /// <summary>
        /// Select sub property type : 
        /// </summary>
		Select_sub_property_type = 30,
        /// <summary>
        /// eForm Master Doc Id : 
        /// </summary>
		eForm_Master_Doc_Id = 31,

		// The names that the domain (001) gives these members.
		ExternalDataSourceName = External_Datasource_Name
	}//End enum
	#endregion WorkflowActionOptionEnumList Enum
}
