/*
 * Manages a Windows service by name. ServiceController handles status, start and stop, while
 * creating and deleting go through the service control manager via P/Invoke. InstallAndStart
 * creates an auto-start, own-process service and then starts it, and Uninstall stops the service
 * before deleting it. Every native handle is closed in a finally block, and native failures become
 * a Win32Exception built from the last Win32 error, which the imports record through SetLastError.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace ZendaRex.Helper.Service
{
    /// <summary>
    /// Result of GetServiceStatus; paused and continue-pending states map to Unknown.
    /// </summary>
    public enum ServiceState
    {
        Unknown,
        NotFound,
        Stop,
        Run,
        Stopping,
        Starting
    }

    /// <summary>
    /// Installs, starts, stops and removes Windows services through the service control manager.
    /// </summary>
    public static class ServiceInstaller
    {
        private const int SC_MANAGER_ALL_ACCESS = 0xF003F;
        private const int SERVICE_ALL_ACCESS = 0xF01FF;
        private const int SERVICE_WIN32_OWN_PROCESS = 0x10;
        private const int SERVICE_AUTO_START = 0x2;
        private const int SERVICE_ERROR_NORMAL = 0x1;
        private const int DELETE = 0x10000;
        /// <summary>
        /// Longest wait for a service to reach Running or Stopped; past it, WaitForStatus throws a
        /// TimeoutException.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, int desiredAccess);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr OpenService(IntPtr scManager, string serviceName, int desiredAccess);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr CreateService(IntPtr scManager, string serviceName, string displayName, int desiredAccess, int serviceType,
            int startType, int errorControl, string binaryPathName, string loadOrderGroup, IntPtr tagId, string dependencies, string serviceStartName, string password);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DeleteService(IntPtr service);

        [DllImport("advapi32.dll")]
        private static extern bool CloseServiceHandle(IntPtr handle);

        public static ServiceState GetServiceStatus(string serviceName)
        {
            try
            {
                using (var controller = new ServiceController(serviceName))
                {
                    // Reading Status of a service that does not exist throws
                    // InvalidOperationException, which becomes NotFound below.
                    switch (controller.Status)
                    {
                        case ServiceControllerStatus.Running: return ServiceState.Run;
                        case ServiceControllerStatus.Stopped: return ServiceState.Stop;
                        case ServiceControllerStatus.StartPending: return ServiceState.Starting;
                        case ServiceControllerStatus.StopPending: return ServiceState.Stopping;
                        default: return ServiceState.Unknown;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                return ServiceState.NotFound;
            }
        }

        /// <summary>
        /// Installs the service to start with Windows, under the account given (LocalSystem when
        /// the user name is empty), and starts it.
        /// </summary>
        public static void InstallAndStart(string serviceName, string displayName, string path, string userName, string password)
        {
            IntPtr scManager = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
            if (scManager == IntPtr.Zero) throw new Win32Exception();
            try
            {
                // With an empty user name, both account and password are passed as null, which
                // runs the service as LocalSystem.
                IntPtr service = CreateService(scManager, serviceName, displayName, SERVICE_ALL_ACCESS, SERVICE_WIN32_OWN_PROCESS, SERVICE_AUTO_START,
                    SERVICE_ERROR_NORMAL, path, null, IntPtr.Zero, null, string.IsNullOrEmpty(userName) ? null : userName, string.IsNullOrEmpty(userName) ? null : password);
                // A service name that already exists makes CreateService fail, so nothing is
                // started.
                if (service == IntPtr.Zero) throw new Win32Exception();
                // Only creation needs this handle; starting goes through ServiceController by
                // name.
                CloseServiceHandle(service);
            }
            finally
            {
                CloseServiceHandle(scManager);
            }
            // Runs after the manager handle is closed, and throws if the service does not reach
            // Running within the timeout.
            StartService(serviceName);
        }

        public static void StartService(string serviceName)
        {
            using (var controller = new ServiceController(serviceName))
            {
                controller.Start();
                controller.WaitForStatus(ServiceControllerStatus.Running, Timeout);
            }
        }

        public static void StopService(string serviceName)
        {
            using (var controller = new ServiceController(serviceName))
            {
                // An already stopped service returns at once, so Uninstall also works on one that
                // is not running.
                if (controller.Status == ServiceControllerStatus.Stopped) return;
                controller.Stop();
                controller.WaitForStatus(ServiceControllerStatus.Stopped, Timeout);
            }
        }

        /// <summary>
        /// Stops the service if it runs, then removes it.
        /// </summary>
        public static void Uninstall(string serviceName)
        {
            StopService(serviceName);
            // Stopping first lets the deletion take effect at once instead of waiting for the
            // service to stop.
            IntPtr scManager = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
            if (scManager == IntPtr.Zero) throw new Win32Exception();
            try
            {
                // Only the delete right is asked for, which is all DeleteService needs.
                IntPtr service = OpenService(scManager, serviceName, DELETE);
                if (service == IntPtr.Zero) throw new Win32Exception();
                // Nested finally blocks close the service handle and then the manager handle, even
                // when DeleteService fails.
                try
                {
                    if (!DeleteService(service)) throw new Win32Exception();
                }
                finally
                {
                    CloseServiceHandle(service);
                }
            }
            finally
            {
                CloseServiceHandle(scManager);
            }
        }
    }
}
