/*
 * Gives typed read and write access to the program's stored settings by forwarding each property
 * to a static member of RegistryConnector. The settings cover database connection details,
 * remembered sign-in choices, Office task pane layout, Outlook automation flags and logging
 * options. The constructor writes the registry key and path into RegistryManager. The properties
 * keep no state of their own, so each read and write goes to RegistryConnector at the moment it is
 * made. Through the interface the database type is an int, which is cast to EnumDatabaseType on
 * the way in. Four setters throw, so those values can be read but not written through this class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MeltaRex.Domain.Connection;
using static MeltaRex.Domain.Connection.DatabaseType;

namespace MeltaRex.Domain.Registry
{
    /// <summary>
    /// Exposes the stored settings through IConnectionSettings and other named properties. Every
    /// property passes straight through to static RegistryConnector members, so all instances read
    /// and write the same values.
    /// </summary>
    public class RegistrySettings : IConnectionSettings
    {
        /// <summary>
        /// This sets process-wide static state rather than per-instance fields. Creating a second
        /// instance with a different key or path redirects every existing instance as well. Create
        /// it before any other access so reads use the intended hive and path.
        /// </summary>
        public RegistrySettings(Microsoft.Win32.RegistryKey registryKey, string registryPath)
        {
            // Per-user settings use this key. The local machine settings bypass it and use only
            // the path.
            RegistryManager.RegistryKey = registryKey;
            // The path must end with a backslash, because RegistryManager appends category names
            // to it directly.
            RegistryManager.RegistryPath = registryPath;
        }

        /// <summary>
        /// Held as one string that this class neither parses nor checks, so any format rules belong
        /// to the code that reads the value.
        /// </summary>
        public string MultiDbConnSettings
        {
            // Each get calls RegistryConnector anew and nothing is cached here, so two reads can
            // return different values if something writes in between.
            get { return RegistryConnector.MultiDbConnSettings; }
            set { RegistryConnector.MultiDbConnSettings = value; }
        }

        /// <summary>
        /// One of three separate startup sign-in flags, along with Word and Outlook further down.
        /// Setting one leaves the others as they were.
        /// </summary>
        public bool LogInToPelsaRioOnExcelComAddinStartup
        {
            get { return RegistryConnector.LogInToPelsaRioOnExcelComAddinStartup; }
            set { RegistryConnector.LogInToPelsaRioOnExcelComAddinStartup = value; }
        }

        public bool LogInToPelsaRioOnWordComAddinStartup
        {
            get { return RegistryConnector.LogInToPelsaRioOnWordComAddinStartup; }
            set { RegistryConnector.LogInToPelsaRioOnWordComAddinStartup = value; }
        }

        /// <summary>
        /// The nullable sizes let a null mean no size has been stored yet, as distinct from a
        /// stored zero.
        /// </summary>
        public int? OfficeTaskPanePreviewHeight
        {
            // Six task panes share the same four properties: an int dock position, a nullable
            // width and height, and a visible flag. The panes are Preview, DocumentView,
            // DocumentFolders, DocumentSearch, DocumentProperties and MixedView1.
            get { return RegistryConnector.OfficeTaskPanePreviewHeight; }
            // Null is passed on unchanged, and so is any zero or negative int, because this class
            // enforces no range on sizes.
            set { RegistryConnector.OfficeTaskPanePreviewHeight = value; }
        }

        public int? OfficeTaskPanePreviewWidth
        {
            get { return RegistryConnector.OfficeTaskPanePreviewWidth; }
            set { RegistryConnector.OfficeTaskPanePreviewWidth = value; }
        }

        public bool OfficeAddinsFileToIOAfterSendMessage
        {
            // A plain flag passed through as is. Nothing in this class reads it or ties it to
            // other settings.
            get { return RegistryConnector.OfficeAddinsFileToIOAfterSendMessage; }
            set { RegistryConnector.OfficeAddinsFileToIOAfterSendMessage = value; }

        }
        /// <summary>
        /// Stored as a plain int. This class does not check that it is a valid dock position.
        /// </summary>
        public int OfficeTaskPaneDocumentViewDockPosition
        {
            // Unlike the sizes, the dock position is a non-nullable int, so this class cannot
            // report that no position has been stored.
            get { return RegistryConnector.OfficeTaskPaneDocumentViewDockPosition; }
            set { RegistryConnector.OfficeTaskPaneDocumentViewDockPosition = value; }
        }

        public int? OfficeTaskPaneDocumentViewWidth
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentViewWidth; }
            set { RegistryConnector.OfficeTaskPaneDocumentViewWidth = value; }
        }
        public int? OfficeTaskPaneDocumentViewHeight
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentViewHeight; }
            set { RegistryConnector.OfficeTaskPaneDocumentViewHeight = value; }
        }
        public bool OfficeTaskPaneDocumentViewVisible
        {
            // Visibility and size are stored separately here, so hiding a pane through this flag
            // leaves its width and height as they were.
            get { return RegistryConnector.OfficeTaskPaneDocumentViewVisible; }
            set { RegistryConnector.OfficeTaskPaneDocumentViewVisible = value; }
        }

        /// <summary>
        /// Follows the same four-property pattern as DocumentView above, using its own
        /// RegistryConnector members.
        /// </summary>
        public int OfficeTaskPaneDocumentFoldersDockPosition
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentFoldersDockPosition; }
            set { RegistryConnector.OfficeTaskPaneDocumentFoldersDockPosition = value; }
        }

        public int? OfficeTaskPaneDocumentFoldersWidth
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentFoldersWidth; }
            set { RegistryConnector.OfficeTaskPaneDocumentFoldersWidth = value; }
        }
        public int? OfficeTaskPaneDocumentFoldersHeight
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentFoldersHeight; }
            set { RegistryConnector.OfficeTaskPaneDocumentFoldersHeight = value; }
        }
        public bool OfficeTaskPaneDocumentFoldersVisible
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentFoldersVisible; }
            set { RegistryConnector.OfficeTaskPaneDocumentFoldersVisible = value; }
        }
        /// <summary>
        /// The Preview pane's dock position and visible flag sit apart from its width and height
        /// near the top, but all four belong to the same pane.
        /// </summary>
        public int OfficeTaskPanePreviewDockPosition
        {
            get { return RegistryConnector.OfficeTaskPanePreviewDockPosition; }
            set { RegistryConnector.OfficeTaskPanePreviewDockPosition = value; }
        }

        public bool OfficeTaskPanePreviewVisible
        {
            get { return RegistryConnector.OfficeTaskPanePreviewVisible; }
            set { RegistryConnector.OfficeTaskPanePreviewVisible = value; }
        }

        /// <summary>
        /// Same four-property pattern, with no link to the other panes' values.
        /// </summary>
        public int OfficeTaskPaneDocumentSearchDockPosition
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentSearchDockPosition; }
            set { RegistryConnector.OfficeTaskPaneDocumentSearchDockPosition = value; }
        }

        public int? OfficeTaskPaneDocumentSearchWidth
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentSearchWidth; }
            set { RegistryConnector.OfficeTaskPaneDocumentSearchWidth = value; }
        }
        public int? OfficeTaskPaneDocumentSearchHeight
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentSearchHeight; }
            set { RegistryConnector.OfficeTaskPaneDocumentSearchHeight = value; }
        }
        public bool OfficeTaskPaneDocumentSearchVisible
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentSearchVisible; }
            set { RegistryConnector.OfficeTaskPaneDocumentSearchVisible = value; }
        }
        /// <summary>
        /// Same four-property pattern, with no link to the other panes' values.
        /// </summary>
        public int OfficeTaskPaneDocumentPropertiesDockPosition
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentPropertiesDockPosition; }
            set { RegistryConnector.OfficeTaskPaneDocumentPropertiesDockPosition = value; }
        }

        public int? OfficeTaskPaneDocumentPropertiesWidth
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentPropertiesWidth; }
            set { RegistryConnector.OfficeTaskPaneDocumentPropertiesWidth = value; }
        }
        public int? OfficeTaskPaneDocumentPropertiesHeight
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentPropertiesHeight; }
            set { RegistryConnector.OfficeTaskPaneDocumentPropertiesHeight = value; }
        }
        public bool OfficeTaskPaneDocumentPropertiesVisible
        {
            get { return RegistryConnector.OfficeTaskPaneDocumentPropertiesVisible; }
            set { RegistryConnector.OfficeTaskPaneDocumentPropertiesVisible = value; }
        }


        /// <summary>
        /// MixedView1's width and height appear further down, after the Outlook properties. All
        /// four still map to RegistryConnector members for this one pane.
        /// </summary>
        public int OfficeTaskPaneMixedView1DockPosition
        {
            get { return RegistryConnector.OfficeTaskPaneMixedView1DockPosition; }
            set { RegistryConnector.OfficeTaskPaneMixedView1DockPosition = value; }
        }

        public bool OfficeTaskPaneMixedView1Visible
        {
            get { return RegistryConnector.OfficeTaskPaneMixedView1Visible; }
            set { RegistryConnector.OfficeTaskPaneMixedView1Visible = value; }
        }


        public bool OutlookIsEmailAutomationOn
        {
            // The three Outlook properties are independent here. Turning automation on does not
            // require a folder id, and clearing the folder id does not turn automation off.
            get { return RegistryConnector.OutlookIsEmailAutomationOn; }
            set { RegistryConnector.OutlookIsEmailAutomationOn = value; }
        }
        public string OutlookEmailAutomationFolderId

        {
            // The folder id is an opaque string to this class, and null or empty values pass
            // through without a check.
            get { return RegistryConnector.OutlookEmailAutomationFolderId; }
            set { RegistryConnector.OutlookEmailAutomationFolderId = value; }
        }


        public bool OutlookIsAutomatedFilesToDirect

        {
            // A flag only. This class does not check it against OutlookIsEmailAutomationOn.
            get { return RegistryConnector.OutlookIsAutomatedFilesToDirect; }
            set { RegistryConnector.OutlookIsAutomatedFilesToDirect = value; }
        }

        public int? OfficeTaskPaneMixedView1Width
        {
            get { return RegistryConnector.OfficeTaskPaneMixedView1Width; }
            set { RegistryConnector.OfficeTaskPaneMixedView1Width = value; }
        }
        public int? OfficeTaskPaneMixedView1Height
        {
            get { return RegistryConnector.OfficeTaskPaneMixedView1Height; }
            set { RegistryConnector.OfficeTaskPaneMixedView1Height = value; }
        }


        /// <summary>
        /// Null means no window bounds have been stored.
        /// </summary>
        public Rectangle? PelsaRioComAddinIndexWindowBounds
        {
            get { return RegistryConnector.PelsaRioComAddinIndexWindowBounds; }
            set { RegistryConnector.PelsaRioComAddinIndexWindowBounds = value; }
        }
        /// <summary>
        /// Two splitter heights, each nullable like the pane sizes, so null and zero stay distinct.
        /// </summary>
        public int? PelsaRioOfficePropsSplitter1Height

        {
            get { return RegistryConnector.PelsaRioOfficePropsSplitter1Height; }
            set { RegistryConnector.PelsaRioOfficePropsSplitter1Height = value; }
        }

        public int? PelsaRioOfficePropsSplitter2Height

        {
            get { return RegistryConnector.PelsaRioOfficePropsSplitter2Height; }
            set { RegistryConnector.PelsaRioOfficePropsSplitter2Height = value; }
        }

        public bool LogInToPelsaRioOnOutlookComAddinStartup
        {
            get { return RegistryConnector.LogInToPelsaRioOnOutlookComAddinStartup; }
            set { RegistryConnector.LogInToPelsaRioOnOutlookComAddinStartup = value; }
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through IConnectionSettings. The int is
        /// cast to and from EnumDatabaseType without a range check, so any integer passes through
        /// as is.
        /// </summary>
        int IConnectionSettings.ConnectionDatabaseType
        {
            // The getter casts the stored enum to its underlying int. For example, a member whose
            // value is 2 comes back as 2.
            get { return (int)RegistryConnector.Connection_Database_Type; }
            // C# allows any int to be cast to an enum, so a value such as 99 with no matching
            // member is stored as (EnumDatabaseType)99 rather than rejected.
            set { RegistryConnector.Connection_Database_Type = (DatabaseType.EnumDatabaseType)value; }
        }

        /// <summary>
        /// This class stores the connection-file choice and the server fields below side by side
        /// and clears neither when the other changes.
        /// </summary>
        public bool UseConnectionFile
        {
            get { return RegistryConnector.Connection_Use_Connection_File; }
            set { RegistryConnector.Connection_Use_Connection_File = value; }
        }

        /// <summary>
        /// This plain name can be written, while SelectedConnectionFileNamePair further down cannot
        /// be set through this class.
        /// </summary>
        public string SelectedConnectionFileName
        {
            get { return RegistryConnector.Connection_Selected_Connection_File_Name; }
            set { RegistryConnector.Connection_Selected_Connection_File_Name = value; }
        }

        public string ServerName
        {
            get { return RegistryConnector.Connection_Server_Name; }
            set { RegistryConnector.Connection_Server_Name = value; }
        }

        public string Database
        {
            get { return RegistryConnector.Connection_Database_Name; }
            set { RegistryConnector.Connection_Database_Name = value; }
        }

        public bool UseWindowsAuthentication
        {
            // Setting this to true leaves UserName and Password stored as they were, because this
            // class clears neither.
            get { return RegistryConnector.Connection_Use_Windows_Authentication; }
            set { RegistryConnector.Connection_Use_Windows_Authentication = value; }
        }

        public string UserName
        {
            get { return RegistryConnector.Connection_User_Name; }
            set { RegistryConnector.Connection_User_Name = value; }
        }

        /// <summary>
        /// Passes the connection password straight through, with no transformation in this class.
        /// </summary>
        public string Password
        {
            get { return RegistryConnector.Connection_Password; }
            set { RegistryConnector.Connection_Password = value; }
        }

        /// <summary>
        /// Read-only in practice. Assigning a value always throws.
        /// </summary>
        public string DefaultTextMask
        {
            get { return RegistryConnector.Default_Text_Mask; }
            // The thrown type is the base Exception with no message. Generic code that assigns
            // every property with a public setter, such as a copy loop, stops at this property.
            set { throw new Exception(); }
        }

        /// <summary>
        /// Writable, so callers can clear the first-run flag once the first-run setup has been
        /// handled.
        /// </summary>
        public bool IsFirstTimeRunOnWindowsProfileAfterInstall
        {
            get { return RegistryConnector.IsFirstTimeRunOnWindowsProfileAfterInstall; }
            set { RegistryConnector.IsFirstTimeRunOnWindowsProfileAfterInstall = value; }
        }

        /// <summary>
        /// Null means no timeout has been set, as distinct from zero.
        /// </summary>
        public int? CommandTimeoutSeconds
        {
            // No range check is done here, so a negative or zero value passes through just as a
            // positive one does.
            get { return RegistryConnector.Connection_Command_Timeout_Seconds; }
            set { RegistryConnector.Connection_Command_Timeout_Seconds = value; }
        }

        public string CommandTimeoutDisplayText
        {
            // Stored separately from CommandTimeoutSeconds. Setting the seconds does not update
            // this text, so a caller that changes one must set the other to keep them matched.
            get { return RegistryConnector.Connection_Command_Timeout_Display_Text; }
            set { RegistryConnector.Connection_Command_Timeout_Display_Text = value; }
        }

        /// <summary>
        /// Read-only in practice. Assigning a value always throws.
        /// </summary>
        public string DefaultNewConnectionFileText
        {
            get { return RegistryConnector.Default_New_Connection_File_Text; }
            // Throws the same way as DefaultTextMask, so neither default text can be written
            // through this class.
            set { throw new Exception(); }
        }

        public bool UseActiveDirectory
        {
            // UseActiveDirectory and UseWindowsAuthentication are independent flags, and this
            // class lets both be true at once.
            get { return RegistryConnector.Connection_UseActiveDirectory; }
            set { RegistryConnector.Connection_UseActiveDirectory = value; }
        }

        public bool IsSettingConfigured
        {
            // A stored flag, not a computed one. Writing a server name or database here does not
            // set it, so the caller has to set it explicitly.
            get { return RegistryConnector.Connection_Is_Setting_Configured; }
            set { RegistryConnector.Connection_Is_Setting_Configured = value; }
        }

        public bool IsRememberUserName
        {
            // The remember flags and the remembered values are independent here. Clearing
            // IsRememberUserName does not erase RememberedUserName, and the same holds for the
            // password pair.
            get { return RegistryConnector.User_Is_Remember_User_Name; }
            set { RegistryConnector.User_Is_Remember_User_Name = value; }
        }

        public bool IsRememberPassword
        {
            get { return RegistryConnector.User_Is_Remember_Password; }
            set { RegistryConnector.User_Is_Remember_Password = value; }
        }

        public bool IsSignInAutomatically
        {
            // Not tied to IsRememberPassword in this class, so it can be true while no password is
            // remembered.
            get { return RegistryConnector.User_Is_Sign_In_Automatically; }
            set { RegistryConnector.User_Is_Sign_In_Automatically = value; }
        }

        public string RememberedUserName
        {
            get { return RegistryConnector.User_Remembered_User_Name; }
            set { RegistryConnector.User_Remembered_User_Name = value; }
        }

        /// <summary>
        /// Passes the remembered password straight through, with no transformation in this class.
        /// </summary>
        public string RememberedPassword
        {
            get { return RegistryConnector.User_Remembered_Password; }
            set { RegistryConnector.User_Remembered_Password = value; }
        }

        /// <summary>
        /// The getter reads from RegistryConnector, but the setter always throws
        /// NotImplementedException.
        /// </summary>
        public List<KeyValuePair<string, string>> ConnectionFilePairList
        {
            // Unlike ConnectionFileList further down, which accepts writes, this pair form can
            // only be read through this class.
            get { return RegistryConnector.Connection_Connection_File_Pair_List; }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// The getter reads from RegistryConnector, but the setter always throws
        /// NotImplementedException.
        /// </summary>
        public KeyValuePair<string, string> SelectedConnectionFileNamePair
        {
            // KeyValuePair is a struct, so the getter hands out a copy, and editing it cannot
            // change what RegistryConnector holds.
            get { return RegistryConnector.Connection_Selected_Connection_File_Name_Pair; }
            set { throw new NotImplementedException(); }
        }

        public string ConnectionDatabaseTypeName
        {
            // Kept apart from the interface's int database type. Setting one does not update the
            // other in this class, so the two can disagree.
            get { return RegistryConnector.Connection_Database_Type_Name; }
            set { RegistryConnector.Connection_Database_Type_Name = value; }
        }

        /// <summary>
        /// Returns whatever array RegistryConnector gives back. This class makes no copy.
        /// </summary>
        public string[] ConnectionFileList
        {
            get { return RegistryConnector.Connection_Connection_File_List; }
            // Hands the caller's array reference straight to RegistryConnector, and null passes
            // through without a check.
            set { RegistryConnector.Connection_Connection_File_List = value; }
        }

        /// <summary>
        /// The LocalMachine properties are kept separately from their per-user counterparts, so
        /// setting one never changes the other.
        /// </summary>
        public bool LocalMachineConnectionUseConnectionFile
        {
            get { return RegistryConnector.LocalMachine_Connection_Use_Connection_File; }
            set { RegistryConnector.LocalMachine_Connection_Use_Connection_File = value; }
        }

        /// <summary>
        /// The machine-wide connection set mirrors eight of the per-user members. It has no
        /// database type, Active Directory flag, timeout or remember options.
        /// </summary>
        public string LocalMachineConnectionServerName
        {
            get { return RegistryConnector.LocalMachine_Connection_Server_Name; }
            set { RegistryConnector.LocalMachine_Connection_Server_Name = value; }
        }

        public string LocalMachineConnectionDatabaseName
        {
            get { return RegistryConnector.LocalMachine_Connection_Database_Name; }
            set { RegistryConnector.LocalMachine_Connection_Database_Name = value; }
        }

        public bool LocalMachineConnectionUseWindowsAuthentication
        {
            get { return RegistryConnector.LocalMachine_Connection_Use_Windows_Authentication; }
            // As with the per-user pair, setting this leaves the stored machine user name and
            // password unchanged.
            set { RegistryConnector.LocalMachine_Connection_Use_Windows_Authentication = value; }
        }

        public string LocalMachineConnectionUserName
        {
            get { return RegistryConnector.LocalMachine_Connection_User_Name; }
            set { RegistryConnector.LocalMachine_Connection_User_Name = value; }
        }

        public string LocalMachineConnectionPassword
        {
            get { return RegistryConnector.LocalMachine_Connection_Password; }
            set { RegistryConnector.LocalMachine_Connection_Password = value; }
        }

        public string[] LocalMachineConnectionConnectionFileList
        {
            get { return RegistryConnector.LocalMachine_Connection_Connection_File_List; }
            // Like ConnectionFileList, the array reference passes through with no copy in this
            // class.
            set { RegistryConnector.LocalMachine_Connection_Connection_File_List = value; }
        }

        public string LocalMachineConnectionSelectedConnectionFileName
        {
            get { return RegistryConnector.LocalMachine_Connection_Selected_Connection_File_Name; }
            set { RegistryConnector.LocalMachine_Connection_Selected_Connection_File_Name = value; }
        }

        public bool ComAddinLoggingEnabled
        {
            // Enabling logging here does not check that ComAddinLogFolder is set or that the
            // folder exists.
            get { return RegistryConnector.ComAddin_Logging_Enabled; }
            set { RegistryConnector.ComAddin_Logging_Enabled = value; }
        }

        public string ComAddinLogFolder
        {
            get { return RegistryConnector.ComAddin_Log_Folder;}
            // The folder path passes through as a plain string, with no trimming, existence check
            // or trailing-backslash handling in this class.
            set { RegistryConnector.ComAddin_Log_Folder = value; }
        }

        /// <summary>
        /// Maps to a LocalMachine value, whereas ComAddinLoggingEnabled does not carry that prefix.
        /// </summary>
        public bool DesktopLoggingEnabled
        {
            get { return RegistryConnector.LocalMachine_Desktop_Logging_Enabled; }
            set { RegistryConnector.LocalMachine_Desktop_Logging_Enabled = value; }
        }

        public string DesktopLogFolder
        {
            // This folder is separate from ComAddinLogFolder, so the two kinds of logging can
            // point to different places.
            get { return RegistryConnector.LocalMachine_Desktop_Log_Folder; }
            set { RegistryConnector.LocalMachine_Desktop_Log_Folder = value; }
        }
    }
}
