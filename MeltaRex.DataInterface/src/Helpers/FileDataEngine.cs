using System;
using System.IO;

namespace MeltaRex.DataInterface.Helpers
{
    /// <summary>
    /// Names of document summary properties.
    /// </summary>
    public enum DSO_Summary_Property_Type
    { Author, Category, Comments, Company, Keywords, LastSavedBy, Manager, Subject, Title }


    /// <summary>
    /// [File access helper.]
    /// </summary>
    public class FileDataEngine
    {
        public static bool File_Exists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Returns null when the file does not exist; read errors such as access denied are thrown.
        /// </summary>
        public static string Read_All_Text_From_File(string path)
        {
            if (File_Exists(path))
            {
                // ReadAllText detects the encoding from a byte-order mark and otherwise reads
                // UTF-8.
                string x = File.ReadAllText(path);
                return x;
            }
            return null;
        }
        /// <summary>
        /// Copies an existing file to a new file. 
        /// </summary>
        /// <param name="sourcePath">The file to copy.-See <see cref="M:System.IO.Path.GetFullPath(System.String)"/> </param>
        /// <param name="destinationPath">The name of the destination file. This cannot be a directory.-See <see cref="M:System.IO.Path.GetFullPath(System.String)"/> </param>
        /// <param name="overwrite">true if the destination file can be overwritten; otherwise, false.</param>
        /// <exception cref="T:System.UnauthorizedAccessException">Access to <paramref name="destinationPath"/> is denied. </exception>
        /// <exception cref="T:System.ArgumentException">
        ///   <paramref name="sourcePath"/> is a zero-length string, contains only white space, or contains one or more invalid characters as defined by <see cref="F:System.IO.Path.InvalidPathChars"/>. </exception>
        /// <exception cref="T:System.ArgumentNullException">
        ///   <paramref name="sourcePath"/> is null.-or- <paramref name="destinationPath"/> is null. </exception>
        /// <exception cref="T:System.IO.PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters. </exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The path specified in <paramref name="sourcePath"/> or <paramref name="destinationPath"/> is invalid (for example, it is on an unmapped drive). </exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.-or-<paramref name="sourcePath"/> is a directory.</exception>
        /// <exception cref="T:System.IO.IOException">
        ///   <paramref name="destinationPath"/> is a directory.-or- <paramref name="destinationPath"/> exists and <paramref name="overwrite"/> is false. </exception>
        public static void Copy_File(string sourcePath, string destinationPath, bool overwrite)
        {
            File.Copy(sourcePath, destinationPath, overwrite);
        }

        public void Delete_File(string path)
        {
            File.Delete(path);
        }

        /// <summary>
        /// Opens the file and closes it without writing value; append false truncates an existing
        /// file, true creates it if missing. It always returns false.
        /// </summary>
        public bool Write_TextFile(string path, string value, bool append)
        {
            bool x = false;
            using (StreamWriter stream = new StreamWriter(path, append))
            {
            }
            return x;
        }

        public static string Get_File_Name_Without_Directory(string path)
        {
            return Path.GetFileName(path);
        }

        public static string Get_Directory_Name(string path)
        {
            // Returns null for a root path such as "C:\", so paths built from it then begin with a
            // bare backslash.
            return Path.GetDirectoryName(path);
        }

        public static string Get_File_Extension_With_Dot(string fileName)
        {
            return Path.GetExtension(fileName);
        }

        public static string Get_File_Extension_Without_Dot(string fileName)
        {
            var x = Path.GetExtension(fileName);
            // Path.GetExtension returns null only for null input and an empty string when there is
            // no extension; "a.txt" gives "txt".
            if (x != null) return x.TrimStart(new char[] { '.' });
            return null;
        }
    }
}
