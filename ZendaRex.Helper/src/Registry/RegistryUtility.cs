/*
 * Does the same registry reads and writes as CurrentUser, but under whatever root key the caller
 * passes. It adds one setter that takes any value and value kind and can report failure instead of
 * throwing. Each method reassigns its key parameter to the opened subkey and closes only that
 * subkey, so the caller's root key stays open and is still the caller's to close.
 */
using Microsoft.Win32;
using System;
namespace ZendaRex.Helper.Registry
{
    public class RegistryUtility
    {
        /// <summary>
        /// With isSilent false, a failure throws a plain Exception holding the original message;
        /// with isSilent true, it returns false instead. True means no exception was raised while
        /// creating the subkey or writing the value. For example, passing "abc" with
        /// RegistryValueKind.DWord makes SetValue throw, which becomes false when silent.
        /// </summary>
        public static bool SetRegistryKey(RegistryKey key, string registryPath, string registryKeyName, object value, RegistryValueKind kind, bool isSilent)
        {
            try
            {
                key = key.CreateSubKey(registryPath);
                if (key != null)
                {
                    key.SetValue(registryKeyName, value, kind);
                    key.Close();
                }
            }
            catch (Exception ex)
            {
                if(!isSilent)
                    throw new Exception("Cannot create registry key for MeltaRex settings. Error:" + ex.Message);
                else
                    return false;

            }

            return true;
            
        }

        /// <summary>
        /// String-only form of the setter; it always throws on failure.
        /// </summary>
        public static void SetRegistryKey(RegistryKey key, string registryPath, string registryKeyName, string value)
         {
                try
                {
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

        public static string GetRegistryKey(RegistryKey key, string registryPath, string registryKeyName)
         {
                try
                {
                    key = key.OpenSubKey(registryPath, false);
                    string value = string.Empty;
                    if (key != null)
                    {
                        // Returns String.Empty if the subkey or the value is missing; any other
                        // kind of value is returned through ToString.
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
        public static void SetRegistryKeyList(RegistryKey key, string registryPath, string registryKeyName, string[] list)
          {
                try
                {
                    key = key.CreateSubKey(registryPath);;
                    if (key != null)
                    {
                        key.SetValue(registryKeyName, list, RegistryValueKind.MultiString);
                        key.Close();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Cannot create registry key for MeltaRex settings. Error:" + ex.Message);
                }
            

        }

        public static string[] GetRegistryKeyList(RegistryKey key, string registryPath, string registryKeyName)
        {

            try
            {
                key = key.OpenSubKey(registryPath, false);
                string[] list = new string[] { };;
                if (key != null)
                {
                    // The cast needs the value to have been written as MultiString, as
                    // SetRegistryKeyList does. Any other kind throws, and the error is rethrown as
                    // a read failure.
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
