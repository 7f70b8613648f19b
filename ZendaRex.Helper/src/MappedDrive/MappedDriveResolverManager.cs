/*
 * Converts drive-letter paths to UNC form and tells network paths from local ones. It reads
 * DriveType and ProviderName from WMI's Win32_LogicalDisk, and gets the host name from the Win32
 * WNetGetUniversalName call. ResolveToUNC depends on ResolveToRootUNC for the share root and on
 * GetDriveLetter for the text to replace. Paths starting with two backslashes count as UNC already
 * and skip the WMI lookup.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ZendaRex.Helper.UnManagedCode;
using Directory = System.IO.Directory;
using Path = System.IO.Path;

namespace ZendaRex.Helper.MappedDrive
{
    public class MappedDriveResolverManager    
    {
        public string ResolveToUNC( string pPath )
        {

            if ( pPath.StartsWith( @"\\" ) )
            {
                return pPath;
            }
            var rootUNC = ResolveToRootUNC( pPath );

            // For a local drive the root is "C:\" and the path already starts with it, so the path
            // comes back unchanged. Only mapped drives are rewritten; for example, "Z:\docs\a.txt"
            // with Z: mapped to "\\srv\share" becomes "\\srv\share\docs\a.txt".
            if ( pPath.StartsWith( rootUNC ) )
            {
                return pPath;
            }
            return pPath.Replace( GetDriveLetter ( pPath ), rootUNC );
        }

        public string ResolveToRootUNC( string pPath )
        {
            var oMachine        = new  System.Management.ManagementObject();

            if ( pPath.StartsWith( @"\\" ) )
            {
                return Directory.GetDirectoryRoot( pPath );
            }
            var driveLetter              = GetDriveLetter     ( pPath );
            oMachine.Path       = new System.Management.ManagementPath( $"Win32_LogicalDisk='{driveLetter}'" );

            var driveType       = Convert.ToUInt32  ( oMachine[ "DriveType" ]    );
            var providerName    = Convert.ToString  ( oMachine[ "ProviderName" ] );
            oMachine            = null;

            // In Win32_LogicalDisk, DriveType 4 is a network drive, and its ProviderName holds the
            // share's UNC root.
            if ( driveType == 4 )
            {
                return providerName;
            }
            // A non-network drive resolves to its letter plus the separator, such as "C:\".
            return string.Concat( driveLetter, Path.DirectorySeparatorChar );
        }

        public bool IsNetworkDrive( string pPath )
        {
            // Any failure, including a WMI error or a path that cannot be rooted, makes the method
            // report false.
            try
            {
                var oMachine        = new System.Management.ManagementObject();

                if ( pPath.StartsWith( @"\\" ) )
                {
                    return true;
                }
                var driveLetter              = GetDriveLetter    ( pPath );
                oMachine.Path       = new System.Management.ManagementPath( $"Win32_LogicalDisk='{driveLetter}'" );

                var driveType       = Convert.ToUInt32( oMachine[ "DriveType" ] );
                oMachine            = null;

                return driveType == 4;

            }
            catch ( Exception ) { }

            return false;
        }

        public string GetDriveLetter(string pPath)
        {
            if ( pPath.StartsWith( @"\\" ) )
            {
                throw new ArgumentException("A UNC path was passed to GetDriveLetter");
            }
            // GetDirectoryRoot("C:\x") gives "C:\", and removing the separator leaves "C:", the
            // key form that the Win32_LogicalDisk lookups use.
            return Directory.GetDirectoryRoot(pPath).Replace(Path.DirectorySeparatorChar.ToString(), "");
        }

        public string GetComputerNameFromPath(string pPath)
        {
            string fullyQualifiedPath = pPath;

            if (!fullyQualifiedPath.StartsWith(@"\\"))
            {
                int bufferSize = 2000;
                IntPtr pUnc = Marshal.AllocHGlobal(bufferSize);

                int result = UnManagedCodeManager.WNetGetUniversalName(pPath, 2, pUnc, ref bufferSize);

                // A result of 0 means success. On any other result the input path is kept, so a
                // local path like "C:\x" yields "C:" as the first segment.
                if (result == 0)
                {
                    var myUNC = new UnManagedCodeManager.MyUNC();
                    Marshal.PtrToStructure(pUnc, myUNC);

                    fullyQualifiedPath = myUNC.UniversalName;
                }

                Marshal.FreeHGlobal(pUnc);
            }


            // "\\srv\share\dir" splits into "srv", "share" and "dir", and the first segment is the
            // host. An empty path has no segments and returns an empty string.
            var uncParts = fullyQualifiedPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (uncParts.Length > 0)
            {
                return uncParts[0];
            }

            return string.Empty;
        }
    }
}
