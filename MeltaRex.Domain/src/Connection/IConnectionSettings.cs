/*
 * Holds, as read-write properties, the connection target, the sign-in method, remembered
 * credentials and the add-in's window placement; the LocalMachineConnection members repeat the
 * connection fields as a separate second set.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MeltaRex.Domain.Connection
{
    /// <summary>
    /// The settings for connecting to a database and signing in, and the add-in's window settings,
    /// whether they come from the registry, an XML file or the multi-database list.
    /// </summary>
    public interface IConnectionSettings
    {
        /// <summary>
        /// Nullable, so callers must allow for an absent width, height or window bounds.
        /// </summary>
        int? OfficeTaskPaneMixedView1Width { get; set; }
        int? OfficeTaskPaneMixedView1Height { get; set; }
        Rectangle? PelsaRioComAddinIndexWindowBounds { get; set; }
        bool LogInToPelsaRioOnOutlookComAddinStartup { get; set; }
        /// <summary>
        /// The database type appears both as this int and as ConnectionDatabaseTypeName.
        /// </summary>
        int ConnectionDatabaseType { get; set; }
        bool UseConnectionFile { get; set; }
        string SelectedConnectionFileName { get; set; }
        string ServerName { get; set; }
        string Database { get; set; }
        bool UseWindowsAuthentication { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string DefaultTextMask { get; set; }
        bool IsFirstTimeRunOnWindowsProfileAfterInstall { get; set; }
        /// <summary>
        /// The timeout is nullable, and its display text is a separate string, so this contract
        /// does not tie the two together.
        /// </summary>
        int? CommandTimeoutSeconds { get; set; }
        string CommandTimeoutDisplayText { get; set; }
        string DefaultNewConnectionFileText { get; set; }
        bool UseActiveDirectory { get; set; }
        bool IsSettingConfigured { get; set; }
        bool IsRememberUserName { get; set; }
        bool IsRememberPassword { get; set; }
        bool IsSignInAutomatically { get; set; }
        string RememberedUserName { get; set; }
        string RememberedPassword { get; set; }
        /// <summary>
        /// Connection files appear three ways here: as key/value pairs with one selected pair, as a
        /// plain string array, and as a selected file name; the interface does not keep them in
        /// step.
        /// </summary>
        List<KeyValuePair<string, string>> ConnectionFilePairList { get; set; }
        KeyValuePair<string, string> SelectedConnectionFileNamePair { get; set; }
        string ConnectionDatabaseTypeName { get; set; }
        string[] ConnectionFileList { get; set; }
        bool LocalMachineConnectionUseConnectionFile { get; set; }
        string LocalMachineConnectionServerName { get; set; }
        string LocalMachineConnectionDatabaseName { get; set; }
        bool LocalMachineConnectionUseWindowsAuthentication { get; set; }
        string LocalMachineConnectionUserName { get; set; }
        string LocalMachineConnectionPassword { get; set; }
        string[] LocalMachineConnectionConnectionFileList { get; set; }
        string LocalMachineConnectionSelectedConnectionFileName { get; set; }
    }
}
