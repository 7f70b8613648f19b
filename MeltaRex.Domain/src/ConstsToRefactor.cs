using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain
{
    /// <summary>
    /// The names, ids and defaults that the domain, the desktop client and the add-in share.
    /// </summary>
    public static class ConstsToRefactor
    {
        public const string ConstructorObsoleteMessage = "Use the constructor that takes the session.";

        // Built-in accounts and the groups that every database holds.
        public const string BuiltInOfficeAccount = "office";
        public const string BuiltInSuperUserLoginName = "superuser";
        // The super user's salted password is not part of the code base: these stand in for it,
        // so no password signs the super user in.
        public const string SuperUserPass = "SUPER_USER_PASS_PLACEHOLDER";
        public const string SuperUserSalt = "SUPER_USER_SALT_PLACEHOLDER";
        public const string String_Group_Administrators = "Administrators";
        public const string String_Group_Users = "Users";
        public const string string_Group_Guests = "Guests";

        // Fixed ids in the database and in the folder view.
        public const int PublicDocumentsNodeId = 19;
        public const int FolderStructureTreeId = 1;
        public const short IsFolderViewSelectedId = 0;
        public const int IsSmartFolderSelectedEmptyId = -1;
        public const short Version_Start = 1;

        // Texts.
        public const string FILE_DESCRIPTION_DELIMITER = "-";
        public const string String_Defined = "(Defined)";
        public const string String_Not_Defined = "(Not Defined)";
        public const string FullDateTimeFormat = "dd/MM/yyyy HH:mm:ss";
        public const string Form_Login_Title = "MeltaRex Login";
        public const string Form_SystemTray_Title = "MeltaRex";
        public const string Default_Database_Name = "MeltaRex";
        public static readonly string[] Email_MetaData_List =
        {
            EmailMetaData.SenderName, "SendersEmail", EmailMetaData.Subject, EmailMetaData.To, EmailMetaData.ToEmail,
            EmailMetaData.CC, EmailMetaData.CCEmail, EmailMetaData.Unknown, EmailMetaData.UnknownEmail, "CreationTime",
            "End", "FolderPath", "HasAttachments", "Importance", "LastModificationTime", "Location",
            "OptionalAttendees", "Organizer", "ReceivedTime", "RequiredAttendees", "Sensitivity", "SentOn", "Start",
            "Type"
        };

        // The SQL scripts that 006 embeds under SqlCreateDatabase.
        public const string TurnAutoCloseOffScriptPath = "TurnAutoCloseOff.sql";
        public const string SetLanguageToBritsh = "SetLanguageToBritsh.sql";
        public const string CheckMasterKeyEncryption = "CheckMasterKeyEncryption.sql";
        public const string CheckDbOwner = "CheckDbOwner.sql";
        public const string TurnOnBrokerScriptPath = "TurnOnBroker.sql";

        // Files and folders.
        public const int Default_Buffer_Size = 81920;
        public const int Default_Max_Error = 100;
        public static string DefaultErrorFileFullPath => FolderPathsConsts.MeltaRexDataAppDataPath + @"\error.data";
        public static string ApplicationShortcutPath =>
            Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\MeltaRex.lnk";

        public static string GetTempOpenFileFolder()
        {
            return FolderPathsConsts.StaticAppDataTempFolder + @"\OpenFile\";
        }

        public static string GetTempPreviewFolder()
        {
            return FolderPathsConsts.StaticAppDataTempFolder + @"\Preview\";
        }

        // The user profile's defaults.
        public const string CoverSheetRtfDefault = @"{\rtf1\ansi\deff0 }";
        public const bool Default_Add_File_Index_Later = false;
        public const bool Default_Add_File_Use_Last_Location = false;
        public const int Default_Check_SQL_Connection_Timer_Poll = 60000;
        public const bool Default_Copy_All_Versions = false;
        public const bool Default_Filter_Values_On_Search_Results = false;
        public const string Default_Font = "Microsoft Sans Serif, 8.25pt";
        public const int Default_Max_Search_Results = 1000;
        public const int Default_Open_File_Save_Poll = 2000;
        public const bool Default_TakeUp_Go_To_IndexQueue = true;
        public const bool Default_TakeUp_Look_In_Sub_Folders = false;
        public const int Default_TakeUp_Poll = 10000;
        public const double Default_Temp_File_Expiry = 7;
        public const string Default_Theme_Name = "Default";
        public const string Default_Theme_Type = "Default";
        public const bool Default_Use_Full_Text_Searching = false;
        public const int Default_UserControl_FolderTree_Display_Tree_Index = IsFolderViewSelectedId;

        /// <summary>
        /// The columns of the search results, as those of the folder's document list.
        /// </summary>
        public static string Default_Seach_Columns_Ordering(SessionBase session, List<PropType> propTypes)
        {
            return Default_DocView_Columns_Ordering(session, propTypes);
        }

        /// <summary>
        /// The columns of the folder's document list: the document's own (Document Info) property
        /// types that the list reads with every document, then one for each property type given,
        /// in the order given.
        /// </summary>
        public static string Default_DocView_Columns_Ordering(SessionBase session, List<PropType> propTypes)
        {
            var xml = new StringBuilder("<Columns>");
            foreach (var typeId in Doc.GetSystemPropTypeIds(session).Concat(propTypes.Select(p => (int) p.Type_ID)).Distinct())
                xml.Append("<Column Id=\"" + typeId + "\" />");
            return xml.Append("</Columns>").ToString();
        }
    }
}
