/*
 * Reads and writes the application's settings as registry values through RegistryManager, exposing
 * each one as a static property. Every getter goes back to RegistryManager on each access, so
 * nothing is cached here. Values are stored as text. Booleans and integers are written with
 * ToString and parsed back with Convert, and an empty string means "not set", which maps to a
 * per-property default. Several per-user connection settings fall back to a LocalMachine_
 * counterpart. DoSettingsMigrationForRegistryShift fills the per-user connection settings from a
 * RegistryShiftParams bundle, but only when the HKCU Connection key is absent.
 */
using System.Collections.Generic;
using ZendaRex.Helper.Conversion;
using static MeltaRex.Domain.Connection.DatabaseType;
using MeltaRex.Domain.Constants;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Security;

namespace MeltaRex.Domain.Registry
{
    /// <summary>
    /// All stuff we should do with the Registry should be done through here.
    /// </summary>
    public class RegistryConnector
    {
        #region ComAddin

        /// <summary>
        /// Folder for the Office add-in logs, kept in the OfficeComAddin category.
        /// </summary>
        public static string ComAddin_Log_Folder
        {
            get
            {
                // A stored value that is null, empty or whitespace-only counts as unset, and the
                // getter then substitutes FolderPathsConsts.MeltaRexLogsFolder. Writing an empty
                // string through the setter therefore brings the default back.
                string sLogFolder = RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "ComAddinLogFolder");
                if (string.IsNullOrWhiteSpace(sLogFolder)) sLogFolder = FolderPathsConsts.MeltaRexLogsFolder;
                
                return sLogFolder;
            }
            // The text is stored unchanged. Nothing here checks that it names a real folder.
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "ComAddinLogFolder", value); }
        }
        
        public static bool ComAddin_Logging_Enabled
        {
            get
            {
                // An empty stored value means the flag was never written, so false is returned
                // without parsing. Otherwise the text goes to Convert.ToBoolean, which accepts
                // "True" or "False" in any letter case (the setter writes these through
                // bool.ToString) and throws FormatException for any other text. The key is read
                // twice, once for the test and once for the parse. Should RegistryManager hand
                // back null, Convert.ToBoolean(string) yields false.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "ComAddinLoggingEnabled") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "ComAddinLoggingEnabled"));
            }
            // bool.ToString stores "True" or "False", which the getter's Convert.ToBoolean reads
            // back.
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "ComAddinLoggingEnabled", value.ToString()); }
        }
       
        #endregion

        #region Login

        public static bool CheckForNewLicense
        {
            get
            {
                // Unlike most flags in this class, an unset value here means true. A fresh profile
                // therefore reports that a new license check is wanted until false is written.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "CheckForNewLicense") == string.Empty) return true;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "CheckForNewLicense"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "CheckForNewLicense", value.ToString()); }
        }
        
        public static bool Connection_Use_Connection_File
        {
            get
            {
                // IsNullOrWhiteSpace treats null, empty and blank text as unset, and in that case
                // the machine-wide value decides. For example, if the per-user value is unset and
                // LocalMachine holds "True", the result is true. A per-user "False" overrides a
                // machine "True".
                if (string.IsNullOrWhiteSpace(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseConnectionFile")))
                {
                    return LocalMachine_Connection_Use_Connection_File;
                }
                else
                {
                    return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseConnectionFile"));
                }
            }
            // Only the per-user value is written. Once it is non-blank, the LocalMachine value is
            // no longer consulted by the getter.
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseConnectionFile", value.ToString()); }
        }

        /// <summary>
        /// The name of the SQL Server Instance or server. 
        /// Assumption is that the database has the same name on any server hence a database name is not required
        /// </summary>
        public static string Connection_Server_Name
        {
            get 
            {
                // The per-user server name wins when it is non-blank. Otherwise
                // LocalMachine_Connection_Server_Name is returned as it stands, with no further
                // default, so the result can still be empty.
                string sServerName = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "ServerName");
                if (string.IsNullOrWhiteSpace(sServerName)) sServerName = LocalMachine_Connection_Server_Name;
                
                return sServerName;
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "ServerName", value); }
        }

        /// <summary>
        /// The name of the database to connect to
        /// Assumption is that the database has the same name on any server
        /// </summary>
        public static string Connection_Database_Name
        {
            get 
            {
                // Same per-user-then-machine lookup as the server name, with no default beyond
                // what the LocalMachine getter returns.
                string sDatabseName = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseName");
                if (string.IsNullOrWhiteSpace(sDatabseName)) sDatabseName = LocalMachine_Connection_Database_Name;

                return sDatabseName;
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseName", value); }
        }

        public static bool Connection_Use_Windows_Authentication
        {
            get
            {
                // A blank per-user value falls back to
                // LocalMachine_Connection_Use_Windows_Authentication, which itself returns true
                // when unset. So when neither scope has a value, the result is true.
                if (string.IsNullOrWhiteSpace(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseWindowsAuthentication")))
                {
                    return LocalMachine_Connection_Use_Windows_Authentication;
                }
                else
                {
                    return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseWindowsAuthentication"));
                }
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseWindowsAuthentication", value.ToString()); }
        }

        public static bool Connection_UseActiveDirectory
        {
            get
            {
                // A blank per-user value falls back to the machine value, which defaults to false.
                // So when both are unset, Active Directory is not used.
                if (string.IsNullOrWhiteSpace(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseActiveDirectory")))
                {
                    return LocalMachine_Connection_UseActiveDirectory;
                }
                else
                {
                    return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseActiveDirectory"));
                }
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseActiveDirectory", value.ToString()); }
        }

        public static string Connection_User_Name
        {
            get 
            {
                // SQL user name: per-user first, then the machine-wide SqlUserName when the
                // per-user text is blank.
                string sUserName = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlUserName");
                if (string.IsNullOrWhiteSpace(sUserName)) sUserName = LocalMachine_Connection_User_Name;

                return sUserName;
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlUserName", value); }
        }

        public static string Connection_Password
        {
            get
            {
                string sPasswordHashedString = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlUserName");
                if (string.IsNullOrWhiteSpace(sPasswordHashedString))
                {
                    return LocalMachine_Connection_Password;
                }
                else
                {
                    // The stored SqlPassword text is decrypted only when it is non-empty, so an
                    // unset value comes back as an empty string. Trim('\0') removes NUL characters
                    // from both ends of the decrypted text before it is returned.
                    string sPassword = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlPassword");
                    if (sPassword != string.Empty)
                        sPassword = Encryption.RijndaelDecryptionFromByteStringToString(sPassword).Trim('\0'); ;

                    return sPassword;
                }
            }
            set
            {
                // The value is encrypted with RijndaelEncryptionFromStringToByteString before
                // storing, so the registry holds the encrypted form. Read it back through the
                // getter, which applies the matching decryption, rather than through
                // RegistryManager directly.
                string sPassword = Encryption.RijndaelEncryptionFromStringToByteString(value);
                RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlPassword", sPassword);
            }
        }

        public static bool IsAllowMultipleInstances
        {
            get
            {
                // Unset means false, so multiple instances stay disallowed until "True" is
                // written.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsAllowMultipleInstances") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsAllowMultipleInstances"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsAllowMultipleInstances", value.ToString()); }
        }

        public static string[] Connection_Connection_File_List
        {
            get 
            {
                // The machine-wide list is used only when the per-user list comes back null. A
                // non-null array, even one with no items, is returned as it stands.
                string[] arrRegistryValues = RegistryManager.GetRegistryKeyList(RegistryCategory.RegistryLoginCategoryName, "ConnectionFileList");
                if (arrRegistryValues == null) arrRegistryValues = LocalMachine_Connection_Connection_File_List;
                return arrRegistryValues;
            }
            // The list is written per user through SetRegistryKeyList. The machine-wide list is
            // left untouched.
            set { RegistryManager.SetRegistryKeyList(RegistryCategory.RegistryLoginCategoryName, "ConnectionFileList", value); }
        }

        public static string[] ConnectionDatabaseHistoryList
        {
            get 
            {
                // Returns exactly what GetRegistryKeyList yields, with no machine fallback or
                // default, so callers must cope with whatever that is.
                return RegistryManager.GetRegistryKeyList(RegistryCategory.RegistryLoginCategoryName, "ConnectionDatabaseHistoryList");
            } 
            set { RegistryManager.SetRegistryKeyList(RegistryCategory.RegistryLoginCategoryName, "ConnectionDatabaseHistoryList", value); }
        }

        /// <summary>
        /// Raw text behind OfficeAddinsFileToIOAfterSendMessage. It is public, so the stored string
        /// can be read or written directly, and it lives in the OfficeComAddin category although it
        /// sits in the Login region.
        /// </summary>
        public static string _officeAddinsFileToIOAfterSendMessage
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "FileToIOAfterSendMessage"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "FileToIOAfterSendMessage", value); }
        }

        public static bool OfficeAddinsFileToIOAfterSendMessage
        {
            get
            {
                // The raw property is read twice, once for the empty test and once for the parse.
                // Empty means false, and other text must be "True" or "False" for
                // Convert.ToBoolean.
                if (_officeAddinsFileToIOAfterSendMessage == string.Empty) return false;
                return System.Convert.ToBoolean(_officeAddinsFileToIOAfterSendMessage);
            }
            // Goes through the raw property, so the value ends up stored as "True" or "False".
            set { _officeAddinsFileToIOAfterSendMessage = value.ToString(); }
        }
       
        /// <summary>
        /// Fills the per-user settings from a RegistryShiftParams bundle, but only when the HKCU
        /// SOFTWARE\InformationOrganiser\Connection key cannot be opened; OpenSubKey returns null
        /// for a missing key. Each value goes through its own property setter, so passwords are
        /// encrypted and a null timeout becomes the sentinel. When the key exists, the handle is
        /// closed and nothing is written, so the call does nothing while that key is present.
        /// </summary>
        public static void DoSettingsMigrationForRegistryShift(RegistryShiftParams parameters)
        {
            //IsRegistryShiftToCurrentUserNeeded: IsRegistryShiftToCurrentUserNeeded. If <HKEY CURRENT USER : Software : InformationOrganiser : Connection> does not exist, record settings to <HKEY CURRENT USER : Software : InformationOrganiser : Connection>
            Microsoft.Win32.RegistryKey HKCU = Microsoft.Win32.Registry.CurrentUser;
            // The path ends with RegistryLoginCategoryName ("Connection"), so renaming that
            // category changes which key is probed. The HKCU variable is reassigned from the hive
            // root to the subkey, opened with write access because true is passed.
            HKCU = HKCU.OpenSubKey(@"SOFTWARE\InformationOrganiser\" + RegistryCategory.RegistryLoginCategoryName, true);
            
            if (HKCU == null)
            {
                // The ILink values are copied first, then the timeout, then the connection and
                // user values.
                ILinkKey = parameters.ILinkKey;
                UseLegacyIDForILink = parameters.UseLegacyIDForlLink;

                // A null timeout in the parameters is stored as Validity.InvalidValueInt32's text
                // by the setter, and Connection_Command_Timeout_Seconds later reads that back as
                // the 300-second default.
                Connection_Command_Timeout_Seconds = parameters.Command_Timeout_Seconds;

                // The file list is copied only when it is non-null and has at least one item. A
                // null or empty list leaves any existing per-user ConnectionFileList as it was.
                if (parameters.Connection_File_Name_List != null && parameters.Connection_File_Name_List.Count > 0)
                {
                    // The names are copied one by one into a List and then turned into an array,
                    // because the Connection_Connection_File_List setter takes a string[].
                    List<string> connectionFileNameList = new List<string>();

                    foreach (string connectionFileName in parameters.Connection_File_Name_List)
                        connectionFileNameList.Add(connectionFileName);

                    Connection_Connection_File_List = connectionFileNameList.ToArray();
                }
                // The Connection_Password setter encrypts this value before it is stored.
                Connection_Password = parameters.Connection_Password;
                Connection_User_Name = parameters.Connection_User_Name;
                Connection_Database_Name = parameters.Database_Name;
                Connection_Database_Type_Name = parameters.Database_Type_Name;
                User_Is_Remember_Password = parameters.Is_Remember_Password;
                User_Is_Remember_User_Name = parameters.Is_Remember_User_Name;
                User_Is_Sign_In_Automatically = parameters.Is_Sign_In_Automatically;
                // This also passes through an encrypting setter, the same as Connection_Password.
                User_Remembered_Password = parameters.Remembered_Password;
                // The User_Remembered_User_Name setter calls ToString on this value before storing
                // it.
                User_Remembered_User_Name = parameters.Remembered_User_Name;
                Connection_Selected_Connection_File_Name = parameters.Selected_Connection_File_Name;
                Connection_Server_Name = parameters.Server_Name;
                // Once this writes a per-user value, the getter stops falling back to the
                // LocalMachine setting.
                Connection_Use_Connection_File = parameters.Use_Connection_File;
                Connection_Use_Windows_Authentication = parameters.Use_Windows_Authentication;
                // This flag is written last. If an earlier setter throws, IsSettingConfigured
                // keeps whatever value it had before.
                Connection_Is_Setting_Configured = parameters.Is_Setting_Configured;
            }
            else
            {
                // The subkey handle is opened only in this branch, so it is closed here. No
                // settings are written when the key already exists.
                HKCU.Close();
            }
        }

        public static bool IsFirstTimeRunOnWindowsProfileAfterInstall
        {
            get
            {
                // Unset means true, so each new Windows profile starts as "first run" until false
                // is written.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsFirstTimeRunOnWindowsProfileAfterInstall") == string.Empty) return true;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsFirstTimeRunOnWindowsProfileAfterInstall"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsFirstTimeRunOnWindowsProfileAfterInstall", value.ToString()); }
        }

        public static string Default_New_Connection_File_Text
        {
            // A sentinel text. When the selected connection file name equals it exactly,
            // Connection_Selected_Connection_File_Name_Pair returns an empty pair instead of a
            // path.
            get { return "<New connection file..>"; }
        }

        public static bool Connection_Is_Setting_Configured
        {
            get
            {
                // Unset means false, so settings count as not configured until
                // DoSettingsMigrationForRegistryShift or a caller writes true.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsSettingConfigured") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsSettingConfigured"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsSettingConfigured", value.ToString()); }
        }

        public static bool IsLoggingEnabled
        {
            get
            {
                // Per-user logging flag in the login category. It is separate from
                // ComAddin_Logging_Enabled and LocalMachine_Desktop_Logging_Enabled, and no
                // fallback links them.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsLoggingEnabled") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsLoggingEnabled"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "IsLoggingEnabled", value.ToString()); }
        }

        public static bool V11
        {
            get
            {
                // Same empty-means-false rule, stored under the key V11 in the login category.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "V11") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "V11"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "V11", value.ToString()); }
        }

        public static EnumDatabaseType Connection_Database_Type
        {
            get
            {
                // A null or empty stored type yields EnumDatabaseType.MSSQL.
                string DatabaseType = ConnectionDatabaseType;
                if (DatabaseType != null && DatabaseType != string.Empty)
                {
                    // Enum.IsDefined with a string matches member names exactly and
                    // case-sensitively. So "mssql", or a numeric string such as "0", is not
                    // treated as defined and also yields MSSQL instead of being parsed.
                    if (System.Enum.IsDefined(typeof(EnumDatabaseType), DatabaseType)) //Database enum is added to in NC3 and later so may not exist for some older connection settings saved
                        return  (EnumDatabaseType)System.Enum.Parse(typeof(EnumDatabaseType), DatabaseType);
                    else 
                        return EnumDatabaseType.MSSQL;
                }
                else
                    return EnumDatabaseType.MSSQL;
            }
            // Enum ToString stores the member name, which is the form the getter's IsDefined check
            // accepts.
            set { ConnectionDatabaseType = value.ToString(); }
        }

        /// <summary>
        /// Connection.DatabaseType
        /// </summary>
        public static string ConnectionDatabaseType
        {
            // Raw text read and written by Connection_Database_Type. Writing arbitrary text here
            // is allowed, and the typed getter maps unknown names to MSSQL.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseType"); }           
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseType", value); }
        }

        /// <summary>
        /// Connection.DatabaseTypeName - not used for code so doesnt need enum type DATABASE TYPE could be django orwhatever
        /// </summary>
        public static string Connection_Database_Type_Name
        {
            // Stored and returned as free text with no parsing.
            // DoSettingsMigrationForRegistryShift fills it from Database_Type_Name.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseTypeName"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseTypeName", value); }
        }

       
        #region Command Timeout
        /// <summary>
        /// Default - Command Timeout Seconds.
        /// </summary>
        public static int Default_Connection_Command_Timeout_Seconds
        {
            // The timeout, in seconds, used whenever the stored value is empty or holds the
            // invalid sentinel.
            get { return 300; }
        }

        public static int? Connection_Command_Timeout_Seconds
        {
            get
            {
                // Use local value or default
                if (ConnectionCommandTimeoutSeconds == Validity.InvalidValueInt32.ToString() || ConnectionCommandTimeoutSeconds == string.Empty)
                {
                    return Default_Connection_Command_Timeout_Seconds;
                }
                else
                {
                    return System.Convert.ToInt32(ConnectionCommandTimeoutSeconds);
                }
            }
            set
            {
                // A null is not removed from the registry. It is stored as the sentinel's text,
                // which the getter then turns back into the default.
                if (value == null)
                    ConnectionCommandTimeoutSeconds = Validity.InvalidValueInt32.ToString();
                else
                    ConnectionCommandTimeoutSeconds = value.Value.ToString();
            }
        }

        /// <summary>
        /// Connection.CommandTimeoutSeconds - Nullable!
        /// </summary>
        private static string ConnectionCommandTimeoutSeconds
        {
            // Raw text behind Connection_Command_Timeout_Seconds, kept private so all reads and
            // writes pass through its empty and sentinel handling.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "CommandTimeoutSeconds"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "CommandTimeoutSeconds", value); }
        }
        #endregion

        #region Connection Command Timeout Seconds Display Text

        /// <summary>
        /// Text for the timeout field: either digits or Default_Text_Mask.
        /// </summary>
        public static string Connection_Command_Timeout_Display_Text
        {
            get
            {
                // Use local value or default
                if (Connection_Command_Timeout_Seconds == null)
                {
                    return Default_Text_Mask;
                }
                else if (Validity.IsValid_CommandTimeoutSeconds_Int32((int)Connection_Command_Timeout_Seconds))
                {
                    return Connection_Command_Timeout_Seconds.ToString();
                }
                else
                {
                    return Default_Text_Mask;
                }
            }
            set
            {
                // Both sides are upper-cased, so "[default]" or "[DEFAULT]" also counts as the
                // mask. That case stores null, which becomes the sentinel and reads back as 300.
                if (value.ToUpper() == Default_Text_Mask.ToUpper())
                    Connection_Command_Timeout_Seconds = null;
                else
                    Connection_Command_Timeout_Seconds = ConversionHelper.GetInt32FromObject(value, Validity.InvalidValueInt32);
            }
        }
            #endregion

        /// <summary>
        /// Default - Text to display for default.
        /// </summary>
        public static string Default_Text_Mask
        {
            // Used both to display the default timeout and to recognise user input asking for it.
            get { return "[Default]"; }
        }

        public static List<KeyValuePair<string, string>> Connection_Connection_File_Pair_List
        {
            get
            {
                // Connection_Connection_File_List is read once for this null test and again for
                // the loop. Each read goes to the registry, with the machine-wide fallback.
                if (Connection_Connection_File_List == null)
                    return null;
                else
                {
                    List<KeyValuePair<string, string>> pairList = new List<KeyValuePair<string, string>>();

                    KeyValuePair<string, string> pair;
                    foreach (string connectionFileName in Connection_Connection_File_List)
                    {
                        // The key is the full path and the value is its file name from
                        // Path.GetFileName. For example, "C:\Conn\main.xml" becomes the pair
                        // ("C:\Conn\main.xml", "main.xml").
                        pair = new KeyValuePair<string, string>(connectionFileName, System.IO.Path.GetFileName(connectionFileName));
                        // KeyValuePair equality compares both key and value. Since the value is
                        // derived from the key, a repeated path is added once and first-seen order
                        // is kept, while equal file names in different folders both stay.
                        if (!pairList.Contains(pair))
                            pairList.Add(pair);
                    }

                    return pairList;
                }
            }
        }

        public static string Connection_Selected_Connection_File_Name
        {
            get 
            {
                // Per-user selection first. If it is blank, the machine-wide selected file name is
                // used as it stands.
                string sFileName = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SelectedConnectionFileName");
                if (string.IsNullOrWhiteSpace(sFileName)) sFileName = LocalMachine_Connection_Selected_Connection_File_Name;
            
                return sFileName;
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SelectedConnectionFileName", value); }
        }

        public static KeyValuePair<string, string> Connection_Selected_Connection_File_Name_Pair
        {
            get
            {
                // The selected name is read from the registry for this comparison and up to twice
                // more below. An exact match with Default_New_Connection_File_Text gives the pair
                // ("", ""), and any other name gives (full path, file name).
                if (Connection_Selected_Connection_File_Name == Default_New_Connection_File_Text)
                    return new KeyValuePair<string, string>("", "");
                else
                    return new KeyValuePair<string, string>(Connection_Selected_Connection_File_Name, System.IO.Path.GetFileName(Connection_Selected_Connection_File_Name));
            }
        }

        public static bool User_Is_Remember_User_Name
        {
            get
            {
                // Unset means false, and the same holds for the password and sign-in flags that
                // follow.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsRememberUserName") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsRememberUserName"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsRememberUserName", value.ToString()); }
        }

        public static bool User_Is_Remember_Password
        {
            get
            {
                // Unset means false, independent of whether a remembered password value is stored.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsRememberPassword") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsRememberPassword"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsRememberPassword", value.ToString()); }
        }

        public static bool User_Is_Sign_In_Automatically
        {
            get
            {
                // Unset means false. This flag is stored per user only, with no machine-wide
                // fallback.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsSignInAutomatically") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsSignInAutomatically"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserIsSignInAutomatically", value.ToString()); }
        }

        public static string User_Remembered_User_Name
        {
            // Returned raw, with no default, so an unset value comes back as whatever
            // RegistryManager gives.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserRememberedUserName"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserRememberedUserName", value.ToString()); }
        }
        
        public static string User_Remembered_Password
        {
            get 
            {
                // The text is decrypted only when it is non-empty. NUL characters at either end of
                // the decrypted text are trimmed, and an unset value stays an empty string.
                string sPasswordString = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserRememberedPassword");
                if (sPasswordString != string.Empty) sPasswordString = Encryption.RijndaelDecryptionFromByteStringToString(sPasswordString).Trim('\0');
                
                return sPasswordString;
            }
            set
            {
                // Encrypted before storing under UserRememberedPassword. This is the same scheme
                // as Connection_Password, but under its own key.
                string sPassword = Encryption.RijndaelEncryptionFromStringToByteString(value);
                RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UserRememberedPassword", sPassword);
            }
        }

        #endregion

        #region ILink

        public static string ILinkKey
        {
            // Plain string in the ILink category, with no default or fallback.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryILinkCategoryName, "ILinkKey"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryILinkCategoryName, "ILinkKey", value); }
        }

        public static bool UseLegacyIDForILink
        {
            get
            {
                // Unset means false, in the ILink category.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryILinkCategoryName, "UseLegacyIDForILink") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryILinkCategoryName, "UseLegacyIDForILink"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryILinkCategoryName, "UseLegacyIDForILink", value.ToString()); }
        }
        
        #endregion

        #region ComAddins
        public static bool LogInToPelsaRioOnExcelComAddinStartup
        {
            get
            {
                // Unset means false. The Excel, Outlook and Word start-up flags each use their own
                // key in the OfficeComAddin category.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnExcelStartup") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnExcelStartup"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnExcelStartup", value.ToString()); }
        }

        public static bool LogInToPelsaRioOnOutlookComAddinStartup
        {
            get
            {
                // Same empty-means-false rule as the Excel flag, under the Outlook key.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnOutlookStartup") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnOutlookStartup"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnOutlookStartup", value.ToString()); }
        }

        public static bool OutlookIsEmailAutomationOn
        {
            get
            {
                // Unset means false, so Outlook email automation starts off until "True" is
                // stored.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookIsEmailAutomationOn") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookIsEmailAutomationOn"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookIsEmailAutomationOn", value.ToString()); }
        }

        public static bool OutlookIsAutomatedFilesToDirect
        {
            get
            {
                // Unset means false, with Convert.ToBoolean parsing any stored text.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookIsAutomatedFilesToDirect") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookIsAutomatedFilesToDirect"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookIsAutomatedFilesToDirect", value.ToString()); }
        }

        public static string OutlookEmailAutomationFolderId
        {
            get
            {
                // An empty stored value is reported as null, so callers see null rather than ""
                // for "no folder chosen".
                if (_outlookEmailAutomationFolderId == string.Empty) return null;
                return _outlookEmailAutomationFolderId;
            }
            // Null is stored as an empty string, which the getter turns back into null, so null
            // round-trips.
            set { if (value == null) _outlookEmailAutomationFolderId = string.Empty; else _outlookEmailAutomationFolderId = value.ToString(); }
        }

        public static string _outlookEmailAutomationFolderId
        {
            // Raw text behind OutlookEmailAutomationFolderId. Going through the typed property
            // keeps the null-to-empty mapping.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookEmailAutomationFolderId"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "OutlookEmailAutomationFolderId", value); }
        }

        public static bool LogInToPelsaRioOnWordComAddinStartup
        {
            get
            {
                // Unset means false, under the Word start-up key.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnWordStartup") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnWordStartup"));
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "LogInToPelsaRioOnWordStartup", value.ToString()); }
        }

        /// <summary>
        /// Stored in the login category, not OfficeComAddin, despite the region it sits in.
        /// </summary>
        public static System.Drawing.Rectangle? PelsaRioComAddinIndexWindowBounds
        {
            get
            {
                // An empty stored value means no bounds were saved, so null is returned.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioComAddinIndexWindowBounds") == string.Empty) return null;

                //Return a rectangle from the numbers saved
                string sNumbers = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioComAddinIndexWindowBounds");
                // The stored text is split on commas and the first four parts are parsed as X, Y,
                // Width and Height. Fewer than four parts throws IndexOutOfRangeException, and
                // non-integer text makes int.Parse throw.
                string[] sSplitNumbers = sNumbers.Split(',');
                return new System.Drawing.Rectangle(int.Parse(sSplitNumbers[0]), int.Parse(sSplitNumbers[1]), int.Parse(sSplitNumbers[2]), int.Parse(sSplitNumbers[3]));
            }
            set
            {
                //Create comma serparated string of rectangle boundary numbers to save 
                string sSaveString = null;
                if (value != null)
                    sSaveString = value.Value.X + "," + value.Value.Y + "," + value.Value.Width + "," + value.Value.Height + ",";

                RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioComAddinIndexWindowBounds", sSaveString);
            }
        }

        public static int? PelsaRioOfficePropsSplitter1Height
        {
            get
            {
                // Unset gives null, otherwise Convert.ToInt32 parses the stored text.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioOfficePropsSplitter1Height") == string.Empty) return null;
                else return System.Convert.ToInt32(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioOfficePropsSplitter1Height"));
            }
            // Nullable<int>.ToString gives "" for null, so writing null stores an empty string
            // that reads back as null. Writing 150 stores "150".
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioOfficePropsSplitter1Height", value.ToString()); }
        }

        public static int? PelsaRioOfficePropsSplitter2Height
        {
            get
            {
                // Same null-for-empty rule as Splitter1Height, under its own key.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioOfficePropsSplitter2Height") == string.Empty) return null;
                else return System.Convert.ToInt32(RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioOfficePropsSplitter2Height"));
            }
            // Null becomes an empty string through Nullable ToString, matching the getter's empty
            // test.
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioOfficePropsSplitter2Height", value.ToString()); }
        }

        public static System.Drawing.Rectangle? PelsaRioMainAppWindowBounds
        {
            get
            {
                // Main window bounds use the same "X,Y,Width,Height," text format as the index
                // window. Empty gives null.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioMainAppWindowBounds") == string.Empty) return null;
                else
                {
                    //Return a rectangle from the numbers saved
                    string sNumbers = RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioMainAppWindowBounds");
                    string[] sSplitNumbers = sNumbers.Split(',');
                    // Fewer than four comma-separated parts or non-integer text throws here.
                    return new System.Drawing.Rectangle(int.Parse(sSplitNumbers[0]), int.Parse(sSplitNumbers[1]), int.Parse(sSplitNumbers[2]), int.Parse(sSplitNumbers[3]));
                }
            }
            set
            {
                //Create comma serparated string of rectangle boundary numbers to save 
                string sSaveString = null;
                if (value != null)
                    sSaveString = value.Value.X + "," + value.Value.Y + "," + value.Value.Width + "," + value.Value.Height + ",";

                RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioMainAppWindowBounds", sSaveString);
            }
        }

        public static string PelsaRioMainAppWindowState
        {
            get
            {
                // Unset gives "Normal". Any other stored text is returned unvalidated.
                if (RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioMainAppWindowState") == string.Empty) return "Normal";
                else return RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioMainAppWindowState");
            }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "PelsaRioMainAppWindowState", value.ToString()); }
        }



        /// <summary>
        /// From here, the task pane settings come in groups of four (Height, Width, DockPosition,
        /// Visible) for DocumentView, Preview, DocumentProperties, DocumentFolders, DocumentSearch
        /// and MixedView1. Each setting has a public raw string in OfficeComAddin and a typed
        /// wrapper.
        /// </summary>
        public static string _officeTaskPaneDocumentViewHeight
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewHeight"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewHeight", value); }
        }

        public static int? OfficeTaskPaneDocumentViewHeight
        {
            get
            {
                // Empty means no saved height, so null is returned. Non-numeric stored text makes
                // Convert.ToInt32 throw FormatException.
                if (_officeTaskPaneDocumentViewHeight == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentViewHeight);
            }
            // Null is stored as an empty string, so it reads back as null. For example, 250 is
            // stored as "250".
            set { if (value == null) _officeTaskPaneDocumentViewHeight = string.Empty; else _officeTaskPaneDocumentViewHeight = value.Value.ToString(); }
        }



        public static string _officeTaskPaneDocumentViewWidth
        {
            // Raw text for the document view width. Writing through the typed wrapper keeps the
            // null-to-empty mapping.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewWidth"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewWidth", value); }
        }

        public static int? OfficeTaskPaneDocumentViewWidth
        {
            get
            {
                // Same empty-to-null rule as the height.
                if (_officeTaskPaneDocumentViewWidth == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentViewWidth);
            }
            set { if (value == null) _officeTaskPaneDocumentViewWidth = string.Empty; else _officeTaskPaneDocumentViewWidth = value.Value.ToString(); }
        }



        public static string _officeTaskPaneDocumentViewDockPosition
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewDockPosition"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewDockPosition", value); }
        }

        public static int OfficeTaskPaneDocumentViewDockPosition
        {
            get
            {
                // Dock position is not nullable, so unset reads as 0 and cannot be told apart from
                // a stored 0.
                if (_officeTaskPaneDocumentViewDockPosition == string.Empty) return 0;
                return System.Convert.ToInt32(_officeTaskPaneDocumentViewDockPosition);
            }
            // The int is stored as its decimal text.
            set { _officeTaskPaneDocumentViewDockPosition = value.ToString(); }
        }

        

        public static string _officeTaskPaneDocumentViewVisible
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewVisible"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentViewVisible", value); }
        }

        public static bool OfficeTaskPaneDocumentViewVisible
        {
            get
            {
                // Unset means hidden (false).
                if (_officeTaskPaneDocumentViewVisible == string.Empty) return false;
                return System.Convert.ToBoolean(_officeTaskPaneDocumentViewVisible);
            }
            // Stored as "True" or "False".
            set { _officeTaskPaneDocumentViewVisible = value.ToString(); }
        }



        public static string _officeTaskPanePreviewHeight
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewHeight"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewHeight", value); }
        }

        public static int? OfficeTaskPanePreviewHeight
        {
            get
            {
                // Preview height: empty gives null, and otherwise the text must parse as an int.
                if (_officeTaskPanePreviewHeight == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPanePreviewHeight);
            }
            // Null is written as an empty string and comes back as null.
            set { if (value == null) _officeTaskPanePreviewHeight = string.Empty; else _officeTaskPanePreviewHeight = value.Value.ToString(); }
        }



        public static string _officeTaskPanePreviewWidth
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewWidth"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewWidth", value); }
        }

        public static int? OfficeTaskPanePreviewWidth
        {
            get
            {
                // Preview width, using the same empty-to-null mapping.
                if (_officeTaskPanePreviewWidth == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPanePreviewWidth);
            }
            set { if (value == null) _officeTaskPanePreviewWidth = string.Empty; else _officeTaskPanePreviewWidth = value.Value.ToString(); }
        }



        public static string _officeTaskPanePreviewDockPosition
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewDockPosition"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewDockPosition", value); }
        }

        public static int OfficeTaskPanePreviewDockPosition
        {
            get
            {
                // Unset reads as 0.
                if (_officeTaskPanePreviewDockPosition == string.Empty) return 0;
                return System.Convert.ToInt32(_officeTaskPanePreviewDockPosition);
            }
            set { _officeTaskPanePreviewDockPosition = value.ToString(); }
        }

        

        public static string _officeTaskPanePreviewVisible
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewVisible"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPanePreviewVisible", value); }
        }

        public static bool OfficeTaskPanePreviewVisible
        {
            get
            {
                // Unset means the preview pane is reported as not visible.
                if (_officeTaskPanePreviewVisible == string.Empty) return false;
                return System.Convert.ToBoolean(_officeTaskPanePreviewVisible);
            }
            set { _officeTaskPanePreviewVisible = value.ToString(); }
        }



        public static string _officeTaskPaneDocumentPropertiesHeight
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesHeight"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesHeight", value); }
        }

        public static int? OfficeTaskPaneDocumentPropertiesHeight
        {
            get
            {
                // Document properties height: empty gives null.
                if (_officeTaskPaneDocumentPropertiesHeight == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentPropertiesHeight);
            }
            // Null is written as an empty string, and any number as its text.
            set { if (value == null) _officeTaskPaneDocumentPropertiesHeight = string.Empty; else _officeTaskPaneDocumentPropertiesHeight = value.Value.ToString(); }
        }

               

        public static string _officeTaskPaneDocumentPropertiesWidth
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesWidth"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesWidth", value); }
        }

        public static int? OfficeTaskPaneDocumentPropertiesWidth
        {
            get
            {
                // Same empty-to-null rule for the width.
                if (_officeTaskPaneDocumentPropertiesWidth == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentPropertiesWidth);
            }
            set { if (value == null) _officeTaskPaneDocumentPropertiesWidth = string.Empty; else _officeTaskPaneDocumentPropertiesWidth = value.Value.ToString(); }
        }



        public static string _officeTaskPaneDocumentPropertiesDockPosition
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesDockPosition"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesDockPosition", value); }
        }

        public static int OfficeTaskPaneDocumentPropertiesDockPosition
        {
            get
            {
                // Unset reads as 0, the same as a stored "0".
                if (_officeTaskPaneDocumentPropertiesDockPosition == string.Empty) return 0;
                return System.Convert.ToInt32(_officeTaskPaneDocumentPropertiesDockPosition);
            }
            set { _officeTaskPaneDocumentPropertiesDockPosition = value.ToString(); }
        }

        

        public static string _officeTaskPaneDocumentPropertiesVisible
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesVisible"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentPropertiesVisible", value); }
        }

        public static bool OfficeTaskPaneDocumentPropertiesVisible
        {
            get
            {
                // Unset means false.
                if (_officeTaskPaneDocumentPropertiesVisible == string.Empty) return false;
                return System.Convert.ToBoolean(_officeTaskPaneDocumentPropertiesVisible);
            }
            set { _officeTaskPaneDocumentPropertiesVisible = value.ToString(); }
        }



        public static string _officeTaskPaneDocumentFoldersHeight
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersHeight"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersHeight", value); }
        }

        public static int? OfficeTaskPaneDocumentFoldersHeight
        {
            get
            {
                // Document folders height: empty gives null, and non-numeric text throws.
                if (_officeTaskPaneDocumentFoldersHeight == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentFoldersHeight);
            }
            // Null round-trips through an empty string.
            set { if (value == null) _officeTaskPaneDocumentFoldersHeight = string.Empty; else _officeTaskPaneDocumentFoldersHeight = value.Value.ToString(); }
        }



        public static string _officeTaskPaneDocumentFoldersWidth
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersWidth"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersWidth", value); }
        }

        public static int? OfficeTaskPaneDocumentFoldersWidth
        {
            get
            {
                // Same empty-to-null mapping as the other widths.
                if (_officeTaskPaneDocumentFoldersWidth == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentFoldersWidth);
            }
            set { if (value == null) _officeTaskPaneDocumentFoldersWidth = string.Empty; else _officeTaskPaneDocumentFoldersWidth = value.Value.ToString(); }
        }



        public static string _officeTaskPaneDocumentFoldersDockPosition
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersDockPosition"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersDockPosition", value); }
        }

        public static int OfficeTaskPaneDocumentFoldersDockPosition
        {
            get
            {
                // Unset reads as 0.
                if (_officeTaskPaneDocumentFoldersDockPosition == string.Empty) return 0;
                return System.Convert.ToInt32(_officeTaskPaneDocumentFoldersDockPosition);
            }
            set { _officeTaskPaneDocumentFoldersDockPosition = value.ToString(); }
        }

        

        public static string _officeTaskPaneDocumentFoldersVisible
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersVisible"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentFoldersVisible", value); }
        }

        public static bool OfficeTaskPaneDocumentFoldersVisible
        {
            get
            {
                // Unset means false.
                if (_officeTaskPaneDocumentFoldersVisible == string.Empty) return false;
                return System.Convert.ToBoolean(_officeTaskPaneDocumentFoldersVisible);
            }
            set { _officeTaskPaneDocumentFoldersVisible = value.ToString(); }
        }



        public static string _officeTaskPaneDocumentSearchHeight
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchHeight"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchHeight", value); }
        }

        public static int? OfficeTaskPaneDocumentSearchHeight
        {
            get
            {
                // Document search height: empty gives null.
                if (_officeTaskPaneDocumentSearchHeight == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentSearchHeight);
            }
            // Null round-trips through an empty string.
            set { if (value == null) _officeTaskPaneDocumentSearchHeight = string.Empty; else _officeTaskPaneDocumentSearchHeight = value.Value.ToString(); }
        }



        public static string _officeTaskPaneDocumentSearchWidth
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchWidth"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchWidth", value); }
        }

        public static int? OfficeTaskPaneDocumentSearchWidth
        {
            get
            {
                // Same empty-to-null mapping for the search width.
                if (_officeTaskPaneDocumentSearchWidth == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneDocumentSearchWidth);
            }
            set { if (value == null) _officeTaskPaneDocumentSearchWidth = string.Empty; else _officeTaskPaneDocumentSearchWidth = value.Value.ToString(); }
        }



        public static string _officeTaskPaneDocumentSearchDockPosition
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchDockPosition"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchDockPosition", value); }
        }

        public static int OfficeTaskPaneDocumentSearchDockPosition
        {
            get
            {
                // Unset reads as 0.
                if (_officeTaskPaneDocumentSearchDockPosition == string.Empty) return 0;
                return System.Convert.ToInt32(_officeTaskPaneDocumentSearchDockPosition);
            }
            set { _officeTaskPaneDocumentSearchDockPosition = value.ToString(); }
        }

        

        public static string _officeTaskPaneDocumentSearchVisible
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchVisible"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneDocumentSearchVisible", value); }
        }

        public static bool OfficeTaskPaneDocumentSearchVisible
        {
            get
            {
                // Unset means false.
                if (_officeTaskPaneDocumentSearchVisible == string.Empty) return false;
                return System.Convert.ToBoolean(_officeTaskPaneDocumentSearchVisible);
            }
            set { _officeTaskPaneDocumentSearchVisible = value.ToString(); }
        }



        public static string _officeTaskPaneMixedView1Height
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1Height"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1Height", value); }
        }

        public static int? OfficeTaskPaneMixedView1Height
        {
            get
            {
                // MixedView1 height: empty gives null.
                if (_officeTaskPaneMixedView1Height == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneMixedView1Height);
            }
            // Null round-trips through an empty string.
            set { if (value == null) _officeTaskPaneMixedView1Height = string.Empty; else _officeTaskPaneMixedView1Height = value.Value.ToString(); }
        }



        public static string _officeTaskPaneMixedView1Width
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1Width"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1Width", value); }
        }

        public static int? OfficeTaskPaneMixedView1Width
        {
            get
            {
                // Same empty-to-null mapping for the MixedView1 width.
                if (_officeTaskPaneMixedView1Width == string.Empty) return null;
                return System.Convert.ToInt32(_officeTaskPaneMixedView1Width);
            }
            set { if (value == null) _officeTaskPaneMixedView1Width = string.Empty; else _officeTaskPaneMixedView1Width = value.Value.ToString(); }
        }



        public static string _officeTaskPaneMixedView1DockPosition
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1DockPosition"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1DockPosition", value); }
        }

        public static int OfficeTaskPaneMixedView1DockPosition
        {
            get
            {
                // Unset reads as 0.
                if (_officeTaskPaneMixedView1DockPosition == string.Empty) return 0;
                return System.Convert.ToInt32(_officeTaskPaneMixedView1DockPosition);
            }
            set { _officeTaskPaneMixedView1DockPosition = value.ToString(); }
        }

        

        public static string _officeTaskPaneMixedView1Visible
        {
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1Visible"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryOfficeComAddinCategoryName, "TaskPaneMixedView1Visible", value); }
        }

        public static bool OfficeTaskPaneMixedView1Visible
        {
            get
            {
                // Unset means false, for the last of the task pane groups.
                if (_officeTaskPaneMixedView1Visible == string.Empty) return false;
                return System.Convert.ToBoolean(_officeTaskPaneMixedView1Visible);
            }
            set { _officeTaskPaneMixedView1Visible = value.ToString(); }
        }

        #endregion

        #region LocalMachine

        /// <summary>
        /// Machine-wide values, read through the GetLocalMachineRegistryKey family. Several
        /// per-user connection getters above use them when their own value is blank.
        /// </summary>
        public static bool LocalMachine_Connection_Use_Connection_File
        {
            get
            {
                // Unset means false. Connection_Use_Connection_File returns this when the per-user
                // value is blank.
                if (RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseConnectionFile") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseConnectionFile"));
            }
            // Writes the machine-wide value only. A per-user value, if present, still takes
            // precedence for Connection_Use_Connection_File.
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseConnectionFile", value.ToString()); }
        }

        /// <summary>
        /// The name of the SQL Server Instance or server. 
        /// Assumption is that the database has the same name on any server hence a database name is not required
        /// </summary>
        public static string LocalMachine_Connection_Server_Name
        {
            // Returned raw with no default. Connection_Server_Name uses it when the per-user name
            // is blank.
            get { return RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "ServerName"); }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "ServerName", value); }
        }

        /// <summary>
        /// The name of the database to connect to
        /// Assumption is that the database has the same name on any server
        /// </summary>
        public static string LocalMachine_Connection_Database_Name
        {
            // Returned raw. Connection_Database_Name falls back to this value.
            get { return RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseName"); }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DatabaseName", value); }
        }


        public static bool LocalMachine_Connection_Use_Windows_Authentication
        {
            get 
            {
                // Unset means true, the only LocalMachine_ flag here with that default. So when
                // neither scope sets it, Connection_Use_Windows_Authentication also gives true.
                if (RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseWindowsAuthentication") == string.Empty) return true;
                return System.Convert.ToBoolean(RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseWindowsAuthentication"));
            }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseWindowsAuthentication", value.ToString()); }
        }

        public static bool LocalMachine_Desktop_Logging_Enabled
        {
            get
            {
                // Unset means false. No per-user property in this class falls back to this flag.
                if (RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DesktopLoggingEnabled") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DesktopLoggingEnabled"));
            }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DesktopLoggingEnabled", value.ToString()); }
        }

        public static bool LocalMachine_Connection_UseActiveDirectory
        {
            get
            {
                // Unset means false, which Connection_UseActiveDirectory inherits when its own
                // value is blank.
                if (RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseActiveDirectory") == string.Empty) return false;
                return System.Convert.ToBoolean(RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseActiveDirectory"));
            }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "UseActiveDirectory", value.ToString()); }
        }

        public static string LocalMachine_Connection_User_Name
        {
            // Returned raw. Connection_User_Name uses it when the per-user name is blank.
            get { return RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlUserName"); }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlUserName", value); }
        }


        public static string LocalMachine_Desktop_Log_Folder
        {
            get
            {
                // A blank machine-wide value gives FolderPathsConsts.MeltaRexLogsFolder, the same
                // default as ComAddin_Log_Folder.
                string sLogFolder = RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DesktopLogFolder");
                if (string.IsNullOrWhiteSpace(sLogFolder)) sLogFolder = FolderPathsConsts.MeltaRexLogsFolder;

                return sLogFolder;
            }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "DesktopLogFolder", value); }
        }

        public static string LocalMachine_Connection_Password
        {
            get
            {
                string sPasswordHashedString = RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlPassword");
                // Decrypted only when non-empty, with NUL characters trimmed from both ends. An
                // unset machine password comes back as an empty string.
                if (sPasswordHashedString != string.Empty)
                    sPasswordHashedString = Encryption.RijndaelDecryptionFromByteStringToString(sPasswordHashedString).Trim('\0'); ;

                return sPasswordHashedString;
            }
            set
            {
                // Encrypted the same way as the per-user password, but written to the machine-wide
                // SqlPassword.
                string sPassword = Encryption.RijndaelEncryptionFromStringToByteString(value);
                RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SqlPassword", sPassword);
            }
        }

        public static string[] LocalMachine_Connection_Connection_File_List
        {
            // Machine-wide connection file list. Connection_Connection_File_List uses it when the
            // per-user list is null.
            get { return RegistryManager.GetLocalMachineRegistryKeyList(RegistryCategory.RegistryLoginCategoryName, "ConnectionFileList"); }
            set { RegistryManager.SetLocalMachineRegistryKeyList(RegistryCategory.RegistryLoginCategoryName, "ConnectionFileList", value); }
        }

        public static string LocalMachine_Connection_Selected_Connection_File_Name
        {
            // Connection_Selected_Connection_File_Name falls back to this value when its own value
            // is blank.
            get { return RegistryManager.GetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SelectedConnectionFileName"); }
            set { RegistryManager.SetLocalMachineRegistryKey(RegistryCategory.RegistryLoginCategoryName, "SelectedConnectionFileName", value); }
        }

        public static string MultiDbConnSettings
        {
            // Goes through GetRegistryKey, like the per-user settings, rather than the
            // LocalMachine accessors used around it. The text is stored and returned unchanged.
            get { return RegistryManager.GetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "MultiDbConnSettings"); }
            set { RegistryManager.SetRegistryKey(RegistryCategory.RegistryLoginCategoryName, "MultiDbConnSettings", value); }
        }
        #endregion

        /// <summary>
        /// Supplies the three category names passed as the first argument to every RegistryManager
        /// call in this class.
        /// </summary>
        private class RegistryCategory
        {
            internal static string RegistryLoginCategoryName
            {
                // Also forms the last segment of the HKCU path that
                // DoSettingsMigrationForRegistryShift probes, so changing it moves both the
                // settings and that check.
                get { return "Connection"; }
            }

            internal static string RegistryILinkCategoryName
            {
                // Category for ILinkKey and UseLegacyIDForILink.
                get { return "ILink"; }
            }

            internal static string RegistryOfficeComAddinCategoryName
            {
                // Category for the add-in logging, start-up, Outlook automation and task pane
                // settings.
                get { return "OfficeComAddin"; }
            }
        }
    }
}
