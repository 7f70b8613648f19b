/*
 * Holds a ServiceEntity for the named service; Execute queries its current state and maps it to
 * the action text "Start", "Stop" or "Install".
 */
namespace ZendaRex.Helper.Service
{
    public class GetServiceStatusTextForTextButtonApiCall : ZendaRexApiCall
    {
        private ServiceEntity _serviceEntity;

        public GetServiceStatusTextForTextButtonApiCall(string serviceName)
        {
            _serviceEntity = new ServiceEntity(serviceName);
        }

        public override void Execute()
        {
            string statusText = _serviceEntity.GetServiceStatusTextForButton();
        }
    }
}
