/*
 * Wraps Win32 calls used to detect another running copy of this program started by the same
 * Windows user, and to bring an earlier instance's windows forward. The detection finds processes
 * with the current process name and opens each one's access token. It then compares the token's
 * user SID with the current identity's. TryRestoreWindows looks up windows by exact caption
 * through UnManagedCodeManager and shows any it finds.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security;
using ZendaRex.Helper.UnManagedCode;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using System.Diagnostics;
using System.Threading;

namespace MeltaRex.Desktop.Ui.Managers
{
    public static class ProcessUtils
    {
        private const int SW_RESTORE = 9;
        static Mutex mutex;

        /// <summary>
        /// OpenProcessToken returns nonzero on success; SetLastError lets Marshal.GetLastWin32Error
        /// read the failure code afterwards.
        /// </summary>
        [DllImport("advapi32", SetLastError = true), SuppressUnmanagedCodeSecurity]
        static extern int OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("kernel32", SetLastError = true), SuppressUnmanagedCodeSecurity]
        static extern bool CloseHandle(IntPtr handle);

        public const int TOKEN_QUERY = 0x0008;
    
        /// <summary>
        /// Returns true at the first other process with the same name whose token user SID equals
        /// the caller's. Processes whose handle or token cannot be read are skipped through the
        /// empty catch.
        /// </summary>
        public static bool IsSameProcessRunningWithSameWindowsSId()
        {

            Process[] processess = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            foreach (Process p in processess)
            {
                // The current process always matches its own name and user, so it is skipped.
                if (p.Id == Process.GetCurrentProcess().Id)
                {
                    continue;
                }
                try
                {
                // Reading Handle on a process that has exited or that access rules deny throws,
                // which lands in the catch and moves on to the next process.
                var processOwner1 = GetPrincipalId(p.Handle);
                WindowsIdentity windowsIdentityForUser = System.Security.Principal.WindowsIdentity.GetCurrent();
                if (processOwner1 != null && windowsIdentityForUser != null && windowsIdentityForUser.User != null)
                    if (GetPrincipalId(p.Handle).Value == windowsIdentityForUser.User.Value)
                        return true;
            }
                catch (Exception)
                {

                }
        }
        return false;
        }

        private static string GetPrincipalName(IntPtr processHandle)
        {
            
            // The token is opened with query access only, which is enough to build a
            // WindowsIdentity from it.
            int TOKEN_QUERY = 0x0008;

            IntPtr tokenHandle = IntPtr.Zero;
            if (OpenProcessToken(processHandle, TOKEN_QUERY, ref tokenHandle) != 0)
            {
                // The identity is built before the token handle is closed. On failure, the Win32
                // error code is written to the console and an empty name is returned.
                WindowsIdentity curuser = new WindowsIdentity(tokenHandle);
                System.Console.WriteLine(curuser.Name);
                CloseHandle(tokenHandle);
                return curuser.Name;

            }
            else
            {
                System.Console.WriteLine("Error OpenProcessToken: {0}",
                                         Marshal.GetLastWin32Error());
                return string.Empty;
            }


        }

        /// <summary>
        /// Follows the same token steps as GetPrincipalName but returns the user SID, or null when
        /// the token cannot be opened.
        /// </summary>
        private static SecurityIdentifier GetPrincipalId(IntPtr processHandle)
        {
            int TOKEN_QUERY = 0x0008;

            IntPtr tokenHandle = IntPtr.Zero;
            if (OpenProcessToken(processHandle, TOKEN_QUERY, ref tokenHandle) != 0)
            {
                WindowsIdentity curuser = new WindowsIdentity(tokenHandle);
                System.Console.WriteLine(curuser.User);
                CloseHandle(tokenHandle);
                return curuser.User;

            }
            return null;
        }
        /// <summary>
        /// Shows the window with the given caption if such a window is found
        /// </summary>
        /// <param name="windowCaption"></param>
        public static void SetFocusToPreviousInstance(string windowCaption)
        {
            IntPtr IPActiveInstance = UnManagedCodeManager.FindWindow(null, windowCaption);
            // A zero handle means no window has that caption, and nothing is shown.
            if (IPActiveInstance.ToInt32() != 0)
            //if a windowCaption found
            if (windowCaption == ConstsToRefactor.Form_Login_Title)
                UnManagedCodeManager.ShowWindow(IPActiveInstance, 1);
            else
            {

                UnManagedCodeManager.ShowWindow(IPActiveInstance, 8);
                UnManagedCodeManager.ShowWindow(IPActiveInstance, 3);
                //Bring window to front
            }

        }

        /// <summary>
        /// Tries the login, system tray and main window captions in turn, skipping any caption with
        /// no window. The main caption is read from the current session, so a session must exist.
        /// </summary>
        public static void TryRestoreWindows()
        {
            SetFocusToPreviousInstance(ConstsToRefactor.Form_Login_Title);
            SetFocusToPreviousInstance(ConstsToRefactor.Form_SystemTray_Title);
            SetFocusToPreviousInstance(DesktopContextBase.CurrentSession.Form_Main_Title);
        }


    }
}
