/*
 * Holds one saved database connection in a form that XmlSerializer can write and read. Only the
 * public auto-properties without XmlIgnore go into the XML: server, database, credentials,
 * remembered sign-in values and the sign-in flags. The XmlIgnore members exist to satisfy
 * IConnectionSettings. Most of them return fixed values and ignore writes, while the LocalMachine
 * ones keep values only in memory. An instance comes from the long constructor, from a copy of
 * another IConnectionSettings, or from the private constructor during deserialization.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using MeltaRex.Domain.UserProfile;

namespace MeltaRex.Domain.Connection
{
    [Serializable]
    public class MultiDbConnSettings : IConnectionSettings
    {
        private IConnectionSettings _connSettings;

        /// <summary>
        /// Lets the XML deserializer create an empty instance and then fill it from the XML; any
        /// property missing from the XML stays null or false.
        /// </summary>
        private MultiDbConnSettings()
        {
            // serializable
        }

        /// <summary>
        /// Watch the pairing. winUser and winPass go to UserName and Password, while user and pass
        /// go to RememberedUserName and RememberedPassword. If a caller swaps these arguments,
        /// connection credentials and remembered sign-in values trade places with no error.
        /// </summary>
        public MultiDbConnSettings(string server,
                                   string database, string winUser, string winPass, bool isUseWinAuth, bool isUseAd,
                                   string user, string pass, bool isSettingConfigured, bool isRememberUserName,
                                   bool isRememberPassword, bool isSignInAutomatically,
                                   bool isFirstTimeRunOnWindowsProfileAfterInstall)
        {
            RememberedPassword = pass;
            RememberedUserName = user;

            UseActiveDirectory = isUseAd;

            UseWindowsAuthentication = isUseWinAuth;
            Password = winPass;
            UserName = winUser;

            Database = database;
            ServerName = server;

            IsSettingConfigured = isSettingConfigured;

            IsRememberUserName = isRememberUserName;
            IsRememberPassword = isRememberPassword;
            IsSignInAutomatically = isSignInAutomatically;
            IsFirstTimeRunOnWindowsProfileAfterInstall = isFirstTimeRunOnWindowsProfileAfterInstall;
        }

        /// <summary>
        /// Copies the thirteen persisted values from any IConnectionSettings. UserName goes in as
        /// winUser and RememberedUserName as user, so each value lands in the property with the
        /// same name. LocalMachine values, window sizes and connection-file settings are not
        /// copied. A null source throws NullReferenceException while its properties are read.
        /// </summary>
        public MultiDbConnSettings(IConnectionSettings connSettings) : this(connSettings.ServerName,
                                                                            connSettings.Database,
                                                                            connSettings.UserName,
                                                                            connSettings.Password,
                                                                            connSettings.UseWindowsAuthentication,
                                                                            connSettings.UseActiveDirectory,
                                                                            connSettings.RememberedUserName,
                                                                            connSettings.RememberedPassword,
                                                                            connSettings.IsSettingConfigured,
                                                                            connSettings.IsRememberUserName,
                                                                            connSettings.IsRememberPassword,
                                                                            connSettings.IsSignInAutomatically,
                                                                            connSettings.IsFirstTimeRunOnWindowsProfileAfterInstall)
        {
        }

        public bool IsFirstTimeRunOnWindowsProfileAfterInstall { get; set; }

        public string ServerName { get; set; }

        public string Database { get; set; }

        public bool UseWindowsAuthentication { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool UseActiveDirectory { get; set; }

        public string RememberedUserName { get; set; }

        public string RememberedPassword { get; set; }

        public bool IsSettingConfigured { get; set; }

        public bool IsRememberUserName { get; set; }

        public bool IsRememberPassword { get; set; }

        public bool IsSignInAutomatically { get; set; }

        /// <summary>
        /// XmlIgnore keeps these sizes out of the XML, so any value set here is lost after a save
        /// and reload.
        /// </summary>
        [XmlIgnore]
        public int? OfficeTaskPaneMixedView1Width { get; set; }

        [XmlIgnore]
        public int? OfficeTaskPaneMixedView1Height { get; set; }

        /// <summary>
        /// Reads always return null and writes are dropped, so setting this through
        /// IConnectionSettings has no effect on this type.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Rectangle? PelsaRioComAddinIndexWindowBounds
        {
            get { return null; }
            set { }
        }

        [XmlIgnore]
        public bool LogInToPelsaRioOnOutlookComAddinStartup
        {
            get { return false; }
            set { }
        }

        [XmlIgnore]
        public int ConnectionDatabaseType
        {
            // Returns MSSQL (1) whatever is assigned.
            get { return (int) DatabaseType.EnumDatabaseType.MSSQL; }
            set { }
        }

        [XmlIgnore]
        public bool UseConnectionFile
        {
            get { return false; }
            set { }
        }

        [XmlIgnore]
        public string SelectedConnectionFileName
        {
            // Returns an empty string rather than null, so callers can use it without a null
            // check.
            get { return ""; }
            set { }
        }

        [XmlIgnore]
        public string DefaultTextMask
        {
            get { return null; }
            set { }
        }

        [XmlIgnore]
        public int? CommandTimeoutSeconds
        {
            // Returns 0 rather than null; Validity.IsValid_CommandTimeoutSeconds_Int32 accepts 0
            // because it rejects only negatives.
            get { return new int?(0); }
            set { }
        }

        [XmlIgnore]
        public string CommandTimeoutDisplayText
        {
            get { return null; }
            set { }
        }

        [XmlIgnore]
        public string DefaultNewConnectionFileText
        {
            get { return null; }
            set { }
        }

        [XmlIgnore]
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>
            ConnectionFilePairList
        {
            get { return null; }
            set { }
        }

        [XmlIgnore]
        public System.Collections.Generic.KeyValuePair<string, string> SelectedConnectionFileNamePair
        {
            // KeyValuePair is a struct, so this default pair is not null itself, but its Key and
            // Value are both null.
            get { return new System.Collections.Generic.KeyValuePair<string, string>(); }
            set { }
        }

        [XmlIgnore]
        public string ConnectionDatabaseTypeName
        {
            get { return null; }
            set { }
        }

        [XmlIgnore]
        public string[] ConnectionFileList
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Unlike the fixed members above, the LocalMachine properties keep what is assigned, but
        /// only in memory, since XmlIgnore keeps them out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool LocalMachineConnectionUseConnectionFile { get; set; }

        [XmlIgnore]
        public string LocalMachineConnectionServerName { get; set; }

        [XmlIgnore]
        public string LocalMachineConnectionDatabaseName { get; set; }

        [XmlIgnore]
        public bool LocalMachineConnectionUseWindowsAuthentication { get; set; }

        [XmlIgnore]
        public string LocalMachineConnectionUserName { get; set; }

        [XmlIgnore]
        public string LocalMachineConnectionPassword { get; set; }

        [XmlIgnore]
        public string[] LocalMachineConnectionConnectionFileList { get; set; }

        [XmlIgnore]
        public string LocalMachineConnectionSelectedConnectionFileName { get; set; }
    }
}
