/*
 * Holds a ServiceEntity for the named service; Execute queries its current state and maps it to
 * label text such as "Running" or "Not Installed".
 */
namespace ZendaRex.Helper.Service
{
    public class GetServiceStatusTextForLabelApiCall : ZendaRexApiCall
    {
        private ServiceEntity _serviceEntity;

        public GetServiceStatusTextForLabelApiCall(string serviceName)
        {
            _serviceEntity = new ServiceEntity(serviceName);
        }

        public override void Execute()
        {
            string statusText = _serviceEntity.GetServiceStatusTextForLabel();
        }
    }
}
