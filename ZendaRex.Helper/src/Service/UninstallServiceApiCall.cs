/*
 * Builds a ServiceEntity from the service name; Execute removes that service through
 * ServiceInstaller.Uninstall.
 */
namespace ZendaRex.Helper.Service
{
    public class UninstallServiceApiCall : ZendaRexApiCall
    {
        private ServiceEntity _serviceEntity;

        public UninstallServiceApiCall(string serviceName)
        {
            _serviceEntity = new ServiceEntity(serviceName);
        }
        public override void Execute()
        {
            _serviceEntity.UninstallService();
        }
    }
}
