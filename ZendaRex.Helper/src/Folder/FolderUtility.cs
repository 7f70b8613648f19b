/*
 * Builds and checks file-system paths for saving files: it strips characters the platform rejects,
 * keeps a path near 200 characters, tags names with a ShortGuid in parentheses, and finds a free
 * numbered name when a file already exists. GetAvailablePath passes a name through GetSafePath,
 * which uses GetSafeFilename and GetMaxLengthFileNameString, and both length helpers and the
 * ShortGuid tagger split paths with GetDirectory. The remaining methods create, clear and copy
 * folders and locate the folders the running code came from.
 */
using ZendaRex.Helper.Guids;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace ZendaRex.Helper.Folder
{
    public class FolderUtility
    {
        public static string CreateTempFolderWithShortGuid()
        {
            var tempPath = Path.GetTempPath();
            DirectoryInfo d = new DirectoryInfo(tempPath);
            // Each call makes a new folder under the user's temp path named by a fresh ShortGuid
            // and returns its full path.
            d = d.CreateSubdirectory(ShortGuid.NewGuid().ToString());
            return d.FullName;
        }


        public static string GetSafeFilename(string filename)
        {
            // get rid of invalid characters in a filename
            if (filename == null) filename = string.Empty;
            // For example, " a:b?.txt " loses ':' and '?' and is trimmed to "ab.txt".
            char[] invalidCharacters = Path.GetInvalidFileNameChars();

            foreach (char c in invalidCharacters)
            {
                string s = c.ToString();
                filename = filename.Replace(s, "");

            }
            return Path.GetFileName(filename.TrimEnd().TrimStart());
        }


        public static string GetSafePath(string path)
        {
            //get rid of invalid chracters in a path
            char[] invalidCharacters = Path.GetInvalidPathChars();
            foreach (char c in invalidCharacters)
            {
                string s = c.ToString();
                // A null path throws here, unlike GetSafeFilename, which turns null into an empty
                // string.
                path = path.Replace(s, "");
            }
            path = path.TrimEnd().TrimStart();
            path = GetMaxLengthFileNameString(path);
            return path;
        }


        public static string GetSafePath(string fileName, string folderPath)
        {
            string safeFile = GetSafeFilename(fileName);
            string safePath = GetSafePath(folderPath);
            string path = safePath + @"\" + safeFile;
            // Doubled backslashes collapse to one, so "C:\dir\" plus "a.txt" gives "C:\dir\a.txt";
            // a leading "\\" collapses to "\" as well and the prefix puts one back, keeping UNC
            // paths like "\\server\share\a.txt".
            path = (path.StartsWith(@"\\") ? @"\" : "") + path.Replace(@"\\", @"\").Trim();

            path = GetMaxLengthFileNameString(path);

            return path;
        }

        public static string GetMaxLengthFileNameString(string path)
        {
            var fileName = Path.GetFileName(path);
            var dir = GetDirectory(path);
            string ext = Path.GetExtension(path);
            // Rebuilding the result as dir, backslash and name turns any forward-slash separator
            // into a backslash even when nothing is cut.
            if ((dir.Length > 0))
            {
                dir += @"\";
            }

            var fileLenSum = dir.Length + fileName.Length + 5;
            // Example: dir "C:\d\" (5) with a 196-character name ending ".txt" gives 5 + 196 + 5 =
            // 206 > 200, so max is 195; the name is cut to 195 - 4 = 191 characters and ".txt" is
            // added back, for a total of 200.
            if (fileLenSum > 200)
            {
                var max = 200 - dir.Length;
                fileName = fileName.Substring(0, Math.Min(fileName.Length, max - ext.Length));                
            }

            return dir + Path.GetFileNameWithoutExtension(fileName) + ext;
        }



        public static string Attach_ShortGuid_ToPath(string path)
        {
            var shortGuid = ShortGuid.NewGuid();

            // A new ShortGuid is made on each call, so two calls on the same path give different
            // results.
            return Attach_ShortGuid_ToPath(path, shortGuid);
        }

        public static string GetDirectory(string path)
        {
            // Splits on the last separator, backslash or slash, as Path.GetFileName does; one at
            // index 0 or none at all gives an empty directory.
            var lastIndex = path.LastIndexOfAny(new[] { '\\', '/' });
            string dirPartOnly = string.Empty;
            if (lastIndex > 0)
            {
                dirPartOnly = path.Substring(0, lastIndex);
            }
            return dirPartOnly;
        }

        public static string Attach_ShortGuid_ToPath(string path, ShortGuid shortGuid)
        {
            // For example, "C:\d\report.pdf" becomes "C:\d\report(xyz).pdf" if the ShortGuid text
            // is xyz.
            var guid = @"(" + (string)shortGuid + @")";


            var fileName = Path.GetFileName(path);
            var dir = GetDirectory(path);
            string ext = Path.GetExtension(path);
            if ((dir.Length > 0))
            {
                dir += @"\";
            }

            var fileLenSum = dir.Length + (fileName + guid).Length;
            // The name is cut so that dir + name + guid + extension fits in 200; a directory part
            // left with no room gives a negative length, and Substring throws.
            if (fileLenSum > 200)
            {
                var max = 200 - dir.Length;
                fileName = fileName.Substring(0, max - guid.Length - ext.Length);
            }


            return dir + Path.GetFileNameWithoutExtension(fileName) + guid + ext;
        }

        public static string Remove_ShortGuid_FromPath(string path)
        {
            // Everything from the last "(" onward is dropped and the extension is put back; a path
            // with no "(" makes LastIndexOf return -1, and Substring throws.
            return path.Substring(0, path.LastIndexOf(@"(")) + Path.GetExtension(path);
        }

        public static string GetAvailablePath(string fileName, string folderPath, Boolean isWithIoXmlFile)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = "[empty]";
            }

            string path = GetSafePath(fileName, folderPath);
            int i = 2;  //increment if duplicates found...
            if (isWithIoXmlFile)
            {
                var ioxmlPath = Path.GetDirectoryName(path) + @"\" +
                                Path.GetFileNameWithoutExtension(path) + ".ioxml";

                // The ".ioxml" file with the same base name must also be free, so if "a.txt" is
                // free but "a.ioxml" exists, the result is "a(2).txt".
                while (File.Exists(path) || File.Exists(ioxmlPath))
                {
                    // The two patterns together match a trailing "(1)" to "(999)" with no leading
                    // zero; that suffix is removed before the next number is added, so a(2)
                    // becomes a(3), not a(2)(3).
                    if (Regex.IsMatch(Path.GetFileNameWithoutExtension(path), @"\([1-9][0-9]?\)$")
                        || Regex.IsMatch(Path.GetFileNameWithoutExtension(path), @"\([1-9][0-9][0-9]?\)$"))
                    {
                        path = path.Substring(0, path.LastIndexOf(@"(")) + Path.GetExtension(path);
                    }


                    path = Path.GetDirectoryName(path) + @"\" +
                           Path.GetFileNameWithoutExtension(path) + @"(" + i + @")" + Path.GetExtension(path);

                    ioxmlPath = Path.GetDirectoryName(path) + @"\" +
                                Path.GetFileNameWithoutExtension(path) + ".ioxml";
                    i++;
                }
            }
            else
            {
                // Example: "a.txt" exists, so try "a(2).txt"; if that exists, "(2)" is stripped
                // and "a(3).txt" is tried. A name already ending "(5)" such as "x(5).txt" first
                // becomes "x(2).txt".
                while (File.Exists(path))
                {
                    if (Regex.IsMatch(Path.GetFileNameWithoutExtension(path), @"\([1-9][0-9]?\)$")
                        || Regex.IsMatch(Path.GetFileNameWithoutExtension(path), @"\([1-9][0-9][0-9]?\)$"))
                    {
                        path = path.Substring(0, path.LastIndexOf(@"(")) + Path.GetExtension(path);
                    }


                    path = Path.GetDirectoryName(path) + @"\" +
                           Path.GetFileNameWithoutExtension(path) + @"(" + i + @")" + Path.GetExtension(path);
                    i++;
                }
            }
            return path;
        }

        public static bool CreateFolderIfDoesntExist(string directory)
        {
            try
            {
                // Returns true whether the folder already existed or was just created; any
                // exception, such as denied access, gives false.
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        ///  returns the FULL folder path, without the file name.
        /// this assumes the app EXE is running in this same folder on the end user's computer.
        /// </summary>
        /// <returns></returns>
        public static string GetExecutingDirectoryName()
        {
            // CodeBase is a file URI for the assembly holding this code, and Uri.LocalPath turns
            // it into a local path.
            var location = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            var browserPathOnly = new Uri(location).LocalPath;

            return Path.GetDirectoryName(browserPathOnly);
        }


        public static string GetRunningExePath()
        {
            // GetEntryAssembly is null in some hosts, such as code called from unmanaged code, so
            // the path of this assembly is used instead.
            Assembly assem = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return assem.Location;
        }


        /// <summary>
        /// Deletes all files, folders and their subfolders in the specific path
        /// WARNING:this is recursive!
        /// </summary>
        /// <param name="folder"></param>
        public static void ClearFolder(string folder)
        {
            // Subfolders are deleted with their contents first, then the files; the folder itself
            // remains. An exception partway, such as a locked or read-only file, stops the method
            // and leaves what was already deleted gone.
            foreach (string dir in Directory.GetDirectories(folder))
            {
                Directory.Delete(dir, true);
            }

            foreach (string file in Directory.GetFiles(folder))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Copies all the folders and files from SourcePath to DestinationPath
        /// </summary>
        /// <param name="sourcePath">The path to copy from</param>
        /// <param name="destinationPath">The path to copy to</param>
        public static void CopyAllFilesAndFolders(string sourcePath, string destinationPath)
        {
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            // The whole folder tree is created first so that each copied file's target folder
            // exists; empty source folders are recreated too.
            foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
            {
                // Only the part after the sourcePath prefix is joined onto destinationPath.
                string newDirectory = Path.Combine(destinationPath, dirPath.Substring(sourcePath.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                Directory.CreateDirectory(newDirectory);
            }

            foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
            {
                string newFileName = Path.Combine(destinationPath, newPath.Substring(sourcePath.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                // Existing target files are overwritten, and files found only in the destination
                // are left in place.
                File.Copy(newPath, newFileName, true);
            }
        }




    }
}
