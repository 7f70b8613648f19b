using System;

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerEnum class

	/// <summary>
	/// Lists the Workflow_TriggerEnum items.
	/// </summary>
	[Serializable]
	public enum WorkflowTriggerEnumList : int
	{
        /// <summary>
        /// After saving a document into PelsaRio : 
        /// </summary>
        [EnumTextValue("False")]
		After_saving_a_document_into_PelsaRio = 1,
        /// <summary>
        /// Run workflow now : 
        /// </summary>
        [EnumTextValue("False")]
		Run_workflow_now = 2,
        /// <summary>
        /// Menu Button : 
        /// </summary>
        [EnumTextValue("False")]
		Menu_Button = 5,
        /// <summary>
        /// After index changed : 
        /// </summary>
        [EnumTextValue("False")]
		After_index_changed = 8,
        /// <summary>
        /// After loading a document to add file screen : 
        /// </summary>
        [EnumTextValue("False")]
		After_loading_a_document_to_add_file_screen = 9,
        /// <summary>
        /// Document Date Property Has Expired : 
        /// </summary>
        [EnumTextValue("False")]
		Document_Date_Property_Has_Expired = 10,
        /// <summary>
        /// On Recurrence Time : 
        /// </summary>
        [EnumTextValue("False")]
		On_Recurrence_Time = 11,
        /// <summary>
        /// After indexes saved : 
        /// </summary>
        [EnumTextValue("False")]
		After_indexes_saved = 12,
        /// <summary>
        /// After auto takeup document into PelsaRio : 
        /// </summary>
        [EnumTextValue("False")]
		After_auto_takeup_document_into_PelsaRio = 13,
        /// <summary>
        /// On Email Recieved : 
        /// </summary>
        [EnumTextValue("False")]
		On_Email_Recieved = 14,
        /// <summary>
        /// Process all Emails in Outlook Folder on Scheduler : 
        /// </summary>
        [EnumTextValue("False")]
		Process_all_Emails_in_Outlook_Folder_on_Scheduler = 15,
        /// <summary>
        /// After saving a document into PelsaRio via API/Cloud : 
        /// </summary>
        [EnumTextValue("False")]
		After_saving_a_document_into_PelsaRio_via_API_Cloud = 16,
        /// <summary>
        /// After indexes saved via API/Cloud : 
        /// </summary>
        [EnumTextValue("False")]
		After_indexes_saved_via_API_Cloud = 17,
        /// <summary>
        /// On styling property lookup lists : 
        /// </summary>
        [EnumTextValue("False")]
		On_styling_property_lookup_lists = 18,
        /// <summary>
        /// After saving an eForm into PelsaRio via API/Cloud : 
        /// </summary>
        [EnumTextValue("False")]
		After_saving_an_eForm_into_PelsaRio_via_API_Cloud = 19,
        /// <summary>
        /// Generic Call via API/Cloud : 
        /// </summary>
        [EnumTextValue("False")]
		Generic_Call_via_API_Cloud = 20,
        /// <summary>
        /// Workflow_EndPoint : 
        /// </summary>
        [EnumTextValue("False")]
		Workflow_EndPoint = 21,
        /// <summary>
        /// Process all Emails in Outlook Folder on Automatic Timer : 
        /// </summary>
        [EnumTextValue("False")]
		Process_all_Emails_in_Outlook_Folder_on_Automatic_Timer = 22,

		// The names that the domain (001) gives these members.
		AfterAutoTakeupDocumentIntoPelsaRio = After_auto_takeup_document_into_PelsaRio,
		AfterIndexesSaved = After_indexes_saved,
		AfterLoadingADocumentToAddFileScreen = After_loading_a_document_to_add_file_screen,
		AfterSavingDocumentIntoPelsaRio = After_saving_a_document_into_PelsaRio,
		MenuButton = Menu_Button,
		OnTaskRunTrigger = Run_workflow_now,
		WorkflowEndPoint = Workflow_EndPoint
	}//End enum
	#endregion WorkflowTriggerEnumList Enum
}
