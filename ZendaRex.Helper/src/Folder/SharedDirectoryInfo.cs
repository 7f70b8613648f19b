using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;


namespace ZendaRex.Helper.Folder
{
    /// <summary>
    /// Wraps a DirectoryInfo and forwards most calls to it, while keeping its own size
    /// totals that the GetDirectorySize overloads fill in.
    /// </summary>
    public class SharedDirectoryInfo : FileSystemInfo
    {
        /// <summary>
        /// Every forwarded member reads this wrapped instance, never this object's own state.
        /// </summary>
        private readonly DirectoryInfo _Dir;

        private static SharedDirectoryInfo Wrap(DirectoryInfo dir)
        {
            return dir == null ? null : new SharedDirectoryInfo(dir.FullName);
        }

        private static SharedDirectoryInfo[] WrapAll(DirectoryInfo[] dirs)
        {
            if (dirs == null)
                return null;
            var outDirs = new SharedDirectoryInfo[dirs.Length];
            for (var i = 0; i < dirs.Length; i++)
            {
                outDirs[i] = Wrap(dirs[i]);
            }
            return outDirs;
        }

        /// <summary>
        /// Holds the size in bytes from the last GetDirectorySize call; it stays 0 until that call
        /// is made.
        /// </summary>
        public long Size_Bytes { get; set; }
        /// <summary>
        /// Holds the file count from the same call, so the two totals always describe the same
        /// scan.
        /// </summary>
        public int Size_Number_Files { get; set; }

        /// <summary>
        /// Builds the wrapped directory from the given path.
        /// </summary>
        public SharedDirectoryInfo(string path)
        {
            Size_Bytes = 0;
            Size_Number_Files = 0;
            _Dir = new DirectoryInfo(path);
        }
        public SharedDirectoryInfo(SharedDirectoryInfo dirInfo)
        {
            Size_Bytes = 0;
            Size_Number_Files = 0;
            _Dir = dirInfo._Dir;
        }


        public SharedDirectoryInfo Parent
        {
            get { return Wrap(_Dir.Parent); }
        }
        /// <summary>
        /// Unlike Parent, this wraps the parent in a new instance whose size totals start at zero.
        /// </summary>
        public SharedDirectoryInfo ParentInfo
        {
            get { return Wrap(_Dir.Parent); }
        }


        public SharedDirectoryInfo Root
        {
            get { return Wrap(_Dir.Root); }
        }
        public SharedDirectoryInfo RootInfo
        {
            get { return Wrap(_Dir.Root); }
        }


        public override bool Exists
        {
            get { return _Dir.Exists; }
        }

        public override string Name
        {
            get { return _Dir.Name; }
        }



        //Only returns the size of the files in the folder
        public void GetDirectorySize()
        {
            GetDirectorySize(false);
        }
        //Option to recursively get the size of the folder
        public void GetDirectorySize(bool recursive)
        {
            //Get parent folder
            var sParentDirectory = this;

            //If the folder doesnt exist, leave the function with a blank return
            if (!sParentDirectory.Exists)
                return;

            //Begin with 0 size
            sParentDirectory.Size_Bytes = 0;
            // Both totals are reset before counting, so calling the method again replaces the
            // result instead of adding to it.
            sParentDirectory.Size_Number_Files = 0;

            var files = sParentDirectory.GetFiles();
            if ((files != null) && (files.Length > 0))
            {
                foreach (var oFileInfo in files)
                {
                    sParentDirectory.Size_Bytes += oFileInfo.Length;
                    sParentDirectory.Size_Number_Files++;
                }
            }

            //Check if the call is recursive
            if (recursive)
            {
                // Each subfolder is wrapped in a new instance, so its totals are kept separate and
                // then added to this folder's totals.
                var oSubDirs = sParentDirectory.GetInternalDirectories();

                if ((oSubDirs != null) && (oSubDirs.Length > 0))
                {
                    foreach (var oSubDir in oSubDirs)
                    {
                        //Get the size of files in subfolder (recursive)
                        oSubDir.GetDirectorySize(recursive);
                        //Add subfolder files sizes to parent folder
                        sParentDirectory.Size_Bytes += oSubDir.Size_Bytes;
                        sParentDirectory.Size_Number_Files += oSubDir.Size_Number_Files;
                    }
                }
            } //if (recursive)
        }


