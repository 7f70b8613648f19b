/*
 * Groups a plain bag of login and connection settings with a static wrapper over registry helpers.
 * Each wrapper method appends its category name to one fixed base path and forwards the call, so
 * callers only supply a category and a value name. The first four methods pass the shared
 * RegistryKey root, which is the current-user hive by default. The local-machine methods pass only
 * the path and leave the choice of hive to their helper.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace MeltaRex.Domain.Registry
{
    /// <summary>
    /// Only public fields and no behaviour, so nothing here checks, reads or writes the registry
    /// itself.
    /// </summary>
    public class RegistryShiftParams
    {
        public bool Is_Setting_Configured;
        public bool Is_Remember_User_Name;
        public bool Is_Remember_Password;
        public bool Is_Sign_In_Automatically;

        public string Remembered_User_Name;
        public string Remembered_Password;
        public bool Use_Connection_File;
        public List<string> Connection_File_Name_List;
        public string Selected_Connection_File_Name;
        public string Server_Name;
        public string Database_Name;
        public string Database_Type_Name;
        public bool Use_Windows_Authentication;
        public string Connection_User_Name;
        public string Connection_Password;
        /// <summary>
        /// Nullable so that an unset timeout stays apart from an explicit zero.
        /// </summary>
        public int? Command_Timeout_Seconds;
        public string ILinkKey;
        public bool UseLegacyIDForlLink;
    }

    internal class RegistryManager
    {
        /// <summary>
        /// The trailing backslash makes the category a subkey: category "Login" yields
        /// SOFTWARE\InformationOrganiser\Login, and an empty category yields the base key itself.
        /// </summary>
        internal static string RegistryPath = @"SOFTWARE\InformationOrganiser\";
        /// <summary>
        /// Static and not readonly, so reassigning it redirects all four current-user methods at
        /// once; the local-machine methods never read it.
        /// </summary>
        internal static Microsoft.Win32.RegistryKey RegistryKey = Microsoft.Win32.Registry.CurrentUser;

        internal static void SetRegistryKey(string categoryName, string registryKeyName, string value)
        {
            ZendaRex.Helper.Registry.RegistryUtility.SetRegistryKey(RegistryKey, RegistryPath + categoryName, registryKeyName, value);
        }

        internal static string GetRegistryKey(string categoryName, string registryKeyName)
        {
            return ZendaRex.Helper.Registry.RegistryUtility.GetRegistryKey(RegistryKey, RegistryPath + categoryName, registryKeyName);
        }

        /// <summary>
        /// Writes a whole string array under one value name, alongside the single-string setter
        /// above.
        /// </summary>
        internal static void SetRegistryKeyList(string categoryName, string registryKeyName, string[] list)
        {
            ZendaRex.Helper.Registry.RegistryUtility.SetRegistryKeyList(RegistryKey, RegistryPath + categoryName, registryKeyName, list);
        }

        internal static string[] GetRegistryKeyList(string categoryName, string registryKeyName)
        {
            return ZendaRex.Helper.Registry.RegistryUtility.GetRegistryKeyList(RegistryKey, RegistryPath + categoryName, registryKeyName);
        }

        #region Local machine

        /// <summary>
        /// No root key is passed, so the hive comes from the LocalMachine helper rather than from
        /// RegistryKey.
        /// </summary>
        internal static void SetLocalMachineRegistryKey(string categoryName, string registryKeyName, string value)
        {
            ZendaRex.Helper.Registry.LocalMachine.SetLocalMachineRegistryKey(RegistryPath + categoryName, registryKeyName, value);
        }

        internal static string GetLocalMachineRegistryKey(string categoryName, string registryKeyName)
        {
            return ZendaRex.Helper.Registry.LocalMachine.GetLocalMachineRegistryKey(RegistryPath + categoryName, registryKeyName);
        }

        internal static void SetLocalMachineRegistryKeyList(string categoryName, string registryKeyName, string[] list)
        {
            ZendaRex.Helper.Registry.LocalMachine.SetLocalMachineRegistryKeyList(RegistryPath + categoryName, registryKeyName, list);
        }

        internal static string[] GetLocalMachineRegistryKeyList(string categoryName, string registryKeyName)
        {
            return ZendaRex.Helper.Registry.LocalMachine.GetLocalMachineRegistryKeyList(RegistryPath + categoryName, registryKeyName);
        }

        #endregion

    }
}
