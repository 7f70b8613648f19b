using System;
using System.Management;
using System.ServiceProcess;

namespace MeltaRex.Domain.WindowsService
{
    public static class ServiceHelper
    {
        /// <summary>
        /// Sets how the service starts, through the computer's WMI service (Win32_Service.ChangeStartMode);
        /// throws when WMI refuses the change.
        /// </summary>
        public static void ChangeStartMode(ServiceController service, ServiceStartMode mode)
        {
            var path = new ManagementPath(string.Format(@"\\{0}\root\cimv2:Win32_Service.Name='{1}'",
                service.MachineName, service.ServiceName));
            using (var wmiService = new ManagementObject(path))
            {
                var result = Convert.ToUInt32(wmiService.InvokeMethod("ChangeStartMode", new object[] { mode.ToString() }));
                if (result != 0)
                    throw new InvalidOperationException("ChangeStartMode of " + service.ServiceName + " returned " + result);
            }
        }
    }
}
