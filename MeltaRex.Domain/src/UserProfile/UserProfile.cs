/*
 * Holds one user's profile settings in two forms and moves them between the IDAUserProfile record
 * and the domain. The first form is a dictionary keyed by Setting_Enum, written to and read from a
 * flat profile XML text of add elements. The second is a typed UserProfileXml object, serialized
 * with XmlSerializer into User_Settings_XML. User_ID, User_Profile_XML_Text and User_Settings_XML
 * read and write straight through the record, so the record must be set before any of them is
 * touched. Building a profile by user ID fills defaults, overlays stored values, parses take-up
 * folders and menu layout, then converts the dictionary into UserProfileSettings through
 * ProfileConverter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ZendaRex.Helper.Conversion;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Xml;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserInfo;

namespace MeltaRex.Domain.UserProfile
{
    /// <summary>
    /// Instances come from two constructors: the internal one copies stored texts from an existing
    /// record and leaves parsing to later calls, while the public one creates a fresh record and
    /// runs the full default-and-parse sequence at once.
    /// </summary>
    public class UserProfile
    {
        /// <summary>
        /// Typed settings. Make_Profile_XML_Text serializes this object into User_Settings_XML, and
        /// Parse_Profile replaces it with the deserialized or converted result and then calls
        /// LoadComplexDefaults on it.
        /// </summary>
        public UserProfileXml UserProfileSettings { get; set; }

        /// <summary>
        /// Each member name is written as the name attribute of an add element and matched back by
        /// exact name in Parse_General_Settings_Deprc, so after a rename any value stored under the
        /// old name is skipped on load. SetDefaultSettings_Deprc visits members in value order, and
        /// AddToLocationMenuButtonEnum relies on this because it reads
        /// Is_Add_Document_Use_Last_Location, which is declared earlier. A new member with no case
        /// there gets an empty string as its default.
        /// </summary>
        public enum Setting_Enum
        {
            Use_Display_File_Name_For_Saving_File_Out,
            Cover_Sheet_Rtf,
            Save_Outlook_Attachments_As_Seperate_Files,
            Prefix_Added_Files_By_DocumentID,
            Cover_Sheet_Index_Type_List,
            Print_Cover_Sheet,
            Take_Up_File_Exclude_Filter,
            Take_Up_File_Prefix_Ignore_List,
            Case_Sensitive_On_Search,
            Search_Columns_Ordering,
            Search_Sort_Direction,
            Search_Sort_Column,
            DocView_Sort_Direction,
            DocView_Sort_Column,
            Saved_Search_Default,
            DateTime_Format,
            First_Time_IO_Opened,
            Take_Up_File_Extension_Ignore_List,
            Copy_All_Versions,
            TakeUp_Method,
            TakeUp_Poll,
            TakeUp_Look_In_Sub_Folders,
            TakeUp_NodeID,
            TakeUp_Go_To_IndexQueue,
            Open_File_Temp_Directory,
            Temp_File_Expiry,
            Open_File_Save_Poll,
            Allow_Editing_Files_When_IO_Closed,
            Is_Add_Document_Index_Later,
            Is_Add_Document_Use_Last_Location,
            Theme_Type,
            Theme_Name,
            Form_Main_Default_Size_Type,
            Form_Main_Default_Width,
            Form_Main_Default_Height,
            Form_Main_Default_Top,
            Form_Main_Default_Left,
            UserControl_FolderTree_Display_Tree_Index,
            Document_Metadata_Ignore_List,
            Email_Metadata_Ignore_List,
            Use_Full_Text_Searching,
            Default_Node,
            Add_Document_Use_Last_Location_Node,
            DocView_Columns_Ordering,
            Auto_Save_To_New_Version,
            Max_Search_Results,
            Open_Files_Are_ReadOnly_Unless_CheckOut,
            Document_Lock_Idle_TimeOut,
            Excel_Open_File_Wait_Time_Before_Save,
            File_Process_Exited_Wait_Time,
            Files_Removed_From_RecycleBin_After,
            Filter_Values_On_Search_Results,
            Check_SQL_Connection_Timer_Poll,
            Node_Sort_Mode_ID,
            Font,
            HideIcareExpiredCannotReceiveUpdatesMessage,
            FormCliQXMLDirectory,
            FormCliQPDFDirectory,
            Preview_File_Exclude_Filter,
            OfficeAddinNodeIdToAddDocumentsTo,
            IsAddFilesToCustomFolder,
            AddFilesToCustomFolderId,
            IsAddFilesToDefaultFolder,
            ShowToolTipOnIndexValueAfterSelecting,
            ShowToolTipOnIndexValueAfterSelectingDurationMilliseconds,
            IndexAutoSave,
            ICareExpiredLastDisplayed,
            MoveDocumentAfterIndexed,
            CopyLastFileIDAddedToClipboard,
            MsgPreviewingType,
            ForcePdfFilesToPreviewWith,
            ForceOfficeFilesToPreviewWith,
            HomeMenuLayout,
            ToolbarMenuLayout,
            IncludSubFoldersWhenAdding,
            AddToLocationMenuButtonEnum,
            LastClientVersionUserHasLoggedInto,
            IsOfficeAddinsMoveDocuments,
            IsOfficeAddinsSaveAttachmentOnly,
            IsDocumentMetadataPanelCollapsed,
            IsWorkflowPanelCollapsed,
            UseBetaSmartFolders,
            UseBetaPropertyDropdowns,
            RefreshViewsAfterAddDocuments,
            OrderingDocumentInfoProperties,
            OrderingFileMetaDataProperties,
            OrderingEmailMetaDataProperties,
            OrderingFormStormMetaDataProperties,
            OrderingExternalMetaDataProperties,
            OrderingSubPropertyProperties,
            SearchAnywhereSearchesWordsInAnyOrder,
            InfiniteLookups,
            IndexTool,
            CommonIndexes,
            IsSuppressIEPreviewErrors,
            Delete_Temp_Files_After_Days,
            TakeUpTakeAmount,
            IsSmartFoldersMenuCollapsed,
            Number_Of_Adding_Threads,
            IsCreateLogJournalForMove,
            IsUseLogForFileMovement
        }
       
        /// <summary>
        /// Stored in the dictionary as the member name, not as a number; the MsgPreviewingType
        /// default is the name of PelsaRio.
        /// </summary>
        public enum MsgPreviewingTypeEnum
        {
            PelsaRio,
            Outlook2007AndUpWithAntiVirus
        }

        /// <summary>
        /// Also stored by name; SetDefaultSettings_Deprc writes the name of Manual. Inside this
        /// class the bare name TakeUp_Method refers to this nested type, while
        /// Setting_Enum.TakeUp_Method is the dictionary key.
        /// </summary>
        public enum TakeUp_Method
        {
            Automatic,
            Manual
        }
        
        /// <summary>
        /// Backing record behind User_ID, User_Profile_XML_Text and User_Settings_XML; those
        /// properties hold no value of their own and read and write this object.
        /// </summary>
        private IDAUserProfile _User_Profile;
        /// <summary>
        /// Extra take-up folder paths, filled by Parse_Additional_TakeUp_Folders_Deprc and turned
        /// back into XML by Make_XML_From_User_Additional_TakeUp_Folders. The parser appends to
        /// this list, so it starts empty here.
        /// </summary>
        internal List<string> User_Additional_TakeUp_Folders { get; set; }= new List<string>();
        /// <summary>
        /// Each pair holds a menu tab id as Key and a menu item id as Value, in the order they
        /// appear in the layout XML; MakeUserUiMenuLayoutXmlText writes them back in list order.
        /// </summary>
        internal List<KeyValuePair<int,int>> UserUiMenuLayout { get; set; } = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Default home menu buttons; GetDefaultHomenMenuLayourSetting flattens them, in this
        /// order, into the HomeMenuLayout default.
        /// </summary>
        private readonly List<UiMenuItemEnum> DefaultButtonNameList = new List<UiMenuItemEnum>
        {
            UiMenuItemEnum.SaveDocument,
            UiMenuItemEnum.AddDocuments,
            UiMenuItemEnum.TakeUp,
            UiMenuItemEnum.NewSearch
        };

        /// <summary>
        /// Default toolbar buttons, thirteen in all, flattened in this order into the
        /// ToolbarMenuLayout default by GetDefaultToolbarLayoutSetting.
        /// </summary>
        private List<UiMenuItemEnum> DefaultToolbarButtonNameList = new List<UiMenuItemEnum>
        {
            UiMenuItemEnum.SaveDocument,
            UiMenuItemEnum.OpenDocument,
            UiMenuItemEnum.ReuseProperties,
            UiMenuItemEnum.ClearProperties,
            UiMenuItemEnum.SaveDocumentOut,
            UiMenuItemEnum.CheckInOut,
            UiMenuItemEnum.EmailDocument,
            UiMenuItemEnum.PreviousObject,
            UiMenuItemEnum.NextObject,
            UiMenuItemEnum.UpdateDocument,
            UiMenuItemEnum.DeleteObject,
            UiMenuItemEnum.Security,
            UiMenuItemEnum.History
        };

        /// <summary>
        /// Dictionary form of the settings. The boxed type of each value matters:
        /// MakeProfileText_Deprc writes that runtime type as the type attribute, and
        /// Parse_General_Settings_Deprc uses it to pick the conversion. So a default of 3000 comes
        /// back as an Int32, while 3000d would come back as a Double.
        /// </summary>
        internal Dictionary<Setting_Enum, object> Settings = new Dictionary<Setting_Enum, object>();

        /// <summary>
        /// Gives the same string shape as the home layout: each toolbar button name followed by the
        /// session delimiter.
        /// </summary>
        internal string GetDefaultToolbarLayoutSetting()
        {
            return GetSettingFromList(DefaultToolbarButtonNameList);
        }

        internal string GetDefaultHomenMenuLayourSetting()
        {
           return GetSettingFromList(DefaultButtonNameList);
        }

        /// <summary>
        /// Appends each enum name followed by SessionBase.Delimiter, so the result always ends with
        /// the delimiter and an empty list gives an empty string. For the home list the result is
        /// SaveDocument, AddDocuments, TakeUp and NewSearch, each followed by one delimiter.
        /// </summary>
        private string GetSettingFromList(List<UiMenuItemEnum> list)
        {
            var settingString = String.Empty;
            foreach (var button in list)
            {
                settingString += button.ToString() + SessionBase.Delimiter;
            }
            return settingString;
        }

        /// <summary>
        /// Returns the stored value as text. It returns defaultValue when the key is absent, the
        /// value is null, or its text is empty or only whitespace. So a key that
        /// SetDefaultSettings_Deprc filled with an empty string, such as Form_Main_Default_Width
        /// with no stored value, still yields the caller's default, while a stored Int32 0 yields
        /// "0".
        /// </summary>
        internal string GetSetting(Setting_Enum enumSystemInformationKey, string defaultValue)
        {
            object value = null;
            if (Settings.TryGetValue(enumSystemInformationKey, out value))
            {
                if (value == null || String.IsNullOrWhiteSpace(value.ToString()))
                    return defaultValue;
                else
                    return value.ToString();
            }
            return defaultValue; // key not present
        }

        /// <summary>
        /// Reads take-up folder paths from the stored folder XML and appends each path attribute to
        /// User_Additional_TakeUp_Folders. Blank text leaves the list untouched, and text without a
        /// setting section resets the list to empty. A takeupfolder element with no path attribute
        /// adds an empty string, since GetAttribute returns empty for a missing attribute.
        /// </summary>
        internal void Parse_Additional_TakeUp_Folders_Deprc()
        {
            if (String.IsNullOrEmpty(User_Additional_TakeUp_Folders_XML_Text)) return;
            var doc = new XmlDocument();
            // With no resolver set, loading the text fetches no external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(User_Additional_TakeUp_Folders_XML_Text);

            // The section is found by its name attribute, the same shape that
            // Make_XML_From_User_Additional_TakeUp_Folders writes.
            var section = (XmlElement)doc.SelectSingleNode("//section[@name='setting']");
            if (section == null)
            {
                User_Additional_TakeUp_Folders = new List<string>();
                return;
            }

            var nodes = section.SelectNodes("//takeupfolder");
            foreach (XmlElement node in nodes)
            {
                var path = node.GetAttribute("path");
                User_Additional_TakeUp_Folders.Add(path);
            }
        }

        /// <summary>
        /// Stored folder XML. It lives only on this object, set by the internal constructor from
        /// the record and by Make_XML_From_User_Additional_TakeUp_Folders, and is not written
        /// through _User_Profile.
        /// </summary>
        private string User_Additional_TakeUp_Folders_XML_Text { get; set; }
        /// <summary>
        /// Stored menu layout XML, held on this object the same way as the folder text.
        /// </summary>
        private string UserUiMenuLayoutXmlText { get; set; }

        /// <summary>
        /// Reads each menuItem into a tab id and item id pair appended to UserUiMenuLayout. Blank
        /// text leaves the list as it is, and text with no setting section sets the list to null.
        /// </summary>
        internal void ParseUiMenuLayout_Deprc()
        {
            //<UiMenuLayout>
            //  <section name="setting">
            //	    <menuItem	menuTabId="0" menuItemId="3" />
            //	    <menuItem	menuTabId="0" menuItemId="7" />
            //  </section>
            //</UiMenuLayout>

            if (String.IsNullOrEmpty(UserUiMenuLayoutXmlText)) return;
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(UserUiMenuLayoutXmlText);

            var section = (XmlElement)doc.SelectSingleNode("//section[@name='setting']");
            if (section == null)
            {
                UserUiMenuLayout = null;
                return;
            }

            var nodes = section.SelectNodes("//menuItem");
            foreach (XmlElement node in nodes)
            {
                // Convert.ToInt32 on the attribute text throws FormatException when the attribute
                // is missing or not a number, because GetAttribute then returns an empty or
                // non-numeric string; the parse stops part way, keeping the pairs already added.
                var tabId = Convert.ToInt32(node.GetAttribute("menuTabId"));
                var itemId = Convert.ToInt32(node.GetAttribute("menuItemId"));
                UserUiMenuLayout.Add(new KeyValuePair<int,int>(tabId,itemId));
            }
        }

        /// <summary>
        /// Wraps a record already read from storage without parsing anything; Parse_Profile and the
        /// parsers must be called afterwards to fill the settings.
        /// </summary>
        internal UserProfile(SessionBase session, IDAUserProfile userProfile)
        {
            // used by Read
            _session = session;
            _User_Profile = userProfile;
            // User_ID and User_Profile_XML_Text read and write through _User_Profile, so once it
            // is assigned these two lines store into that same record. The two XML texts after
            // them are copied into private properties of this object.
            User_ID = userProfile.User_ID;
            User_Profile_XML_Text = userProfile.User_Profile_XML_Text;
            User_Additional_TakeUp_Folders_XML_Text = userProfile.User_Additional_TakeUp_Folders_XML_Text;
            UserUiMenuLayoutXmlText = userProfile.UserUiMenuLayoutXmlText;
            // Starts as an empty settings object until Parse_Profile replaces it.
            UserProfileSettings = new UserProfileXml();
        }

        /// <summary>
        /// Creates a fresh record from the session's factory and builds the settings at once.
        /// _session and _User_Profile must be set first, because SetDefaultSettings_Deprc queries
        /// through _session and the User_ID setter writes into _User_Profile.
        /// </summary>
        public UserProfile(SessionBase session, short userId)
        {
            _session = session;
            _User_Profile = session.Factory.Create_Instance_IDA_User_Profile();
            User_ID = userId;
            // The dictionary is empty here, so every key gets its default;
            // Parse_General_Settings_Deprc then overwrites the keys that have a stored value and
            // leaves the defaults on the rest.
            SetDefaultSettings_Deprc(); 

            Parse_General_Settings_Deprc();
            Parse_Additional_TakeUp_Folders_Deprc();
            ParseUiMenuLayout_Deprc();

			// The converter reads the completed dictionary, so it has to run after the defaults
			// and parsing above.
			UserProfileSettings = ProfileConverter.ToUserProfileXml(this);
		}

        /// <summary>
        /// Writes both setting forms onto the record. The first is the profile text, rebuilt only
        /// when it is blank; the second is User_Settings_XML, the XML serialization of
        /// UserProfileSettings.
        /// </summary>
        public void Make_Profile_XML_Text()
        {
            // Is Called just prior to Saving to DB
            MakeProfile_Deprec();

            User_Settings_XML = ZendaRex.Helper.Xml.Utility.SerializeToXml(UserProfileSettings);
        }

        /// <summary>
        /// Leaves existing profile text as it is. Only a blank text is rebuilt from defaults plus
        /// whatever the parsers find, and the result is then copied to the record.
        /// </summary>
        private void MakeProfile_Deprec()
        {
            if (String.IsNullOrWhiteSpace(User_Profile_XML_Text))
            {
                // User Profile might not have been created since new database was implemented early 2012
                // so setup the defaults here, and save at the end
                SetDefaultSettings_Deprc();
                Parse_General_Settings_Deprc();
                Parse_Additional_TakeUp_Folders_Deprc();
                ParseUiMenuLayout_Deprc();

                // The rebuilt text lists every key in the dictionary, so after the defaults step
                // it includes every Setting_Enum member.
                User_Profile_XML_Text = MakeProfileText_Deprc();
            }
            _User_Profile.User_Profile_XML_Text = User_Profile_XML_Text;
        }

        /// <summary>
        /// Produces a profile element holding one setting section, with an add element per
        /// dictionary entry that carries the key name, the value text and the value's runtime type
        /// name. For example, Number_Of_Adding_Threads with its default 4 becomes an add element
        /// with value "4" and type "System.Int32", which Parse_General_Settings_Deprc reads back as
        /// an Int32.
        /// </summary>
        private string MakeProfileText_Deprc()
        {
            var xdom = new XmlDocument();
            var root = xdom.CreateElement("profile");
            var section = xdom.CreateElement("section");
            section.SetAttribute("name", "setting");

            foreach (var item in Settings)
            {
                var node = xdom.CreateElement("add");
                node.SetAttribute("name", item.Key.ToString());
                node.SetAttribute("value", item.Value.ToString());
                node.SetAttribute("type", item.Value.GetType().ToString());
                section.AppendChild(node);
            }
            root.AppendChild(section);
            xdom.AppendChild(root);
            return xdom.OuterXml;
        }

        /// <summary>
        /// Fills UserProfileSettings from User_Settings_XML when it holds text, otherwise from
        /// defaults merged with the profile text through ProfileConverter. Either way,
        /// LoadComplexDefaults runs last with the session.
        /// </summary>
        internal void Parse_Profile()
        {
            if (!String.IsNullOrWhiteSpace(User_Settings_XML))
            {
                XmlSerializer ser = new XmlSerializer(typeof(UserProfileXml));
                TextReader reader = new StringReader(User_Settings_XML);
                // The attached handlers have empty bodies, so unknown elements, attributes and
                // nodes in stored XML raise events that change nothing, and deserialization
                // carries on.
                ser.UnreferencedObject += Serializer_UnreferencedObject;
                ser.UnknownAttribute += Serializer_UnknownAttribute;
                ser.UnknownElement += Serializer_UnknownElement;
                ser.UnknownNode += Serializer_UnknownNode;

                UserProfileSettings = (UserProfileXml) ser.Deserialize(reader);
            }
            else
            {
                // A profile never saved with its settings, such as a new database's first user,
                // takes the default settings, as the profile conversion gives them.
                SetDefaultSettings_Deprc();
                // Unlike the constructor path, take-up folders and menu layout are not parsed on
                // this branch.
                Parse_General_Settings_Deprc();
                UserProfileSettings = ProfileConverter.ToUserProfileXml(this);
            }

            // Runs on both branches, so deserialized and converted settings get the same
            // session-based defaults.
            UserProfileSettings.LoadComplexDefaults(_session);
        }

        /// <summary>
        /// This handler and the three below have empty bodies; Parse_Profile attaches them, so each
        /// unmatched part of the stored XML is received and ignored.
        /// </summary>
        private void Serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            
        }

        private void Serializer_UnknownElement(object sender, XmlElementEventArgs e)
        {
            
        }

        private void Serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            
        }

        private void Serializer_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
            
        }

        #region "Default values"

        public bool Default_Search_Shows_All_Versions => false;

        public bool Default_Auto_Save_To_New_Version => true;

        /// <summary>
        /// The Node_Sort_Mode_ID default stores this value cast to int.
        /// </summary>
        public DocNode.NodeSortModeEnum SortModeNodeDefault => DocNode.NodeSortModeEnum.Alphabetical_A_To_Z;

        public bool Default_Open_Files_Are_ReadOnly_Unless_CheckOut => false;

        /// <summary>
        /// Evaluates to 86400, the product of 24 and 3600; it is stored as a Double under
        /// Document_Lock_Idle_TimeOut.
        /// </summary>
        public double Default_Document_Lock_Idle_TimeOut => 24*3600;

        /// <summary>
        /// Stored as a Double (3000) under Excel_Open_File_Wait_Time_Before_Save, so it is written
        /// with type System.Double.
        /// </summary>
        public double Default_Excel_Open_File_Wait_Time_Before_Save => 3000;

        /// <summary>
        /// Evaluates to 3600000, equal to 3600 times 1000, and is stored as a Double.
        /// </summary>
        public double Default_File_Process_Exited_Wait_Time => 3600000;
            
        /// <summary>
        /// Evaluates to 2592000000. The d suffix makes the last multiplication a double one; as int
        /// constants the product would exceed Int32.MaxValue (2147483647) and the expression would
        /// not compile.
        /// </summary>
        public double Default_Files_Removed_From_RecycleBin_After=> 30*24*3600*1000d;

        /// <summary>
        /// True only when User_ID passes InvalidValueConsts.IsValid_ID_Int32; IsValid_Save applies
        /// the same single test.
        /// </summary>
        public bool IsValid_Read
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID)) return false;
                return true;
            }
        }

        public bool IsValid_Save
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID)) return false;
                return true;
            }
        }

        #endregion


        /// <summary>
        /// Adds a default for each Setting_Enum member not yet in the dictionary and leaves present
        /// keys unchanged, so running it after parsing keeps stored values. Most defaults are
        /// literals or shared constants; the few that need data from storage read it once, before
        /// the loop.
        /// </summary>
        internal void SetDefaultSettings_Deprc()
        {
            // this method adds missing settings into the profile settings list
            var docMan = new BLDocumentManager(_session);
            // Property types are read once here and used only by the two column-ordering defaults
            // below.
            var docMetaIndexesIncludingSuppressed = docMan.Select_Document_Property_Type_List_FromDb(
                SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                PropType.Static_Type_Enum.ALL,
                null,null,
                PropType.EnumPropertyCategory.UserDefined,
                false, null, this);

            var userMan = new BLUserManager(_session);
            // The index queue node comes from the session's current user, read through
            // _session.Current_User_ID rather than this profile's User_ID; its Node_ID becomes the
            // TakeUp_NodeID default.
            var userinfo = userMan.Read_User_Info_ByID_FromDb(_session.Current_User_ID);
            var defaultQIndexingNode = userMan.GetUserIndexQueueNode(userinfo);

            // Enum.GetValues returns members sorted by value, so keys are handled in declaration
            // order; the AddToLocationMenuButtonEnum case depends on that.
            foreach (Setting_Enum keyEnum in Enum.GetValues(typeof(Setting_Enum)))
            {
                // If not present, force default setting in non-ui related (other methods set default ui setting)
                if (Settings.ContainsKey(keyEnum)) continue;

                switch (keyEnum)
                {
                    case Setting_Enum.Number_Of_Adding_Threads:
                        Settings[keyEnum] = 4;
                        break;
                    case Setting_Enum.TakeUpTakeAmount:
                        Settings[keyEnum] = 5;
                        break;
                    case Setting_Enum.Delete_Temp_Files_After_Days:
                        Settings[keyEnum] = 14;
                        break;
                    case Setting_Enum.IsSuppressIEPreviewErrors:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.OrderingDocumentInfoProperties:
                        // PropertySort.Alphabetical is 1, so each ordering default is the string
                        // "1" and is saved with type System.String, not Int32.
                        Settings[keyEnum] = ((int) System.Windows.Forms.PropertySort.Alphabetical).ToString();
                        break;
                    case Setting_Enum.OrderingFileMetaDataProperties:
                        Settings[keyEnum] = ((int) System.Windows.Forms.PropertySort.Alphabetical).ToString();
                        break;
                    case Setting_Enum.OrderingEmailMetaDataProperties:
                        Settings[keyEnum] = ((int) System.Windows.Forms.PropertySort.Alphabetical).ToString();
                        break;
                    case Setting_Enum.OrderingFormStormMetaDataProperties:
                        Settings[keyEnum] = ((int) System.Windows.Forms.PropertySort.Alphabetical).ToString();
                        break;
                    case Setting_Enum.OrderingExternalMetaDataProperties:
                        Settings[keyEnum] = ((int) System.Windows.Forms.PropertySort.Alphabetical).ToString();
                        break;
                    case Setting_Enum.OrderingSubPropertyProperties:
                        Settings[keyEnum] = ((int) System.Windows.Forms.PropertySort.Alphabetical).ToString();
                        break;
                    case Setting_Enum.RefreshViewsAfterAddDocuments:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.UseBetaSmartFolders:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.UseBetaPropertyDropdowns:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.IsWorkflowPanelCollapsed:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.IsDocumentMetadataPanelCollapsed:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.IsOfficeAddinsSaveAttachmentOnly:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.IsOfficeAddinsMoveDocuments:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.LastClientVersionUserHasLoggedInto:
                        Settings[keyEnum] = "0";
                        break;
                    case Setting_Enum.IncludSubFoldersWhenAdding:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.ToolbarMenuLayout:
                        // Both layout defaults are delimiter-terminated name lists built by
                        // GetSettingFromList.
                        Settings[keyEnum] = GetDefaultToolbarLayoutSetting();
                        break;
                    case Setting_Enum.HomeMenuLayout:
                        Settings[keyEnum] = GetDefaultHomenMenuLayourSetting();
                        break;
                    case Setting_Enum.ForceOfficeFilesToPreviewWith:
                        Settings[keyEnum] = String.Empty;
                        break;
                    case Setting_Enum.ForcePdfFilesToPreviewWith:
                        Settings[keyEnum] = String.Empty;
                        break;
                    case Setting_Enum.MsgPreviewingType:
                        Settings[keyEnum] = MsgPreviewingTypeEnum.PelsaRio.ToString();
                        break;
                    case Setting_Enum.CopyLastFileIDAddedToClipboard:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.ICareExpiredLastDisplayed:
                        // Stored as text in the ISO 8601 date-only format rather than as a
                        // DateTime, so it round-trips as System.String.
                        Settings[keyEnum] = System.DateTime.Today.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        break;
                    case Setting_Enum.IndexAutoSave:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.SearchAnywhereSearchesWordsInAnyOrder:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.ShowToolTipOnIndexValueAfterSelecting:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.ShowToolTipOnIndexValueAfterSelectingDurationMilliseconds:
                        Settings[keyEnum] = 3000;
                        break;
                    case Setting_Enum.IsAddFilesToDefaultFolder:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.IsAddFilesToCustomFolder:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.AddFilesToCustomFolderId:
                        Settings[keyEnum] = ConstsToRefactor.PublicDocumentsNodeId;
                        break;
                    case Setting_Enum.OfficeAddinNodeIdToAddDocumentsTo:
                        Settings[keyEnum] = 16;
                        break;
                    case Setting_Enum.FormCliQXMLDirectory:
                        Settings[keyEnum] = String.Empty;
                        break;
                    case Setting_Enum.FormCliQPDFDirectory:
                        Settings[keyEnum] = String.Empty;
                        break;
                    case Setting_Enum.HideIcareExpiredCannotReceiveUpdatesMessage:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.Use_Display_File_Name_For_Saving_File_Out:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.Cover_Sheet_Rtf:
                        Settings[keyEnum] = ConstsToRefactor.CoverSheetRtfDefault;
                        break;
                    case Setting_Enum.Save_Outlook_Attachments_As_Seperate_Files:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.Prefix_Added_Files_By_DocumentID:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.Cover_Sheet_Index_Type_List:
                        Settings[keyEnum] = ""; // Default of no covers sheets for any document type (blank)
                        break;
                    case Setting_Enum.Print_Cover_Sheet:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.Take_Up_File_Exclude_Filter:
                        // Nine file-name patterns, each followed by the session delimiter, the
                        // same trailing-delimiter shape that the menu layouts use.
                        Settings[keyEnum] = "~$*.doc" + SessionBase.Delimiter +
                                            "~$*.docx" + SessionBase.Delimiter +
                                            "*.tmp" + SessionBase.Delimiter +
                                            "~$*.xls" + SessionBase.Delimiter +
                                            "~$*.xlsx" + SessionBase.Delimiter +
                                            "~$*.ppt" + SessionBase.Delimiter +
                                            "~$*.pptx" + SessionBase.Delimiter +
                                            "Thumbs.db" + SessionBase.Delimiter +
                                            "Pp11thumbs.ptn*" + SessionBase.Delimiter;
                        break;
                    case Setting_Enum.Preview_File_Exclude_Filter:
                        Settings[keyEnum] = String.Empty; // none - default to all
                        break;
                    case Setting_Enum.Case_Sensitive_On_Search:
                        Settings[keyEnum] = false;
                        break;
                    case Setting_Enum.DocView_Sort_Direction:
                        Settings[keyEnum] = 0;
                        break;
                    case Setting_Enum.Search_Sort_Direction:
                        Settings[keyEnum] = 0;
                        break;
                    case Setting_Enum.DocView_Sort_Column:
                        Settings[keyEnum] = 0;
                        break;
                    case Setting_Enum.Search_Sort_Column:
                        Settings[keyEnum] = 0;
                        break;
                    case Setting_Enum.Saved_Search_Default:
                        Settings[keyEnum] = -1;
                        break;
                    case Setting_Enum.First_Time_IO_Opened:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.DateTime_Format:
                        Settings[keyEnum] = SessionBase.Default_Display_DateTime_Format;
                        break;
                    case Setting_Enum.Take_Up_File_Extension_Ignore_List:
                        Settings[keyEnum] = "tmp";
                        break;
                    case Setting_Enum.Open_File_Temp_Directory:
                        Settings[keyEnum] = String.Empty;
                        break;
                    case Setting_Enum.UserControl_FolderTree_Display_Tree_Index:
                        Settings[keyEnum] = System.Convert.ToInt32(ConstsToRefactor.Default_UserControl_FolderTree_Display_Tree_Index);
                        break;
                    case Setting_Enum.Copy_All_Versions:
                        Settings[keyEnum] = System.Convert.ToBoolean(ConstsToRefactor.Default_Copy_All_Versions);
                        break;
                    case Setting_Enum.MoveDocumentAfterIndexed:
                        Settings[keyEnum] = true;
                        break;
                    case Setting_Enum.TakeUp_Go_To_IndexQueue:
                        Settings[keyEnum] = System.Convert.ToBoolean(ConstsToRefactor.Default_TakeUp_Go_To_IndexQueue);
                        break;
                    case Setting_Enum.Node_Sort_Mode_ID:
                        Settings[keyEnum] = (int)SortModeNodeDefault;
                        break;
                    case Setting_Enum.Theme_Type:
                        Settings[keyEnum] = ConstsToRefactor.Default_Theme_Type;
                        break;
                    case Setting_Enum.Theme_Name:
                        Settings[keyEnum] = ConstsToRefactor.Default_Theme_Name;
                        break;
                    case Setting_Enum.TakeUp_Look_In_Sub_Folders:
                        Settings[keyEnum] = ConstsToRefactor.Default_TakeUp_Look_In_Sub_Folders;
                        break;

                    case Setting_Enum.Search_Columns_Ordering:
                        Settings[keyEnum] = ConstsToRefactor.Default_Seach_Columns_Ordering(_session, docMetaIndexesIncludingSuppressed);
                        break;
                    case Setting_Enum.DocView_Columns_Ordering:
                        Settings[keyEnum] = ConstsToRefactor.Default_DocView_Columns_Ordering(_session, docMetaIndexesIncludingSuppressed);
                        break;

                    case Setting_Enum.Auto_Save_To_New_Version:
                        Settings[keyEnum] = Default_Auto_Save_To_New_Version;
                        break;
                    case Setting_Enum.Max_Search_Results:
                        Settings[keyEnum] = ConstsToRefactor.Default_Max_Search_Results;
                        break;
                    case Setting_Enum.Open_Files_Are_ReadOnly_Unless_CheckOut:
                        Settings[keyEnum] = Default_Open_Files_Are_ReadOnly_Unless_CheckOut;
                        break;
                    case Setting_Enum.Is_Add_Document_Index_Later:
                        Settings[keyEnum] = ConstsToRefactor.Default_Add_File_Index_Later;
                        break;
                    case Setting_Enum.Is_Add_Document_Use_Last_Location:
                        Settings[keyEnum] = ConstsToRefactor.Default_Add_File_Use_Last_Location;
                        break;
                    case Setting_Enum.Open_File_Save_Poll:
                        Settings[keyEnum] = ConstsToRefactor.Default_Open_File_Save_Poll;
                        break;
                    case Setting_Enum.TakeUp_NodeID:
                        // Uses defaultQIndexingNode, read before the loop; this case indexes with
                        // the literal key, which equals keyEnum here.
                        Settings[Setting_Enum.TakeUp_NodeID] = defaultQIndexingNode.Node_ID;
                        break;
                    case Setting_Enum.TakeUp_Poll:
                        Settings[keyEnum] = ConstsToRefactor.Default_TakeUp_Poll;
                        break;
                    case Setting_Enum.Temp_File_Expiry:
                        Settings[keyEnum] = ConstsToRefactor.Default_Temp_File_Expiry;
                        break;
                    case Setting_Enum.TakeUp_Method:
                        Settings[keyEnum] = TakeUp_Method.Manual.ToString();
                        break;
                    case Setting_Enum.Document_Metadata_Ignore_List:
                        Settings[keyEnum] = ""; 
                        break;
                    case Setting_Enum.Email_Metadata_Ignore_List:
                        Settings[keyEnum] = "";
                        break;
                    case Setting_Enum.Use_Full_Text_Searching:
                        Settings[keyEnum] = ConstsToRefactor.Default_Use_Full_Text_Searching;
                        break;

                    case Setting_Enum.Default_Node:
                        Settings[keyEnum] = ConstsToRefactor.PublicDocumentsNodeId;
                        break;
                    case Setting_Enum.Add_Document_Use_Last_Location_Node:
                        Settings[keyEnum] = InvalidValueConsts.InvalidValueInt64;
                        break;
                    case Setting_Enum.Document_Lock_Idle_TimeOut:
                        Settings[keyEnum] = Default_Document_Lock_Idle_TimeOut;
                        break;
                    case Setting_Enum.Excel_Open_File_Wait_Time_Before_Save:
                        Settings[keyEnum] = Default_Excel_Open_File_Wait_Time_Before_Save;
                        break;
                    case Setting_Enum.File_Process_Exited_Wait_Time :
                        Settings[keyEnum] = Default_File_Process_Exited_Wait_Time;
                        break;
                    case Setting_Enum.Files_Removed_From_RecycleBin_After:
                        Settings[keyEnum] = Default_Files_Removed_From_RecycleBin_After;
                        break;
                    case Setting_Enum.Filter_Values_On_Search_Results:
                        Settings[keyEnum] = ConstsToRefactor.Default_Filter_Values_On_Search_Results;
                        break;

                    case Setting_Enum.Check_SQL_Connection_Timer_Poll:
                        Settings[keyEnum] = ConstsToRefactor.Default_Check_SQL_Connection_Timer_Poll;
                        break;

                    case Setting_Enum.Font:
                        Settings[keyEnum] = ConstsToRefactor.Default_Font;
                        break;

                    case Setting_Enum.AddToLocationMenuButtonEnum:
                        // Reads Is_Add_Document_Use_Last_Location, which is set by now either from
                        // stored values or earlier in this loop, because its member comes first in
                        // Setting_Enum. The value goes through its text form, so a stored "True"
                        // or a boxed true gives UseLastLocationWhenAdding, and false gives
                        // AddToPublicDocuments. Any other text makes Convert.ToBoolean throw
                        // FormatException.
                        if (Convert.ToBoolean(Settings[Setting_Enum.Is_Add_Document_Use_Last_Location].ToString()))
                            Settings[keyEnum] = UiMenuItemEnum.UseLastLocationWhenAdding.ToString();
                        else
                            Settings[keyEnum] = UiMenuItemEnum.AddToPublicDocuments.ToString();
                        break;
                   
                    default:
                        // Members without a case, for example the Form_Main_Default_ keys,
                        // IndexTool, CommonIndexes and Take_Up_File_Prefix_Ignore_List, get an
                        // empty string, which GetSetting treats as no value.
                        Settings[keyEnum] = "";
                        break;
                }
            }
        }


        /// <summary>
        /// Returns default(Tone) for null or a blank string, for example null for a class type or 0
        /// for int. Any other object is turned into text with ToString and deserialized as Tone by
        /// the helper.
        /// </summary>
        public static Tone GetFromXml<Tone>(object xml)
        {
            if (xml == null) return default(Tone);
            if (xml is string && String.IsNullOrWhiteSpace(xml.ToString())) return default(Tone);

            return ZendaRex.Helper.Xml.Utility.DeseralizeFromXml<Tone>(xml.ToString());
        }

        #region "Serialise to xml"

        /// <summary>
        /// The explicit type argument List&lt;T&gt; binds the inner call to the single-object
        /// overload below, so this method does not call itself.
        /// </summary>
        public static string SerializeToXml<T>(List<T> settings)
        {
            return SerializeToXml<List<T>>(settings);
        }

        /// <summary>
        /// Hands the value to the helper's SerializeToXml with T as the serialized type.
        /// </summary>
        public static string SerializeToXml<T>(T settings)
        {
            return ZendaRex.Helper.Xml.Utility.SerializeToXml<T>(settings);
        }

        /// <summary>
        /// Serializes the list through the helper, typed as List&lt;Tone&gt;.
        /// </summary>
        public static string SerializeToXmlWithChildClass<Tone, TTwo>(List<Tone> settings)
        {
            return ZendaRex.Helper.Xml.Utility.SerializeToXml<List<Tone>>(settings);
        }

        #endregion

        /// <summary>
        /// Overlays stored profile values onto the dictionary, returning early for blank text, a
        /// missing setting section or no add elements. An add element is kept only when its name
        /// matches a Setting_Enum member exactly and its type attribute is one of the listed type
        /// names. It then overwrites any current value for that key, so when names repeat the last
        /// one wins.
        /// </summary>
        internal void Parse_General_Settings_Deprc()
        {
            if (String.IsNullOrEmpty(User_Profile_XML_Text)) return;
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(User_Profile_XML_Text);
            var section = (XmlElement) doc.SelectSingleNode("//section[@name='setting']");
            if (section == null) return;
            var nodes = section.SelectNodes("//add");
            if (nodes.Count == 0) return;
            foreach (XmlElement node in nodes)
            {
                var name = node.GetAttribute("name");
                var value = node.GetAttribute("value");
                var type = node.GetAttribute("type");

                if (!Enum.IsDefined(typeof (Setting_Enum), name))
                {
                    continue; // This is prob shouldn't assert as can lose values if knwon setting was removed later. 
                }

                // A failed conversion falls back by type: InvalidValueInt32 or InvalidValueInt64
                // for integers, false for booleans, and zero for the other numeric types. A type
                // name that matches no case leaves the key as it was, so the default filled
                // earlier stays.
                switch (type)
                {
                    case "System.String":
                        Settings[(Setting_Enum) Enum.Parse(typeof (Setting_Enum), name)] = value;
                        break;
                    case "System.Int32":
                        Settings[(Setting_Enum) Enum.Parse(typeof (Setting_Enum), name)] =
                            ConversionHelper.GetInt32FromObject(value, InvalidValueConsts.InvalidValueInt32);
                        break;
                    case "System.Int64":
                        Settings[(Setting_Enum) Enum.Parse(typeof (Setting_Enum), name)] =
                            ConversionHelper.GetInt64FromObject(value, InvalidValueConsts.InvalidValueInt64);
                        break;
                    case "System.Boolean":
                        Settings[(Setting_Enum) Enum.Parse(typeof (Setting_Enum), name)] =
                            ConversionHelper.GetBooleanFromObject(value, false);
                        break;
                    case "System.Double":
                        Settings[(Setting_Enum)Enum.Parse(typeof(Setting_Enum), name)] =
                            ConversionHelper.GetDoubleFromObject(value, 0);
                        break;
                    case "System.Float":
                        Settings[(Setting_Enum)Enum.Parse(typeof(Setting_Enum), name)] =
                            ConversionHelper.GetFloatFromObject(value, 0);
                        break;
                    case "System.Decimal":
                        Settings[(Setting_Enum)Enum.Parse(typeof(Setting_Enum), name)] =
                            ConversionHelper.GetDecimalFromObject(value, System.Decimal.Zero);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes User_Additional_TakeUp_Folders into a root element with one setting section and
        /// one takeupfolder element per path, the shape Parse_Additional_TakeUp_Folders_Deprc
        /// reads. An empty list still yields the root and an empty section.
        /// </summary>
        public void Make_XML_From_User_Additional_TakeUp_Folders()
        {
            var xdom = new XmlDocument();
            var root = xdom.CreateElement("root");
            var section = xdom.CreateElement("section");
            section.SetAttribute("name", "setting");
            foreach (var item in User_Additional_TakeUp_Folders)
            {
                var node = xdom.CreateElement("takeupfolder");
                node.SetAttribute("path", item);
                section.AppendChild(node);
            }
            root.AppendChild(section);
            xdom.AppendChild(root);
            User_Additional_TakeUp_Folders_XML_Text = xdom.OuterXml;
        }

        /// <summary>
        /// Writes each pair's Key as menuTabId and its Value as menuItemId, in list order, into the
        /// shape ParseUiMenuLayout_Deprc reads, and stores the result in UserUiMenuLayoutXmlText.
        /// UserUiMenuLayout must not be null when this runs, since foreach over null throws
        /// NullReferenceException.
        /// </summary>
        public void MakeUserUiMenuLayoutXmlText()
        {
            //<UiMenuLayout>
            //  <section name="setting">
            //	    <menuItem	menuTabId="0" menuItemId="3" />
            //	    <menuItem	menuTabId="0" menuItemId="7" />
            //  </section>
            //</UiMenuLayout>

            var xdom = new XmlDocument();
            var root = xdom.CreateElement("UiMenuLayout");
            var section = xdom.CreateElement("section");
            section.SetAttribute("name", "setting");
            foreach (var item in UserUiMenuLayout)
            {
                var node = xdom.CreateElement("menuItem");
                node.SetAttribute("menuTabId", item.Key.ToString());
                node.SetAttribute("menuItemId", item.Value.ToString());
                section.AppendChild(node);
            }
            root.AppendChild(section);
            xdom.AppendChild(root);
            UserUiMenuLayoutXmlText = xdom.OuterXml;
        }

        /// <summary>
        /// Does nothing for a null profile; otherwise a BLUserManager built on the given session
        /// saves it.
        /// </summary>
        public static void SaveSpecificUserProfile(SessionBase session, UserProfile profile)
        {
            if (profile != null)
            {
                var userManager = new BLUserManager(session);
                userManager.Save_User_Profile(profile);
            }
        }

        /// <summary>
        /// Replacing this record changes what User_ID, User_Profile_XML_Text and User_Settings_XML
        /// return and where they write.
        /// </summary>
        internal IDAUserProfile X_User_Profile
        {
            get { return _User_Profile; }
            set { _User_Profile = value; }
        }

        /// <summary>
        /// Passes through to _User_Profile with no storage of its own; reading or writing it while
        /// _User_Profile is null throws NullReferenceException.
        /// </summary>
        public short User_ID
        {
            get { return _User_Profile.User_ID; }
            set { _User_Profile.User_ID = value; }

        }

        /// <summary>
        /// Profile XML text with add elements, kept on the record; MakeProfile_Deprec rebuilds it
        /// only when it is blank.
        /// </summary>
        public string User_Profile_XML_Text
        {
            get { return _User_Profile.User_Profile_XML_Text; }
            set { _User_Profile.User_Profile_XML_Text = value; }
        }

        /// <summary>
        /// XML of UserProfileSettings, written by Make_Profile_XML_Text and read by Parse_Profile,
        /// and kept on the record.
        /// </summary>
        public string User_Settings_XML
        {
            get { return _User_Profile.User_Settings_XML; }
            set { _User_Profile.User_Settings_XML = value; }
        }

        /// <summary>
        /// Set by both constructors; it is used when defaults are built and when Parse_Profile
        /// loads complex defaults.
        /// </summary>
        private SessionBase _session;
    }
}
