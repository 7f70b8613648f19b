/*
 * Supplies connection and UI settings in the IConnectionSettings shape, with a static factory that
 * hands out a fresh XmlApplicationSettings. The properties cover window sizes and bounds, sign-in
 * and remember-me choices, the active connection (server, database, authentication, connection
 * files, command timeout) and a second set for the local machine connection. Nothing here reads or
 * writes storage, so every value keeps its C# default until a caller sets it.
 */
namespace MeltaRex.Domain.Connection
{
    internal static class XmlApplication
    {
        /// <summary>
        /// Every property is left at its default: null strings, false flags, null nullables.
        /// ConnectionDatabaseType is 0, which is no EnumDatabaseType member.
        /// </summary>
        internal static XmlApplicationSettings GetXmlApplicationConnectionSettings()
        {
            // Each call returns a new instance, so changes a caller makes to one result are never
            // seen by a later call.
            return new XmlApplicationSettings(); //creating default is useful where there is one centralised source
        }
    }

    /// <summary>
    /// A plain property bag with no behaviour, implementing the same interface as the registry and
    /// multi-database settings.
    /// </summary>
    public class XmlApplicationSettings : IConnectionSettings
    {
        public int? OfficeTaskPaneMixedView1Width { get; set; }

        public int? OfficeTaskPaneMixedView1Height { get; set; }

        /// <summary>
        /// Nullable so that the default, null, can mean no bounds are stored, which a plain
        /// Rectangle could not express because its default is an empty rectangle.
        /// </summary>
        public System.Drawing.Rectangle? PelsaRioComAddinIndexWindowBounds { get; set; }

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
        /// KeyValuePair is a struct, so its default is not null but a pair whose key and value are
        /// both null.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<string, string> SelectedConnectionFileNamePair { get; set; }

        public string ConnectionDatabaseTypeName { get; set; }

        public string[] ConnectionFileList { get; set; }

        /// <summary>
        /// The LocalMachineConnection properties repeat the connection fields above as a second,
        /// separate set; setting one set leaves the other untouched.
        /// </summary>
        public bool LocalMachineConnectionUseConnectionFile { get; set; }

        public string LocalMachineConnectionServerName { get; set; }

        public string LocalMachineConnectionDatabaseName { get; set; }

        public bool LocalMachineConnectionUseWindowsAuthentication { get; set; }

        public string LocalMachineConnectionUserName { get; set; }

        public string LocalMachineConnectionPassword { get; set; }

        public string[] LocalMachineConnectionConnectionFileList { get; set; }

        public string LocalMachineConnectionSelectedConnectionFileName { get; set; }
    }
}
