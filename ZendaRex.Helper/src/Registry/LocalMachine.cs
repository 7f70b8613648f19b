/*
 * Reads and writes string and multi-string values under HKEY_LOCAL_MACHINE. The setters create the
 * key path when it is missing and let any failure reach the caller. The getters open the key
 * read-only and return an empty value when the key or value is missing, but null when an exception
 * occurs, so callers can tell the two cases apart.
 */
using System;
using Microsoft.Win32;
namespace ZendaRex.Helper.Registry
{
    public class LocalMachine
    {
        public static void SetLocalMachineRegistryKey(string registryPath, string registryKeyName, string value)
    {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
                // CreateSubKey opens the path if it exists and creates it otherwise.
                key = key.CreateSubKey(registryPath);
                if (key != null)
                {
                    key.SetValue(registryKeyName, value, RegistryValueKind.String);
                    key.Close();
                }
            }
      catch (Exception)
      {
          throw;
      }
   }

   public static string GetLocalMachineRegistryKey(string registryPath, string registryKeyName)
   {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(registryPath, false);
                string value = string.Empty;
                if (key != null)
                {
                    // Non-string values come back as text, so a DWORD of 5 reads as "5".
                    value = key.GetValue(registryKeyName, String.Empty).ToString();
                    key.Close();
                }
                return value;
            }
      catch (Exception )
      {
          return null;
      }
    }

        //list:
    public static void SetLocalMachineRegistryKeyList(string registryPath, string registryKeyName, string[] list)
    {
        try
        {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
                // The same path creation as in the single-value setter; the array is stored as one
                // multi-string value.
                key = key.CreateSubKey(registryPath); ;
            if (key != null)
            {
                key.SetValue(registryKeyName, list, RegistryValueKind.MultiString);
                key.Close();
            }
        }
        catch (Exception)
        {
            throw;
        }


    }

    public static string[] GetLocalMachineRegistryKeyList(string registryPath, string registryKeyName)
        {

        try
                {
            RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            key = key.OpenSubKey(registryPath, false);
                    string[] list = new string[] { }; ;
                    if (key != null)
                    {
                        // A value that is not a multi-string fails this cast; the exception is
                        // caught and null is returned.
                        list = (string[])key.GetValue(registryKeyName, new string[] { });
                        key.Close();
                    }
                    return list;
                }
        catch (Exception)
                {
            return null;
                }
            }

        }
}
