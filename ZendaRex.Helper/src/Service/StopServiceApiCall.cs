/*
 * Builds a ServiceEntity from the service name; Execute stops that service through
 * ServiceInstaller.StopService.
 */
namespace ZendaRex.Helper.Service
{
    public class StopServiceApiCall : ZendaRexApiCall
    {
        private ServiceEntity _serviceEntity;

        public StopServiceApiCall(string serviceName)
        {
            _serviceEntity = new ServiceEntity(serviceName);
        }

        public override void Execute()
        {
            _serviceEntity.StopService();
        }
    }
}
