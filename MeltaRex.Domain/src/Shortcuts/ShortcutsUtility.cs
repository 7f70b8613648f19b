/*
 * Creates and removes "MeltaRex TakeUp" .lnk shortcuts in the user's Documents, Desktop, SendTo
 * and Links folders. InstallShortcuts builds each link through InstallShortcut, which uses the
 * Windows Script Host shell COM object. Every link points at
 * FolderPathsConsts.PERSONAL_TAKEUP_FOLDER and uses takeup.ico from the executing assembly's
 * directory. Install also deletes links named with the spaced form "MeltaRex Take Up.lnk". The
 * Links folder is found through the shell32 SHGetSpecialFolderPath call, because it sits under the
 * user profile. Exceptions are caught and dropped, so neither public method reports failure.
 */
using System;
using System.Reflection;
using ZendaRex.Helper.Files;
using MeltaRex.Domain.FolderPaths;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using IWshRuntimeLibrary;

namespace MeltaRex.Domain.Shortcuts
{
    public class ShortcutsUtility
    {
        /// <summary>
        /// Writes the folder path into a caller-sized buffer; every caller passes 260 characters
        /// and ignores the bool result.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);

        public static void RemoveShortcuts()
        {
            // These three deletions sit outside the try block; only the Links step below is inside
            // it.
            FilesUtility.TryDeleteFileOnDisk(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\MeltaRex TakeUp.lnk");
            FilesUtility.TryDeleteFileOnDisk(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\MeltaRex TakeUp.lnk");
            FilesUtility.TryDeleteFileOnDisk(Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + "\\MeltaRex TakeUp.lnk");
            try
            {
                var searchPath = new StringBuilder(260);
                // Environment.SpecialFolder values match the shell's CSIDL numbers, so the cast
                // selects the user profile folder.
                SHGetSpecialFolderPath(IntPtr.Zero, searchPath, (int)Environment.SpecialFolder.UserProfile, false);
                FilesUtility.TryDeleteFileOnDisk(searchPath + "\\Links\\MeltaRex TakeUp.lnk");
            }
            catch { }
        }

        public static void InstallShortcuts()
        {
            // Returns at once on any non-NT platform, because the shell COM object and shell32
            // call exist only on Windows.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            try
            {
                //load and change the shorcut link in the send to directory.
                var currentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Documents and Desktop both receive the new link and lose any link with the
                // spaced name.
                InstallShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\MeltaRex TakeUp.lnk", FolderPathsConsts.PERSONAL_TAKEUP_FOLDER,
                               "MeltaRex TakeUp", currentDir + "\\takeup.ico");
                FilesUtility.TryDeleteFileOnDisk(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\MeltaRex Take Up.lnk");
                InstallShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\MeltaRex TakeUp.lnk", FolderPathsConsts.PERSONAL_TAKEUP_FOLDER,
                              "MeltaRex TakeUp", currentDir + "\\takeup.ico");
                FilesUtility.TryDeleteFileOnDisk(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\MeltaRex Take Up.lnk");
                // Only SendTo is checked for existence before the link is written; the other
                // folders are used as returned.
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.SendTo)))
                    InstallShortcut(Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + @"\MeltaRex TakeUp.lnk", FolderPathsConsts.PERSONAL_TAKEUP_FOLDER,
                                  "MeltaRex TakeUp", currentDir + "\\takeup.ico");
                var searchPath = new StringBuilder(260);
                SHGetSpecialFolderPath(IntPtr.Zero, searchPath, (int)Environment.SpecialFolder.UserProfile, false);
                FilesUtility.TryDeleteFileOnDisk(searchPath + @"\Links\MeltaRex Take Up.lnk");
                // An empty buffer means no profile path came back, so no Links shortcut is
                // created.
                if (!string.IsNullOrEmpty(searchPath.ToString()))
                    InstallShortcut(searchPath + @"\Links\MeltaRex TakeUp.lnk", FolderPathsConsts.PERSONAL_TAKEUP_FOLDER,
                        "MeltaRex TakeUp", currentDir + "\\takeup.ico"); // favourites\links folder
                searchPath = new StringBuilder(260);
                SHGetSpecialFolderPath(IntPtr.Zero, searchPath, (int)Environment.SpecialFolder.CommonPrograms, false);
            }
            catch (Exception What)
            {
            }
        }

        /// <summary>
        /// Every exception is discarded, so callers cannot tell whether the link was written.
        /// </summary>
        private static void InstallShortcut(string linkPath, string targetPath, string description, string iconLocation)
        {
            try
            {
                Type t = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")); //Windows Script Host Shell Object
                var shell = (WshShell)Activator.CreateInstance(t);
                
                // CreateShortcut loads an existing .lnk at linkPath or starts a new one in memory.
                // Nothing reaches disk until Save, which overwrites any file already at that path.
                IWshShortcut tempLink = (IWshShortcut)shell.CreateShortcut(linkPath);
                tempLink.TargetPath = targetPath;
            
                tempLink.Description = description;
                tempLink.IconLocation = iconLocation;

                tempLink.Save();
            }
            catch (Exception What)
            {
            }
        }
    }
}
