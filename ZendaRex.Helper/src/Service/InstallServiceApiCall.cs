/*
 * Collects a service's name, display name, executable path and optional account credentials into a
 * ServiceEntity; Execute installs and starts it through ServiceInstaller.InstallAndStart.
 */
namespace ZendaRex.Helper.Service
{
    public class InstallServiceApiCall : ZendaRexApiCall
    {
        private ServiceEntity _serviceEntity;

        public InstallServiceApiCall(string serviceName, string serviceDispalyName, string servicePath)
        {
            // Without credentials the entity receives null username and password, not the empty
            // strings its fields default to.
            _serviceEntity = new ServiceEntity(serviceName, serviceDispalyName, servicePath, null, null);
        }

        public InstallServiceApiCall(string serviceName, string serviceDispalyName, string servicePath, string serviceUsername, string servicePassword)
        {
            _serviceEntity = new ServiceEntity(serviceName, serviceDispalyName, servicePath, serviceUsername, servicePassword);
        }

        public override void Execute()
        {
            _serviceEntity.InstallService();
        }
    }
}