        //GetDirectorySize with Filters
        //Only get size of files that are filtered by search pattern
        public void GetDirectorySize(bool recursive, string searchPattern)
        {
            //Get parent folder
            var sParentDirectory = this;

            //If the folder doesnt exist, leave the function with a blank return
            if (!sParentDirectory.Exists)
                return;


            //Begin with 0 size
            sParentDirectory.Size_Bytes = 0;
            // Reset here too; only files matching searchPattern are counted, at each level.
            sParentDirectory.Size_Number_Files = 0;

            var files = sParentDirectory.GetFiles(searchPattern);
            if ((files != null) && (files.Length > 0))
            {
                foreach (var oFileInfo in files)
                {
                    sParentDirectory.Size_Bytes += oFileInfo.Length;
                    sParentDirectory.Size_Number_Files++;
                }
            }

            //Check if the call is recursive
            if (recursive)
            {
                var oSubDirs = sParentDirectory.GetInternalDirectories();

                if ((oSubDirs != null) && (oSubDirs.Length > 0))
                {
                    foreach (var oSubDir in oSubDirs)
                    {
                        //Get the size of files in subfolder (recursive)
                        oSubDir.GetDirectorySize(recursive, searchPattern);
                        //Add subfolder files sizes to parent folder
                        sParentDirectory.Size_Bytes += oSubDir.Size_Bytes;
                        sParentDirectory.Size_Number_Files += oSubDir.Size_Number_Files;
                    }
                }
            } //if (recursive)
        }


        //Only get size of files that are filtered by search pattern
        //Include an option to search all top folder only, or recursive, top directory only
        public void GetDirectorySize(bool recursive, string searchPattern, SearchOption searchOption)
        {
            //Get parent folder
            var sParentDirectory = this;

            //If the folder doesnt exist, leave the function with a blank return
            if (!sParentDirectory.Exists)
                return;


            //Begin with 0 size
            sParentDirectory.Size_Bytes = 0;
            sParentDirectory.Size_Number_Files = 0;

            // When recursive is true, subfolders are counted by the recursive calls below, so only
            // this folder's own files are read here.
            var files = sParentDirectory.GetFiles(searchPattern, recursive ? SearchOption.TopDirectoryOnly : searchOption);
            if ((files != null) && (files.Length > 0))
            {
                foreach (FileInfo oFileInfo in files)
                {
                    sParentDirectory.Size_Bytes += oFileInfo.Length;
                    sParentDirectory.Size_Number_Files++;
                }
            }

            //Check if the call is recursive
            if (recursive)
            {
                var oSubDirs = sParentDirectory.GetInternalDirectories();

                if ((oSubDirs != null) && (oSubDirs.Length > 0))
                {
                    foreach (var oSubDir in oSubDirs)
                    {
                        //Get the size of files in subfolder (recursive)
                        oSubDir.GetDirectorySize(recursive, searchPattern, searchOption);
                        //Add subfolder files sizes to parent folder
                        sParentDirectory.Size_Bytes += oSubDir.Size_Bytes;
                        sParentDirectory.Size_Number_Files += oSubDir.Size_Number_Files;
                    }
                }
            } //if (recursive)
        }


        public void Create()
        {
            _Dir.Create();
        }

        public void Create(DirectorySecurity directorySecurity)
        {
            _Dir.Create(directorySecurity);
        }

        //returns instance of extended DirectoryInfo...

        public SharedDirectoryInfo CreateSubdirectory(string path)
        {
            return Wrap(_Dir.CreateSubdirectory(path));
        }

        public SharedDirectoryInfo CreateSubdirectory(string path, DirectorySecurity directorySecurity)
        {
            return Wrap(_Dir.CreateSubdirectory(path, directorySecurity));
        }

        public DirectorySecurity GetAccessControl()
        {
            return _Dir.GetAccessControl();
        }

        public DirectorySecurity GetAccessControl(AccessControlSections includeSections)
        {
            return _Dir.GetAccessControl(includeSections);
        }

        /// <summary>
        /// Returns all the Data DirectoryInfos contained in this directory
        /// </summary>
        /// <returns></returns>
        public SharedDirectoryInfo[] GetDirectories()
        {
            return WrapAll(_Dir.GetDirectories());
        }

        /// <summary>
        /// Returns a selection of DirectoryInfos contained in this directory determined by a filter token
        /// </summary>
        /// <param name="searchPattern">token to filter on</param>
        /// <returns></returns>
        public SharedDirectoryInfo[] GetDirectories(string searchPattern)
        {
            return WrapAll(_Dir.GetDirectories(searchPattern));
        }

