/*
 * Holds a user's profile settings as plain auto-properties, marked Serializable so the whole set
 * can be stored and restored as one object. LoadComplexDefaults fills the few settings that need
 * database lookups: it reads the user-defined property types visible to the session's profile, the
 * current user's record and that user's index queue node. Column orderings receive defaults only
 * when they are blank, while the take-up node and the add-to-location button are recomputed on
 * every call. Properties without defaults start at their language defaults: null for strings and
 * lists, zero for numbers and false for flags.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.UserProfile.Utilities;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.UserProfile
{
    /// <summary>
    /// Every public property is an auto-property with no validation, so any value a deserializer or
    /// caller supplies is kept as it is.
    /// </summary>
    [Serializable]
    public class UserProfileXml
    {
        /// <summary>
        /// Needs a session with a current user ID and profile, and
        /// Is_Add_Document_Use_Last_Location should already hold its loaded value, because it
        /// decides the menu button here.
        /// </summary>
        public void LoadComplexDefaults(SessionBase session)
        {
            BLDocumentManager docManager = new BLDocumentManager(session);
            // Fetches property types with View access, all static types and only the user-defined
            // category, evaluated against session.User_Profile; the same list feeds both
            // column-ordering defaults.
            List<PropType> list = docManager.Select_Document_Property_Type_List_FromDb(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null, session.User_Profile);
            BLUserManager userManager = new BLUserManager(session);
            // Reloads the current user from the database, not from an object already in memory.
            UserInfo.UserInfo userInfo = userManager.Read_User_Info_ByID_FromDb(session.Current_User_ID);
            // The user's index queue node supplies TakeUp_NodeID below.
            DocNode docNode = userManager.GetUserIndexQueueNode(userInfo);

            // Blank or whitespace-only orderings are replaced, and any saved non-blank ordering is
            // kept even if the property types have changed since it was saved.
            if (string.IsNullOrWhiteSpace(DocView_Columns_Ordering)) DocView_Columns_Ordering = ConstsToRefactor.Default_DocView_Columns_Ordering(session, list);
            if (string.IsNullOrWhiteSpace(Search_Columns_Ordering)) Search_Columns_Ordering = ConstsToRefactor.Default_Seach_Columns_Ordering(session, list);

            // Overwritten on every call, so a stored TakeUp_NodeID never survives loading and
            // always follows the user's index queue node.
            TakeUp_NodeID = docNode.Node_ID;

            // Stores the enum member name as text: "UseLastLocationWhenAdding" when the flag is
            // true and "AddToPublicDocuments" otherwise.
            if (Is_Add_Document_Use_Last_Location) AddToLocationMenuButtonEnum = UiMenuItemEnum.UseLastLocationWhenAdding.ToString();
            else AddToLocationMenuButtonEnum = UiMenuItemEnum.AddToPublicDocuments.ToString();
        }

        /// <summary>
        /// No initializer, so this stays null until it is assigned or deserialized.
        /// </summary>
        public List<string> User_Additional_TakeUp_Folders { get; set; }

        /// <summary>
        /// Pairs of integers with no initializer, so this stays null until set.
        /// </summary>
        public List<KeyValuePair<int, int>> UserUiMenuLayout { get; set; }

        public string IndexTool { get; set; }

        public string CommonIndexes { get; set; }

        public string DocView_Columns_Ordering { get; set; }

        public string Search_Columns_Ordering { get; set; }

        /// <summary>
        /// Set by LoadComplexDefaults from the index queue node's ID.
        /// </summary>
        public long TakeUp_NodeID { get; set; }

        /// <summary>
        /// Holds a UiMenuItemEnum member name as a string, not the enum value itself.
        /// </summary>
        public string AddToLocationMenuButtonEnum { get; set; }

        public bool Use_Display_File_Name_For_Saving_File_Out { get; set; }

        public string Cover_Sheet_Rtf { get; set; }

        public bool Save_Outlook_Attachments_As_Seperate_Files { get; set; }

        public bool Prefix_Added_Files_By_DocumentID { get; set; }

        public string Cover_Sheet_Index_Type_List { get; set; }

        public bool Print_Cover_Sheet { get; set; }

        public string Take_Up_File_Exclude_Filter { get; set; }

        public string Take_Up_File_Prefix_Ignore_List { get; set; }

        public bool Case_Sensitive_On_Search { get; set; }

        public int Search_Sort_Direction { get; set; }

        public int Search_Sort_Column { get; set; }

        public int DocView_Sort_Direction { get; set; }

        public int DocView_Sort_Column { get; set; }

        public int Saved_Search_Default { get; set; }

        public string DateTime_Format { get; set; }

        public bool First_Time_IO_Opened { get; set; }

        public string Take_Up_File_Extension_Ignore_List { get; set; }

        public bool Copy_All_Versions { get; set; }

        public string TakeUp_Method { get; set; }

        public int TakeUp_Poll { get; set; }

        public bool TakeUp_Look_In_Sub_Folders { get; set; }

        public bool TakeUp_Go_To_IndexQueue { get; set; }

        public string Open_File_Temp_Directory { get; set; }

        public double Temp_File_Expiry { get; set; }

        public int Open_File_Save_Poll { get; set; }

        public bool Is_Add_Document_Index_Later { get; set; }

        /// <summary>
        /// Read by LoadComplexDefaults to choose AddToLocationMenuButtonEnum, so changing it later
        /// does not update that string until the method runs again.
        /// </summary>
        public bool Is_Add_Document_Use_Last_Location { get; set; }

        public bool Use_Send_To_Menu_Integration { get; set; }

        public string Theme_Type { get; set; }

        public int UserControl_FolderTree_Display_Tree_Index { get; set; }

        public string Document_Metadata_Ignore_List { get; set; }

        public string Email_Metadata_Ignore_List { get; set; }

        public bool Use_Full_Text_Searching { get; set; }

        public int Default_Node { get; set; }

        public int Add_Document_Use_Last_Location_Node { get; set; }

        public bool Auto_Save_To_New_Version { get; set; }

        public int Max_Search_Results { get; set; }

        public bool Open_Files_Are_ReadOnly_Unless_CheckOut { get; set; }

        public double Document_Lock_Idle_TimeOut { get; set; }

        public double Excel_Open_File_Wait_Time_Before_Save { get; set; }

        public double File_Process_Exited_Wait_Time { get; set; }

        public double Files_Removed_From_RecycleBin_After { get; set; }

        public bool Filter_Values_On_Search_Results { get; set; }

        public int Check_SQL_Connection_Timer_Poll { get; set; }

        public int Node_Sort_Mode_ID { get; set; }

        public string Font { get; set; }

        public bool HideIcareExpiredCannotReceiveUpdatesMessage { get; set; }

        public string FormCliQXMLDirectory { get; set; }

        public string FormCliQPDFDirectory { get; set; }

        public string Preview_File_Exclude_Filter { get; set; }

        public int OfficeAddinNodeIdToAddDocumentsTo { get; set; }

        public bool IsAddFilesToCustomFolder { get; set; }

        public int AddFilesToCustomFolderId { get; set; }

        public bool IsAddFilesToDefaultFolder { get; set; }

        public bool IsCreateLogJournalForMove { get; set; }

        public bool IsUseLogForFileMovement { get; set; }

        public bool ShowToolTipOnIndexValueAfterSelecting { get; set; }

        public int ShowToolTipOnIndexValueAfterSelectingDurationMilliseconds { get; set; }

        public bool IndexAutoSave { get; set; }

        public string ICareExpiredLastDisplayed { get; set; }

        public bool MoveDocumentAfterIndexed { get; set; }

        public bool CopyLastFileIDAddedToClipboard { get; set; }

        public string MsgPreviewingType { get; set; }

        public string ForcePdfFilesToPreviewWith { get; set; }

        public string ForceOfficeFilesToPreviewWith { get; set; }

        /// <summary>
        /// ButtonLayout builds default home-menu and toolbar strings as menu item names, each
        /// followed by SessionBase.Delimiter.
        /// </summary>
        public string HomeMenuLayout { get; set; }

        public string ToolbarMenuLayout { get; set; }

        public bool IncludSubFoldersWhenAdding { get; set; }

        public string LastClientVersionUserHasLoggedInto { get; set; }

        public bool IsOfficeAddinsMoveDocuments { get; set; }

        public bool IsOfficeAddinsSaveAttachmentOnly { get; set; }

        public bool IsDocumentMetadataPanelCollapsed { get; set; }

        public bool IsWorkflowPanelCollapsed { get; set; }

        public bool RefreshViewsAfterAddDocuments { get; set; }

        public string OrderingDocumentInfoProperties { get; set; }

        public string OrderingFileMetaDataProperties { get; set; }

        public string OrderingEmailMetaDataProperties { get; set; }

        public string OrderingFormStormMetaDataProperties { get; set; }

        public string OrderingExternalMetaDataProperties { get; set; }

        public string OrderingSubPropertyProperties { get; set; }

        public bool SearchAnywhereSearchesWordsInAnyOrder { get; set; }

        public bool IsSuppressIEPreviewErrors { get; set; }

        public int Delete_Temp_Files_After_Days { get; set; }

        public int TakeUpTakeAmount { get; set; }

        public bool IsSmartFoldersMenuCollapsed { get; set; }

        public int Number_Of_Adding_Threads { get; set; }

        public bool IsSharedTakeUpOn { get; set; }

        private string _addToLocationMenuButtonEnum;
    }
}
