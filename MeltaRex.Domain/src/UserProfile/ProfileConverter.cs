/*
 * Converts every user's legacy settings into a single UserProfileXml and saves it. Execute lists
 * all users through BLUserManager, reads or creates each one's UserProfile, and passes it to
 * ToUserProfileXml. It stores the result in UserProfileSettings and saves the profile before
 * moving to the next user. ToUserProfileXml reads each Setting_Enum entry of the profile's
 * Settings and turns it into text with ToString. For typed fields it then parses that text with
 * bool.Parse, int.Parse or double.Parse, so each stored text must be in the form its parser
 * accepts.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using System.Drawing.Printing;
using System.Drawing;
using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.UserProfile
{
    /// <summary>
    /// Moves each user's settings out of the older per-setting store into a UserProfileXml, then
    /// saves the profile.
    /// </summary>
    public class ProfileConverter
    {
        /// <summary>
        /// The session shared by the user manager and by any UserProfile created for a user with no
        /// stored profile.
        /// </summary>
        SessionBase _sessionBase;
        public ProfileConverter(SessionBase session)
        {
            // Only stored here; nothing is read or converted until Execute runs.
            _sessionBase = session;

        }
        /// <summary>
        /// Each user is saved on its own. If any parse throws, the loop stops: users already
        /// handled stay converted and later users stay untouched.
        /// </summary>
        public  void Execute()
        {
            // One manager serves the whole run: the user list, every profile read and every save
            // go through it.
            BLUserManager blUserManager = new BLUserManager(_sessionBase);
            // ALL includes inactive users, so their profiles are converted as well.
            List<UserInfo.UserInfo> uiList = blUserManager.Select_User_Info_List(UserInfo.UserInfo.IsActive_Enum.ALL);

            // Users are handled in the order the list returns them, and that order decides who is
            // already converted when a parse throws part way.
            foreach (UserInfo.UserInfo ui in uiList)
            {
                // A user with no stored profile gets a new UserProfile for that ID, and its
                // Settings are converted the same way.
                UserProfile userProfile =blUserManager.Read_User_Profile_ByUserID_Deprec(ui.User_ID);
                if (userProfile == null)
                {
                    // A new profile is built from the session and user ID only. Its Settings are
                    // whatever the UserProfile constructor supplies, and those values must parse
                    // just like stored ones.
                    userProfile = new UserProfile(_sessionBase, ui.User_ID);
                }

                // Must be assigned before Save_User_Profile so the saved profile carries the
                // converted settings.
                userProfile.UserProfileSettings = ToUserProfileXml(userProfile);
                blUserManager.Save_User_Profile(userProfile);
            }

        }

        /// <summary>
        /// The profile's settings, as the legacy settings table holds them, in one UserProfileXml.
        /// </summary>
        internal static UserProfileXml ToUserProfileXml(UserProfile userProfile)
        {
            // A fresh object per user, so no value carries over from one user to the next.
            UserProfileXml userProfileXml = new UserProfileXml();
            // bool.Parse accepts only "True" or "False" (any case, surrounding spaces
            // allowed). Anything else, including an empty string, throws FormatException, and
            // a null setting throws NullReferenceException on ToString.
            userProfileXml.Use_Display_File_Name_For_Saving_File_Out = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Use_Display_File_Name_For_Saving_File_Out].ToString());
            // Text settings still go through ToString, so a null entry throws
            // NullReferenceException here just as for the parsed ones. An empty string is copied
            // as empty.
            userProfileXml.Cover_Sheet_Rtf = userProfile.Settings[UserProfile.Setting_Enum.Cover_Sheet_Rtf].ToString();
            userProfileXml.Save_Outlook_Attachments_As_Seperate_Files = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Save_Outlook_Attachments_As_Seperate_Files].ToString());
            // A setting stored as a boxed bool rather than text still converts, because
            // true.ToString() gives "True", which bool.Parse accepts. Stored text such as "1" or
            // "yes" throws FormatException.
            userProfileXml.Prefix_Added_Files_By_DocumentID = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Prefix_Added_Files_By_DocumentID].ToString());
            userProfileXml.Cover_Sheet_Index_Type_List = userProfile.Settings[UserProfile.Setting_Enum.Cover_Sheet_Index_Type_List].ToString();
            userProfileXml.Print_Cover_Sheet = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Print_Cover_Sheet].ToString());
            userProfileXml.Take_Up_File_Exclude_Filter = userProfile.Settings[UserProfile.Setting_Enum.Take_Up_File_Exclude_Filter].ToString();
            userProfileXml.Take_Up_File_Prefix_Ignore_List = userProfile.Settings[UserProfile.Setting_Enum.Take_Up_File_Prefix_Ignore_List].ToString();
            userProfileXml.Case_Sensitive_On_Search = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Case_Sensitive_On_Search].ToString());
            userProfileXml.Search_Columns_Ordering = userProfile.Settings[UserProfile.Setting_Enum.Search_Columns_Ordering].ToString();
            // int.Parse uses the current culture. A value with a group separator such as
            // "1,000" throws FormatException, and a value beyond Int32 throws
            // OverflowException.
            userProfileXml.Search_Sort_Direction = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Search_Sort_Direction].ToString());
            // int.Parse with its default style accepts a leading sign and surrounding spaces, so
            // "-1" becomes -1 and " 3 " becomes 3. "3.0" throws FormatException because a decimal
            // point is not allowed.
            userProfileXml.Search_Sort_Column = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Search_Sort_Column].ToString());
            userProfileXml.DocView_Sort_Direction = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.DocView_Sort_Direction].ToString());
            userProfileXml.DocView_Sort_Column = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.DocView_Sort_Column].ToString());
            // Saved_Search_Default is parsed as an int too, so empty text here throws
            // FormatException rather than giving 0.
            userProfileXml.Saved_Search_Default = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Saved_Search_Default].ToString());
            // Format strings, paths, lists and layouts are copied as text without validation.
            userProfileXml.DateTime_Format = userProfile.Settings[UserProfile.Setting_Enum.DateTime_Format].ToString();
            userProfileXml.First_Time_IO_Opened = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.First_Time_IO_Opened].ToString());
            userProfileXml.Take_Up_File_Extension_Ignore_List = userProfile.Settings[UserProfile.Setting_Enum.Take_Up_File_Extension_Ignore_List].ToString();
            userProfileXml.Copy_All_Versions = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Copy_All_Versions].ToString());
            userProfileXml.TakeUp_Method = userProfile.Settings[UserProfile.Setting_Enum.TakeUp_Method].ToString();
            // TakeUp_Poll is parsed as is, and a value such as 0 or -5 passes into the profile
            // unchanged, since no range check is made.
            userProfileXml.TakeUp_Poll = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.TakeUp_Poll].ToString());
            userProfileXml.TakeUp_Look_In_Sub_Folders = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.TakeUp_Look_In_Sub_Folders].ToString());
            // Node IDs such as TakeUp_NodeID are plain ints, and whether the node still exists is
            // not checked during conversion.
            userProfileXml.TakeUp_NodeID = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.TakeUp_NodeID].ToString());
            userProfileXml.TakeUp_Go_To_IndexQueue = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.TakeUp_Go_To_IndexQueue].ToString());
            userProfileXml.Open_File_Temp_Directory = userProfile.Settings[UserProfile.Setting_Enum.Open_File_Temp_Directory].ToString();
            // double.Parse uses the current culture. Under a culture whose decimal separator
            // is a comma, "1.5" reads the dot as a group separator and becomes 15, so results
            // depend on the machine running the conversion.
            userProfileXml.Temp_File_Expiry = double.Parse(userProfile.Settings[UserProfile.Setting_Enum.Temp_File_Expiry].ToString());
            // Unlike Temp_File_Expiry just above, this poll value is an int, so "1.5" throws here
            // while it parses there.
            userProfileXml.Open_File_Save_Poll = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Open_File_Save_Poll].ToString());
            userProfileXml.Is_Add_Document_Index_Later = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Is_Add_Document_Index_Later].ToString());
            userProfileXml.Is_Add_Document_Use_Last_Location = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Is_Add_Document_Use_Last_Location].ToString());
            // Theme_Type is kept as text and not matched against any list of themes.
            userProfileXml.Theme_Type = userProfile.Settings[UserProfile.Setting_Enum.Theme_Type].ToString();
            userProfileXml.UserControl_FolderTree_Display_Tree_Index = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.UserControl_FolderTree_Display_Tree_Index].ToString());
            userProfileXml.Document_Metadata_Ignore_List = userProfile.Settings[UserProfile.Setting_Enum.Document_Metadata_Ignore_List].ToString();
            userProfileXml.Email_Metadata_Ignore_List = userProfile.Settings[UserProfile.Setting_Enum.Email_Metadata_Ignore_List].ToString();
            userProfileXml.Use_Full_Text_Searching = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Use_Full_Text_Searching].ToString());
            userProfileXml.Default_Node = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Default_Node].ToString());
            userProfileXml.Add_Document_Use_Last_Location_Node = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Add_Document_Use_Last_Location_Node].ToString());
            userProfileXml.DocView_Columns_Ordering = userProfile.Settings[UserProfile.Setting_Enum.DocView_Columns_Ordering].ToString();
            userProfileXml.Auto_Save_To_New_Version = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Auto_Save_To_New_Version].ToString());
            userProfileXml.Max_Search_Results = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Max_Search_Results].ToString());
            userProfileXml.Open_Files_Are_ReadOnly_Unless_CheckOut = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Open_Files_Are_ReadOnly_Unless_CheckOut].ToString());
            // Timeouts and wait times follow the same culture-dependent double parsing.
            userProfileXml.Document_Lock_Idle_TimeOut = double.Parse(userProfile.Settings[UserProfile.Setting_Enum.Document_Lock_Idle_TimeOut].ToString());
            // double.Parse with its default style also accepts exponents and group separators.
            // Under a culture that uses a dot for decimals, "1e3" gives 1000 and "1,500" gives
            // 1500.
            userProfileXml.Excel_Open_File_Wait_Time_Before_Save = double.Parse(userProfile.Settings[UserProfile.Setting_Enum.Excel_Open_File_Wait_Time_Before_Save].ToString());
            userProfileXml.File_Process_Exited_Wait_Time = double.Parse(userProfile.Settings[UserProfile.Setting_Enum.File_Process_Exited_Wait_Time].ToString());
            userProfileXml.Files_Removed_From_RecycleBin_After = double.Parse(userProfile.Settings[UserProfile.Setting_Enum.Files_Removed_From_RecycleBin_After].ToString());
            userProfileXml.Filter_Values_On_Search_Results = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.Filter_Values_On_Search_Results].ToString());
            userProfileXml.Check_SQL_Connection_Timer_Poll = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Check_SQL_Connection_Timer_Poll].ToString());
            userProfileXml.Node_Sort_Mode_ID = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Node_Sort_Mode_ID].ToString());
            // Font is copied as its stored text; it is not turned into a Font object here.
            userProfileXml.Font = userProfile.Settings[UserProfile.Setting_Enum.Font].ToString();
            userProfileXml.HideIcareExpiredCannotReceiveUpdatesMessage = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.HideIcareExpiredCannotReceiveUpdatesMessage].ToString());
            userProfileXml.FormCliQXMLDirectory = userProfile.Settings[UserProfile.Setting_Enum.FormCliQXMLDirectory].ToString();
            userProfileXml.FormCliQPDFDirectory = userProfile.Settings[UserProfile.Setting_Enum.FormCliQPDFDirectory].ToString();
            userProfileXml.Preview_File_Exclude_Filter = userProfile.Settings[UserProfile.Setting_Enum.Preview_File_Exclude_Filter].ToString();
            userProfileXml.OfficeAddinNodeIdToAddDocumentsTo = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.OfficeAddinNodeIdToAddDocumentsTo].ToString());
            userProfileXml.IsAddFilesToCustomFolder = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IsAddFilesToCustomFolder].ToString());
            // AddFilesToCustomFolderId is parsed even when IsAddFilesToCustomFolder is false, so
            // an unused but malformed ID still stops the conversion.
            userProfileXml.AddFilesToCustomFolderId = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.AddFilesToCustomFolderId].ToString());
            userProfileXml.IsAddFilesToDefaultFolder = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IsAddFilesToDefaultFolder].ToString());
            userProfileXml.ShowToolTipOnIndexValueAfterSelecting = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.ShowToolTipOnIndexValueAfterSelecting].ToString());
            // The tooltip duration is taken as a whole number of milliseconds, so "1500ms" or
            // "1.5" throws FormatException.
            userProfileXml.ShowToolTipOnIndexValueAfterSelectingDurationMilliseconds = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.ShowToolTipOnIndexValueAfterSelectingDurationMilliseconds].ToString());
            userProfileXml.IndexAutoSave = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IndexAutoSave].ToString());
            // Kept as the stored text; no date parsing happens here.
            userProfileXml.ICareExpiredLastDisplayed = userProfile.Settings[UserProfile.Setting_Enum.ICareExpiredLastDisplayed].ToString();
            userProfileXml.MoveDocumentAfterIndexed = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.MoveDocumentAfterIndexed].ToString());
            userProfileXml.CopyLastFileIDAddedToClipboard = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.CopyLastFileIDAddedToClipboard].ToString());
            // The preview choices are stored as their text and are not parsed into any enum during
            // conversion.
            userProfileXml.MsgPreviewingType = userProfile.Settings[UserProfile.Setting_Enum.MsgPreviewingType].ToString();
            userProfileXml.ForcePdfFilesToPreviewWith = userProfile.Settings[UserProfile.Setting_Enum.ForcePdfFilesToPreviewWith].ToString();
            userProfileXml.ForceOfficeFilesToPreviewWith = userProfile.Settings[UserProfile.Setting_Enum.ForceOfficeFilesToPreviewWith].ToString();
            // These menu layout settings come across as text from Settings. They are separate from
            // UserUiMenuLayout, which is copied from the profile property at the end.
            userProfileXml.HomeMenuLayout = userProfile.Settings[UserProfile.Setting_Enum.HomeMenuLayout].ToString();
            userProfileXml.ToolbarMenuLayout = userProfile.Settings[UserProfile.Setting_Enum.ToolbarMenuLayout].ToString();
            // The field and setting names match each other as spelled, IncludSubFoldersWhenAdding
            // on both sides.
            userProfileXml.IncludSubFoldersWhenAdding = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IncludSubFoldersWhenAdding].ToString());
            // The client version is kept as the stored text and is never parsed as a version
            // number here.
            userProfileXml.LastClientVersionUserHasLoggedInto = userProfile.Settings[UserProfile.Setting_Enum.LastClientVersionUserHasLoggedInto].ToString();
            userProfileXml.IsOfficeAddinsMoveDocuments = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IsOfficeAddinsMoveDocuments].ToString());
            userProfileXml.IsOfficeAddinsSaveAttachmentOnly = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IsOfficeAddinsSaveAttachmentOnly].ToString());
            userProfileXml.IsDocumentMetadataPanelCollapsed = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IsDocumentMetadataPanelCollapsed].ToString());
            userProfileXml.IsWorkflowPanelCollapsed = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IsWorkflowPanelCollapsed].ToString());	
            userProfileXml.RefreshViewsAfterAddDocuments = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.RefreshViewsAfterAddDocuments].ToString());
            // The six Ordering settings are copied one by one as independent strings, and none is
            // checked against the others.
            userProfileXml.OrderingDocumentInfoProperties = userProfile.Settings[UserProfile.Setting_Enum.OrderingDocumentInfoProperties].ToString();
            userProfileXml.OrderingFileMetaDataProperties = userProfile.Settings[UserProfile.Setting_Enum.OrderingFileMetaDataProperties].ToString();
            userProfileXml.OrderingEmailMetaDataProperties = userProfile.Settings[UserProfile.Setting_Enum.OrderingEmailMetaDataProperties].ToString();
            userProfileXml.OrderingFormStormMetaDataProperties = userProfile.Settings[UserProfile.Setting_Enum.OrderingFormStormMetaDataProperties].ToString();
            userProfileXml.OrderingExternalMetaDataProperties = userProfile.Settings[UserProfile.Setting_Enum.OrderingExternalMetaDataProperties].ToString();
            userProfileXml.OrderingSubPropertyProperties = userProfile.Settings[UserProfile.Setting_Enum.OrderingSubPropertyProperties].ToString();
            userProfileXml.SearchAnywhereSearchesWordsInAnyOrder = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.SearchAnywhereSearchesWordsInAnyOrder].ToString());
            userProfileXml.IsSuppressIEPreviewErrors = bool.Parse(userProfile.Settings[UserProfile.Setting_Enum.IsSuppressIEPreviewErrors].ToString());
            // Delete_Temp_Files_After_Days is an int, unlike the double expiry and timeout
            // settings, so "7.5" throws here.
            userProfileXml.Delete_Temp_Files_After_Days = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Delete_Temp_Files_After_Days].ToString());
            userProfileXml.TakeUpTakeAmount = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.TakeUpTakeAmount].ToString());
            // The only setting read with ConversionHelper.GetBooleanFromObject, with true
            // passed as the default, instead of bool.Parse.
            userProfileXml.IsSmartFoldersMenuCollapsed = ConversionHelper.GetBooleanFromObject(userProfile.Settings[UserProfile.Setting_Enum.IsSmartFoldersMenuCollapsed],true);
            // Number_Of_Adding_Threads has no range check, so 0 or a negative count is stored as
            // given.
            userProfileXml.Number_Of_Adding_Threads = int.Parse(userProfile.Settings[UserProfile.Setting_Enum.Number_Of_Adding_Threads].ToString());
            // These two come from UserProfile properties rather than the Settings table.
            userProfileXml.User_Additional_TakeUp_Folders = userProfile.User_Additional_TakeUp_Folders;
            userProfileXml.UserUiMenuLayout = userProfile.UserUiMenuLayout;
            // The object is returned only after every setting has converted. A failure on any line
            // throws out of this method, so the caller never sees a half-filled UserProfileXml and
            // never assigns or saves one for that user.
            return userProfileXml;
        }
    }

}
