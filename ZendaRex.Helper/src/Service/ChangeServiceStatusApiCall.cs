/*
 * Builds a ServiceEntity from the service name at construction; Execute toggles the service from
 * its current state by starting, stopping or installing it.
 */
namespace ZendaRex.Helper.Service
{
    public class ChangeServiceStatusApiCall : ZendaRexApiCall
    {
        private ServiceEntity _serviceEntity;

        public ChangeServiceStatusApiCall(string serviceName)
        {
            _serviceEntity = new ServiceEntity(serviceName);
        }

        public override void Execute()
        {
            _serviceEntity.ChangeServiceStatus();
        }
    }
}
