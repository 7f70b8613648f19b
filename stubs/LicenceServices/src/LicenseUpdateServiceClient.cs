// Stand-in for the remote licence update service and its generated client (the service is a
// licensing server that can't be had here): the server always refuses, so no new licence key is
// ever handed out.
using System.ServiceModel;

namespace MeltaRex.Desktop.Ui.Service_References.LicenseUpdateService
{
    /// <summary>
    /// The service's data contract.
    /// </summary>
    public class CompositeType
    {
    }

    public class LicenseUpdateServiceClient
    {
        private readonly string _remoteAddress;

        public LicenseUpdateServiceClient(string endpointConfigurationName, string remoteAddress)
        {
            _remoteAddress = remoteAddress;
        }

        public string TryGetNewICareLicenseKey(string originalLicenseKey)
        {
            throw new FaultException("The licence server at " + _remoteAddress + " refuses the request.");
        }

        public void Close()
        {
        }
    }
}
