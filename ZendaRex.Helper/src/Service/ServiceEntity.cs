/*
 * Holds one Windows service's name and, for installation, its display name, executable path and
 * account credentials, and turns each call into a ServiceInstaller operation keyed by that name.
 * Every state-based method queries ServiceInstaller.GetServiceStatus afresh, so two calls in a row
 * can see different states. ChangeServiceStatus and GetServiceStatusTextForButton share one
 * state-to-action table, so the button text always names what the toggle will do. GetServiceStatus
 * is a separate static query that goes through ServiceController instead.
 */
using System;
using System.ServiceProcess;

namespace ZendaRex.Helper.Service
{
    internal class ServiceEntity
    {
        #region Private fields
        /// <summary>
        /// A field keeps its empty-string default when a constructor does not set it; the name-only
        /// constructor leaves the display name, path and credentials empty.
        /// </summary>
        private string _serviceName = string.Empty;
        private string _serviceDisplayName = string.Empty;
        private string _servicePath = string.Empty;
        private string _serviceUsername = string.Empty;
        private string _servicePassword = string.Empty;
        #endregion
        internal ServiceEntity(string serviceName, string serviceDisplayName, string servicePath)
        {
            _serviceName = serviceName;
            _serviceDisplayName = serviceDisplayName;
            _servicePath = servicePath;
        }
        internal ServiceEntity(string serviceName, string serviceDisplayName, string servicePath, string serviceUsername, string servicePassword)
        {
            _serviceName = serviceName;
            _serviceDisplayName = serviceDisplayName;
            _servicePath = servicePath;
            _serviceUsername = serviceUsername;
            _servicePassword = servicePassword;
        }

        internal ServiceEntity(string serviceName)
        {
            _serviceName = serviceName;
        }

        internal void ChangeServiceStatus()
        {
            // Unknown and Stop start the service, while Run, Starting and Stopping stop it.
            // NotFound installs and starts it with the stored fields, which are empty strings for
            // a name-only entity. Any other state throws ArgumentOutOfRangeException.
            ServiceState currentServiceState = ServiceInstaller.GetServiceStatus(_serviceName);
            switch (currentServiceState)
            {
                case ServiceState.Unknown:
                    StartService();
                    break;
                case ServiceState.NotFound:
                    InstallService();
                    break;
                case ServiceState.Stop:
                    StartService();
                    break;
                case ServiceState.Run:
                    StopService();
                    break;
                case ServiceState.Stopping:
                    StopService();
                    break;
                case ServiceState.Starting:
                    StopService();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        internal void InstallService()
        {
            ServiceInstaller.InstallAndStart(_serviceName, _serviceDisplayName, _servicePath, _serviceUsername, _servicePassword);
        }

        internal void StopService()
        {
            ServiceInstaller.StopService(_serviceName);
        }

        internal void StartService()
        {
            ServiceInstaller.StartService(_serviceName);
        }

        /// <summary>
        /// Starting is shown as "Running", while Stopping keeps its own text; an unlisted state
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal string GetServiceStatusTextForLabel()
        {
            ServiceState currentServiceState = ServiceInstaller.GetServiceStatus(_serviceName);
            switch (currentServiceState)
            {
                case ServiceState.Unknown:
                    return "Unknown";
                case ServiceState.NotFound:
                    return "Not Installed";
                case ServiceState.Stop:
                    return "Stopped";
                case ServiceState.Run:
                    return "Running";
                case ServiceState.Stopping:
                    return "Stopping";
                case ServiceState.Starting:
                    return "Running";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Each case names the action ChangeServiceStatus takes for the same state; for example,
        /// NotFound gives "Install", which matches its call to InstallService.
        /// </summary>
        internal string GetServiceStatusTextForButton()
        {
            ServiceState currentServiceState = ServiceInstaller.GetServiceStatus(_serviceName);
            switch (currentServiceState)
            {
                case ServiceState.Unknown:
                    return "Start";
                case ServiceState.NotFound:
                    return "Install";
                case ServiceState.Stop:
                    return "Start";
                case ServiceState.Run:
                    return "Stop";
                case ServiceState.Stopping:
                    return "Stop";
                case ServiceState.Starting:
                    return "Stop";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reads the status directly through ServiceController; ContinuePending and PausePending
        /// fall to "Status Changing". Reading Status throws InvalidOperationException when no
        /// service has that name.
        /// </summary>
        internal static string GetServiceStatus(string serviceName)
        {
            var serviceController = new ServiceController(serviceName);
            switch (serviceController.Status)
            {
                case ServiceControllerStatus.Running:
                    return "Running";
                case ServiceControllerStatus.Stopped:
                    return "Stopped";
                case ServiceControllerStatus.Paused:
                    return "Paused";
                case ServiceControllerStatus.StopPending:
                    return "Stopping";
                case ServiceControllerStatus.StartPending:
                    return "Starting";
                default:
                    return "Status Changing";
            }
        }

        internal void UninstallService()
        {
            ServiceInstaller.Uninstall(_serviceName);
        }
    }
}