        /// <summary>
        /// Returns a selection of Data DirectoryInfos contained in this directory determined by a filter token and selection option
        /// </summary>
        /// <param name="searchPattern">token to filter on</param>
        /// <param name="searchOption">includes subdirectories</param>
        /// <returns></returns>
        public SharedDirectoryInfo[] GetDirectories(string searchPattern, SearchOption searchOption)
        {
            return WrapAll(_Dir.GetDirectories(searchPattern, searchOption));
        }

        /// <summary>
        /// Returns all the internal DirectoryInfos contained in this directory
        /// </summary>
        /// <returns></returns>
        public SharedDirectoryInfo[] GetInternalDirectories()
        {
            // Wraps each child so that it has its own totals, which is what the recursive size and
            // list methods rely on.
            return WrapAll(_Dir.GetDirectories());
        }

        /// <summary>
        /// Returns a selection of Data DirectoryInfos contained in this directory determined by a filter token
        /// </summary>
        /// <param name="searchPattern">token to filter on</param>
        /// <returns></returns>
        public SharedDirectoryInfo[] GetInternalDirectories(string searchPattern)
        {
            return WrapAll(_Dir.GetDirectories(searchPattern));
        }

        /// <summary>
        /// Returns a selection of Data DirectoryInfos contained in this directory determined by a filter token and selection option
        /// </summary>
        /// <param name="searchPattern">token to filter on</param>
        /// <param name="searchOption">includes subdirectories</param>
        /// <returns></returns>
        public SharedDirectoryInfo[] GetInternalDirectories(string searchPattern, SearchOption searchOption)
        {
            return WrapAll(_Dir.GetDirectories(searchPattern, searchOption));
        }

        public FileInfo[] GetFiles()
        {
            return _Dir.GetFiles();
        }

        /// <summary>
        /// Returns null when the folder does not exist, and an empty list when it exists but holds
        /// no files; subfolders that return null are skipped.
        /// </summary>
        public List<FileInfo> GetFileList(bool recursive)
        {
            //Get parent folder
            var sParentDirectory = this;


            //If the folder doesnt exist, leave the function with a blank return
            if (!sParentDirectory.Exists)
                return null;

            //Get the files for the parent directory
            var oFileCollection = sParentDirectory.GetFiles();

            //If they're null, stop here with no return
            if (oFileCollection == null)
                return null;

            //Add the parent collection of fileinfos to list
            var oList = new List<FileInfo>();
            // Parent files come before subfolder files, and subfolders follow the order the folder
            // listing returns them in.
            foreach (var item in oFileCollection)
            {
                oList.Add(item);
            }



            //Check if the call is recursive
            if (recursive)
            {
                var oSubDirs = sParentDirectory.GetInternalDirectories();

                if ((oSubDirs != null) && (oSubDirs.Length > 0))
                {
                    foreach (SharedDirectoryInfo oSubDir in oSubDirs)
                    {

                        //Get files in subfolder (recursive)
                        var oList2 = oSubDir.GetFileList(recursive);


                        if (oList2 != null)
                        {
                            //Add subfolder files to parent folder list
                            foreach (var item in oList2)
                            {
                                oList.Add(item);
                            }
                        }
                    }
                }
            } //if (recursive)


            return oList;
        }

        public FileInfo[] GetFiles(string searchPattern)
        {
            return _Dir.GetFiles(searchPattern);
        }

        public FileInfo[] GetFiles(string searchPattern, SearchOption searchOption)
        {
            return _Dir.GetFiles(searchPattern, searchOption);
        }

        public FileSystemInfo[] GetFileSystemInfos()
        {
            return _Dir.GetFileSystemInfos();
        }

        public FileSystemInfo[] GetFileSystemInfos(string searchPattern)
        {
            return _Dir.GetFileSystemInfos(searchPattern);
        }

        public void MoveTo(string destDirName)
        {
            _Dir.MoveTo(destDirName);
        }

        public void SetAccessControl(DirectorySecurity directorySecurity)
        {
            _Dir.SetAccessControl(directorySecurity);
        }

        public override string ToString()
        {
            return _Dir.ToString();
        }

        public override void Delete()
        {
            _Dir.Delete();
        }

        public void Delete(bool recursive)
        {
            _Dir.Delete(recursive);
        }



        //Sort Methods
        public static Int32 CompareFileInfoByAccessTime(FileInfo x, FileInfo y)
        {
            // Orders files by last access time, oldest first; this suits List.Sort(Comparison).
            // Null arguments throw.
            return x.LastAccessTime.CompareTo(y.LastAccessTime);
        }




    }
}
