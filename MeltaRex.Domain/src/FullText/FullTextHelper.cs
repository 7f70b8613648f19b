/*
 * Checks for, and starts, the SQL Server full-text launcher service that matches the configured
 * server instance on the local computer. Both methods swallow every exception and return false
 * instead. A failed lookup, missing rights or a timeout therefore all look like an absent service.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

using MeltaRex.Domain.Registry;
using MeltaRex.Domain.WindowsService;

namespace MeltaRex.Domain.FullText
{
    /// <summary>
    /// Summary description for FullTextHelper
    /// </summary>
    public class FullTextHelper
    {
        public static bool DoesFullTextServiceExist()
        {
			try
			{
                string fullTextServiceName = FullTextSettings.GetFullTextServiceName(RegistryConnector.Connection_Server_Name); ;
				
				string computerName = SystemInformation.ComputerName;
			  
				ServiceController[] sl = ServiceController.GetServices(computerName);
				ServiceController s = sl.FirstOrDefault(s1 => s1.ServiceName == fullTextServiceName);
				
				return s != null;
			}
			catch (Exception ex)
			{
			}
			
			return false;
        }
        public static bool TryStartFullTextService()
        {
			try
			{
                if (false==DoesFullTextServiceExist()) return false;

                string fullTextServiceName = FullTextSettings.GetFullTextServiceName(RegistryConnector.Connection_Server_Name); ;

				string computerName = SystemInformation.ComputerName;

                // The service is switched to automatic start even when it is already running; it
                // is then started only if not running.
                ServiceController instance = new ServiceController(fullTextServiceName, computerName);
                ServiceHelper.ChangeStartMode(instance, ServiceStartMode.Automatic);
                {
                    // ensure it's a running
                    if (instance.Status != ServiceControllerStatus.Running)
                    {
                        // WaitForStatus throws after 3 seconds if the service is not yet running,
                        // and the catch below turns that into false.
                        var tmout = TimeSpan.FromMilliseconds(3000);
                        instance.Start();
                        instance.WaitForStatus(ServiceControllerStatus.Running, tmout);
                    }
                }
                return true;
			}
			catch{}
			
            return false;
        }

    }
}
