/*
 * Collects the current user's connection settings from the static members of RegistryConnector
 * into a new UserRegistryConnectionSettings. Every property of that target class is a read-write
 * auto-property, so it keeps whatever it is given. MultiDbConnSettings differs here, because its
 * interface-only members are fixed or kept out of XML. The builder method is internal, so only
 * this assembly can create a snapshot this way.
 */
using MeltaRex.Domain.Registry;

namespace MeltaRex.Domain.Connection
{
    public static class UserRegistry
    {
        /// <summary>
        /// Each value is read once, at call time, so the returned object is a snapshot that does
        /// not follow later RegistryConnector changes. The database type is stored as an int, the
        /// same form in which MultiDbConnSettings reports MSSQL as 1. The window-size, index-window
        /// bounds, startup-login and LocalMachine properties are never assigned here, so they stay
        /// at their defaults of null or false.
        /// </summary>
        internal static UserRegistryConnectionSettings GetUserRegistryConnectionSettings()
        {
            var ret = new UserRegistryConnectionSettings
                      {
                          CommandTimeoutDisplayText = RegistryConnector.Connection_Command_Timeout_Display_Text,
                          ConnectionDatabaseType = (int) RegistryConnector.Connection_Database_Type,
                          CommandTimeoutSeconds = RegistryConnector.Connection_Command_Timeout_Seconds,
                          ConnectionDatabaseTypeName = RegistryConnector.Connection_Database_Type_Name,
                          ConnectionFileList = RegistryConnector.Connection_Connection_File_List,

                          ConnectionFilePairList = RegistryConnector.Connection_Connection_File_Pair_List,
                          Database = RegistryConnector.Connection_Database_Name,
                          DefaultNewConnectionFileText = RegistryConnector.Default_New_Connection_File_Text,

                          DefaultTextMask = RegistryConnector.Default_Text_Mask,

                          IsFirstTimeRunOnWindowsProfileAfterInstall =
                              RegistryConnector.IsFirstTimeRunOnWindowsProfileAfterInstall,
                          IsRememberPassword = RegistryConnector.User_Is_Remember_Password,
                          IsRememberUserName = RegistryConnector.User_Is_Remember_User_Name,
                          IsSettingConfigured = RegistryConnector.Connection_Is_Setting_Configured,
                          IsSignInAutomatically = RegistryConnector.User_Is_Sign_In_Automatically,
                          Password = RegistryConnector.Connection_Password,
                          RememberedPassword = RegistryConnector.User_Remembered_Password,
                          RememberedUserName = RegistryConnector.User_Remembered_User_Name,
                          SelectedConnectionFileName = RegistryConnector.Connection_Selected_Connection_File_Name,
                          SelectedConnectionFileNamePair =
                              RegistryConnector.Connection_Selected_Connection_File_Name_Pair,
                          ServerName = RegistryConnector.Connection_Server_Name,
                          UseActiveDirectory = RegistryConnector.Connection_UseActiveDirectory,
                          UseConnectionFile = RegistryConnector.Connection_Use_Connection_File,
                          UseWindowsAuthentication = RegistryConnector.Connection_Use_Windows_Authentication,
                          UserName = RegistryConnector.Connection_User_Name
                      };
            return ret; //creating default is useful where there is one centralised source
        }
    }

    /// <summary>
    /// Every member stores what is assigned, including the ones that MultiDbConnSettings fixes or
    /// leaves out of XML, so this class can carry the full set of IConnectionSettings values.
    /// </summary>
    public class UserRegistryConnectionSettings : IConnectionSettings
    {
        /// <summary>
        /// These sizes are nullable, so an unset size (null) stays distinct from a size of 0.
        /// </summary>
        public int? OfficeTaskPaneMixedView1Width { get; set; }

        public int? OfficeTaskPaneMixedView1Height { get; set; }

        public System.Drawing.Rectangle? PelsaRioComAddinIndexWindowBounds
        {
            get;
            set;
        }

        public bool LogInToPelsaRioOnOutlookComAddinStartup { get; set; }

        public int ConnectionDatabaseType { get; set; }

        public bool UseConnectionFile { get; set; }

        public string SelectedConnectionFileName { get; set; }

        public string ServerName { get; set; }

        public string Database { get; set; }

        public bool UseWindowsAuthentication { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string DefaultTextMask { get; set; }

        public bool IsFirstTimeRunOnWindowsProfileAfterInstall { get; set; }

        public int? CommandTimeoutSeconds { get; set; }

        public string CommandTimeoutDisplayText { get; set; }

        public string DefaultNewConnectionFileText { get; set; }

        public bool UseActiveDirectory { get; set; }

        public bool IsSettingConfigured { get; set; }

        public bool IsRememberUserName { get; set; }

        public bool IsRememberPassword { get; set; }

        public bool IsSignInAutomatically { get; set; }

        public string RememberedUserName { get; set; }

        public string RememberedPassword { get; set; }

        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>
            ConnectionFilePairList { get; set; }

        /// <summary>
        /// KeyValuePair is a struct, so before any assignment this holds a pair whose Key and Value
        /// are both null, not a null reference.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<string, string> SelectedConnectionFileNamePair
        {
            get; set;
        }

        public string ConnectionDatabaseTypeName { get; set; }
        public string[] ConnectionFileList { get; set; }
        public bool LocalMachineConnectionUseConnectionFile { get; set; }

        public string LocalMachineConnectionServerName { get; set; }

        public string LocalMachineConnectionDatabaseName { get; set; }

        public bool LocalMachineConnectionUseWindowsAuthentication { get; set; }

        public string LocalMachineConnectionUserName { get; set; }

        public string LocalMachineConnectionPassword { get; set; }

        public string[] LocalMachineConnectionConnectionFileList { get; set; }

        public string LocalMachineConnectionSelectedConnectionFileName { get; set; }

        public void Save()
        {
        }
    }
}
