/*
 * Builds a ServiceEntity from the service name; Execute starts that service through
 * ServiceInstaller.StartService.
 */
namespace ZendaRex.Helper.Service
{
    public class StartServiceApiCall : ZendaRexApiCall
    {
        private ServiceEntity _serviceEntity;

        public StartServiceApiCall(string serviceName)
        {
            _serviceEntity = new ServiceEntity(serviceName);
        }

        public override void Execute()
        {
            _serviceEntity.StartService();
        }
    }
}
