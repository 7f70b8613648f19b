/*
 * Gives the program static wrappers over Win32, shell and SQL Server Native Client functions
 * through P/Invoke and COM interop, and keeps no state between calls. SendToDropTarget turns the
 * Send To item and the files into shell objects through GetUiObject. GetUiObject parses the paths
 * to PIDLs and asks their parent IShellFolder for the objects, and SendToDropTarget then plays a
 * drag-enter and a drop on them. UnManagedCodeManager64 forwards to these same methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace ZendaRex.Helper.UnManagedCode
{
    /// <summary>
    /// The Windows API calls the program makes: windows, scroll bars, shell icons, file
    /// associations, Send To targets, SQL Server filestream handles and UNC names.
    /// </summary>
    public class UnManagedCodeManager
    {
        /// <summary>
        /// With ReleaseCapture called first, sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows
        /// treat a mouse press as one on the title bar, so the window starts moving.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        private const int WM_VSCROLL = 0x115;
        private const int SB_VERT = 1;
        private const int SB_THUMBPOSITION = 4;

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// The buffer size is in bytes and receives the size needed when the buffer is too small.
        /// The return value is a Win32 error code, zero on success; at info level 1 the buffer can
        /// be read into MyUNC.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        public static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize);

        /// <summary>
        /// Returns an HRESULT; pcchOut gives the capacity of pszOut in characters on entry, and the
        /// number of characters placed there on return.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        private static extern uint AssocQueryString(uint flags, uint str, string pszAssoc, string pszExtra, StringBuilder pszOut, ref uint pcchOut);

        [DllImport("sqlncli10.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle OpenSqlFilestream(string filestreamPath, uint desiredAccess, uint openOptions, byte[] filestreamTransactionContext, uint filestreamTransactionContextLength, long allocationSize);

        /// <summary>
        /// The PIDL returned is allocated by the shell and must be released with
        /// Marshal.FreeCoTaskMem, as GetUiObject does.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHParseDisplayName(string pszName, IntPtr pbc, out IntPtr ppidl, uint sfgaoIn, out uint psfgaoOut);

        [DllImport("shell32.dll")]
        private static extern int SHBindToParent(IntPtr pidl, [In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellFolder ppv, out IntPtr ppidlLast);

        /// <summary>
        /// Returns a pointer inside the given PIDL, not a new allocation, so it stays valid only as
        /// long as that PIDL does.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern IntPtr ILFindLastID(IntPtr pidl);

        /// <summary>
        /// The access a filestream handle is opened with (SQL_FILESTREAM_READ, _WRITE, _READWRITE).
        /// </summary>
        public enum DesiredAccess : uint
        {
            GenericRead = 0,
            GenericWrite = 1,
            GenericReadWrite = 2
        }

        /// <summary>
        /// The universal name that WNetGetUniversalName writes first in its buffer (at info levels
        /// 1 and 2).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class MyUNC
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string UniversalName;
        }

        /// <summary>
        /// Must keep the field order and sizes of the Win32 SHFILEINFO: 260 and 80 characters are
        /// the fixed lengths of its display and type names. Pass Marshal.SizeOf of this struct as
        /// cbSizeFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        public class Win32
        {
            [Flags]
            public enum SHGFI : uint
            {
                SHGFI_LARGEICON = 0x0,
                SHGFI_SMALLICON = 0x1,
                SHGFI_ICON = 0x100
            }

            /// <summary>
            /// With SHGFI_ICON the icon lands in psfi.hIcon and belongs to the caller, who must
            /// free it with DestroyIcon.
            /// </summary>
            [DllImport("shell32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

            [DllImport("user32.dll")]
            public static extern bool DestroyIcon(IntPtr hIcon);
        }

        /// <summary>
        /// Off Windows there is no user32 to ask, and the position is the top.
        /// </summary>
        public static int GetVerticalScrollPos(int handle)
        {
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT) return 0;
            return GetScrollPos(new IntPtr(handle), SB_VERT);
        }

        /// <summary>
        /// Moves the scroll bar and scrolls the content to the same place (on Windows only).
        /// </summary>
        public static void SetVerticalScrollPos(IntPtr handle, int position, bool redraw)
        {
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            // SetScrollPos moves only the bar; the window's content scrolls only after the
            // WM_VSCROLL that follows.
            SetScrollPos(handle, SB_VERT, position, redraw);
            // wParam carries SB_THUMBPOSITION in its low word and the position in its 16-bit high
            // word. For example, position 30 gives 4 + 0x10000 × 30 = 1966084, that is 0x1E0004.
            SendMessage(handle, WM_VSCROLL, SB_THUMBPOSITION + 0x10000 * position, 0);
        }

        /// <summary>
        /// The program that opens files of this file's extension.
        /// </summary>
        public static string GetAssociation(string fileName)
        {
            const uint ASSOCSTR_EXECUTABLE = 2;
            uint size = 1024;
            var result = new StringBuilder((int)size);
            // Path.GetExtension keeps the dot, so "report.pdf" queries ".pdf"; "open" names the
            // verb whose executable is wanted.
            AssocQueryString(0, ASSOCSTR_EXECUTABLE, Path.GetExtension(fileName), "open", result, ref size);
            return result.ToString();
        }

        /// <summary>
        /// Opens a SQL Server filestream (PathName()) inside the transaction whose context is given.
        /// </summary>
        public static SafeFileHandle GetSqlFilestreamHandle(string path, DesiredAccess access, byte[] transactionContext)
        {
            // transactionContext must be the value of GET_FILESTREAM_TRANSACTION_CONTEXT() from a
            // SQL transaction that is still open. It must not be null, since its Length is read;
            // the open options and allocation size stay 0.
            var handle = OpenSqlFilestream(path, (uint)access, 0, transactionContext, (uint)transactionContext.Length, 0);
            // The caller owns the returned handle; disposing it closes the filestream, which must
            // happen before the SQL transaction commits.
            if (handle.IsInvalid) throw new IOException("Cannot open filestream: " + path, Marshal.GetHRForLastWin32Error());
            return handle;
        }

        /// <summary>
        /// Drops files of one folder on an item of the user's Send To folder, as the shell does.
        /// fileNames holds the file names separated by '|'.
        /// </summary>
        public static void SendToDropTarget(string sendToName, string folder, string fileNames)
        {
            var sendTo = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.SendTo), sendToName);
            var target = (IDropTarget)GetUiObject(new[] { sendTo }, typeof(IDropTarget).GUID);
            // Each name is joined to folder, so folder "C:\Docs" with "a.txt|b.txt" gives
            // C:\Docs\a.txt and C:\Docs\b.txt, both carried by one IDataObject. GetUiObject binds
            // only to the first path's parent, so all the files must sit in that one folder.
            var data = (IDataObject)GetUiObject(fileNames.Split('|').Select(val => Path.Combine(folder, val)).ToArray(), typeof(IDataObject).GUID);
            int effect = 7; // copy, move or link
            // A drop target expects DragEnter before Drop; no keys are held (0), and the point is
            // the origin.
            target.DragEnter(data, 0, new POINT(), ref effect);
            target.Drop(data, 0, new POINT(), ref effect);
        }

        /// <summary>
        /// Parses each path to an absolute PIDL and keeps its last item as the child ID. It then
        /// binds to the parent folder of the first path and asks it for the interface riid over all
        /// the children. paths must hold at least one entry, or the code fails at pidls[0].
        /// </summary>
        private static object GetUiObject(string[] paths, Guid riid)
        {
            IShellFolder parent = null;
            var pidls = new IntPtr[paths.Length];
            var children = new IntPtr[paths.Length];
            for (int i = 0; i < paths.Length; i++)
            {
                uint attributes;
                Marshal.ThrowExceptionForHR(SHParseDisplayName(paths[i], IntPtr.Zero, out pidls[i], 0, out attributes));
                children[i] = ILFindLastID(pidls[i]);
            }
            var shellFolderId = typeof(IShellFolder).GUID;
            IntPtr last;
            Marshal.ThrowExceptionForHR(SHBindToParent(pidls[0], ref shellFolderId, out parent, out last));
            IntPtr result;
            // GetUIObjectOf has no PreserveSig, so a failing HRESULT comes back as a COMException.
            parent.GetUIObjectOf(IntPtr.Zero, (uint)children.Length, children, ref riid, IntPtr.Zero, out result);
            // The PIDLs are freed only now because the child IDs point into them, and
            // GetUIObjectOf still had to read them.
            foreach (var pidl in pidls) Marshal.FreeCoTaskMem(pidl);
            return Marshal.GetObjectForIUnknown(result);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>
        /// COM calls by vtable slot, so these methods must stay in IShellFolder's order up to
        /// GetUIObjectOf, even the ones never called here.
        /// </summary>
        [ComImport, Guid("000214E6-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IShellFolder
        {
            void ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
            void EnumObjects(IntPtr hwnd, int grfFlags, out IntPtr ppenumIDList);
            void BindToObject(IntPtr pidl, IntPtr pbc, [In] ref Guid riid, out IntPtr ppv);
            void BindToStorage(IntPtr pidl, IntPtr pbc, [In] ref Guid riid, out IntPtr ppv);
            [PreserveSig] int CompareIDs(IntPtr lParam, IntPtr pidl1, IntPtr pidl2);
            void CreateViewObject(IntPtr hwndOwner, [In] ref Guid riid, out IntPtr ppv);
            void GetAttributesOf(uint cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, ref uint rgfInOut);
            void GetUIObjectOf(IntPtr hwndOwner, uint cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, [In] ref Guid riid, IntPtr rgfReserved, out IntPtr ppv);
        }

        [ComImport, Guid("00000122-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IDropTarget
        {
            void DragEnter(IDataObject pDataObj, int grfKeyState, POINT pt, ref int pdwEffect);
            void DragOver(int grfKeyState, POINT pt, ref int pdwEffect);
            void DragLeave();
            void Drop(IDataObject pDataObj, int grfKeyState, POINT pt, ref int pdwEffect);
        }
    }

    /// <summary>
    /// The same calls for a 64-bit process.
    /// </summary>
    public class UnManagedCodeManager64
    {
        /// <summary>
        /// Both methods pass their arguments on unchanged; the declarations they reach use
        /// pointer-sized IntPtr and SafeFileHandle, so one set serves either process width.
        /// </summary>
        public static void SendToDropTarget(string sendToName, string folder, string fileNames)
        {
            UnManagedCodeManager.SendToDropTarget(sendToName, folder, fileNames);
        }

        public static SafeFileHandle GetSqlFilestreamHandle(string path, UnManagedCodeManager.DesiredAccess access, byte[] transactionContext)
        {
            return UnManagedCodeManager.GetSqlFilestreamHandle(path, access, transactionContext);
        }
    }
}
