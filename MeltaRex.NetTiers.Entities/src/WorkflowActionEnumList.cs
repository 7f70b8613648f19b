using System;

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionEnumList

	/// <summary>
	/// Enumeration of items of the 'WorkflowActionEnum' table, where the stored column is the primary key column of type <c>Int16</c>
	/// </summary>
	[Serializable]
	public enum WorkflowActionEnumList
	{
        
		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Add_footer_to_excel_document = 23,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Add_footer_to_word_document = 15,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Add_header_to_word_document = 16,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Add_watermark_to_excel_document = 24,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Add_watermark_to_word_document = 22,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		Evtetro_replace_io9_files_with_io7 = 6,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		Evtetro_replace_max_files_with_pdf = 7,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		VALMENEX_Add_Tutorial_Tasks_To_Unit = 33,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		VALMENEX_Create_New_Unit = 35,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		VALMENEX_Estimated_Date_Setter = 37,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		VALMENEX_Show_New_Unit = 34,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		VALMENEX_Unit_Ready_E_Mail_Alert = 36,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		EConnect_export_to_CSV = 29,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		E_Mail_Alert = 12,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		E_Mail_Saved_Search_Results = 18,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Assign_colour_to_parent_property_if_sub_property_equals_value = 31,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Create_eForm = 32,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Custom_Document_Id_For_Property_Type = 17,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		File_Email = 26,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Drariro_Add_Group_Code_To_Document_If_Meets_Criteria = 21,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Drariro_Sub_Document_Type_Move = 25,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		Dorvavia_Health_Add_New_Patient = 4,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		Dorvavia_Health_Import_Master_Spreadsheet_And_Patient_Files = 2,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		Dorvavia_Health_Update_Client_File_After_Adding_Document = 1,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		Dorvavia_Health_Update_Custom_Document_Id = 3,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		Dorvavia_Health_Update_Patient = 5,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Import_indexes_from_xml = 9,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		ZenroMex_Exception_Auto_Cleanup = 14,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		ZenroMex_Exception_Report = 11,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Open_document = 30,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Renbedor_Import_Properties_For_IO7 = 19,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Phoenix_Resolve_Package_Number = 38,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Phoenix_Return_Doc_Hyperlinks = 41,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Populate_indexes_from_external_datasource = 8,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Popup_Alert = 13,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Move_Email_To_Outlook_Folder = 27,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Replace_Documents_By_FileName_As_DocId = 28,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Return_MeltaRex_Cloud_Doc_Hyperlinks_From_Search_Conditions = 39,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		Update_property_values_on_document = 10,

		/// <summary>
		///  1
		/// </summary>
		[EnumTextValue("1")]
		LanraDor_UMRN_Checksum_Validation = 20,

		/// <summary>
		///  3
		/// </summary>
		[EnumTextValue("3")]
		TORVAVIA_Export_to_Attache_CSV = 40,

		// The names that the domain (001) gives these members.
		MeltaRexCloudReturnDocHyperlinkPhoenix = Phoenix_Return_Doc_Hyperlinks,
		ReturnMeltaRexCloudDocHyperlinksFromSearchConditions = Return_MeltaRex_Cloud_Doc_Hyperlinks_From_Search_Conditions
	}
	#endregion WorkflowActionEnumList
}
