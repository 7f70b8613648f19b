using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeltaRex.FileMetadata
{
    /// <summary>
    /// Reads the details that the file system keeps for a file (name, size, type, dates, place),
    /// named as the file manager names its columns; documents are indexed with them as FileMetaData.
    /// </summary>
    public static class FileMetaDataFunctions
    {
        private static readonly string[] Names =
        {
            "Name", "Size", "Item type", "Date modified", "Date created", "Date accessed", "Attributes",
            "Computer", "Folder name", "Folder path", "Folder", "Path"
        };

        /// <summary>
        /// The names of the details that GetMetaDataForFileV2 gives on this system.
        /// </summary>
        public static List<string> GetMetaDataForCurrentOperatingSystem()
        {
            return Names.ToList();
        }

        /// <summary>
        /// The details of the file at path, leaving out the names in ignoreList.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetMetaDataForFileV2(string path, List<string> ignoreList)
        {
            var file = new FileInfo(path);
            var folder = file.Directory;
            var values = new[]
            {
                file.Name, file.Length.ToString(), file.Extension, file.LastWriteTime.ToString(),
                file.CreationTime.ToString(), file.LastAccessTime.ToString(), file.Attributes.ToString(),
                Environment.MachineName, folder.Name, folder.FullName,
                folder.Name + " (" + (folder.Parent == null ? string.Empty : folder.Parent.FullName) + ")", file.FullName
            };
            var list = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < Names.Length; i++)
                if (ignoreList == null || !ignoreList.Contains(Names[i]))
                    list.Add(new KeyValuePair<string, string>(Names[i], values[i]));
            return list;
        }
    }
}
