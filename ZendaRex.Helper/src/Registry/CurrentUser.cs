/*
 * Reads and writes string and string-list values under a subkey of the current user's registry
 * hive. Each setter creates the subkey path if needed, writes one value of a fixed kind and closes
 * the subkey. Each getter opens the subkey read-only and returns an empty result when the subkey
 * or value is missing. Any failure is rethrown as a plain Exception carrying only the original
 * message.
 */
using System;
using Microsoft.Win32;

namespace ZendaRex.Helper.Registry
{
    public class CurrentUser
    {

        public static void SetRegistryKey(string registryPath, string registryKeyName, string value)
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                // CreateSubKey opens the subkey for writing if it exists, and otherwise creates
                // any missing part of the path.
                key = key.CreateSubKey(registryPath);
                if (key != null)
                {
                    key.SetValue(registryKeyName, value, RegistryValueKind.String);
                    key.Close();
                }
            }
            catch (Exception ex)
            {
                
                    throw new Exception("Cannot create registry key for MeltaRex settings. Error:" + ex.Message);
                

            }

        }

        public static string GetRegistryKey(string registryPath, string registryKeyName)
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                key = key.OpenSubKey(registryPath, false);
                string value = string.Empty;
                if (key != null)
                {
                    // A missing value yields String.Empty. A value of another kind is turned into
                    // text with ToString.
                    value = key.GetValue(registryKeyName, String.Empty).ToString();
                    key.Close();
                }
                return value;
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot read registry key for MeltaRex settings. Error:" + ex.Message); 
            }
        }


        //list:
        public static void SetRegistryKeyList(string registryPath, string registryKeyName, string[] list)
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                key = key.CreateSubKey(registryPath); ;
                if (key != null)
                {
                    // Stored as MultiString, the kind GetRegistryKeyList expects when it casts the
                    // value back to string[].
                    key.SetValue(registryKeyName, list, RegistryValueKind.MultiString);
                    key.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot create registry key for MeltaRex settings. Error:" + ex.Message);
            }


        }

        public static string[] GetRegistryKeyList(string registryPath, string registryKeyName)
        {

            try
            {
                RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                key = key.OpenSubKey(registryPath, false);
                string[] list = new string[] { }; ;
                if (key != null)
                {
                    // The cast throws if the value was stored with another kind, and the error is
                    // rethrown below as a read failure. A missing value gives an empty array.
                    list = (string[])key.GetValue(registryKeyName, new string[] { });
                    key.Close();
                }
                return list;
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot read registry key for MeltaRex settings. Error:" + ex.Message);
            }
        }
    }
}
