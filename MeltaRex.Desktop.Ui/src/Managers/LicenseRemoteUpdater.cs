/*
 * Asks a remote license update service for a new license key and saves the reply through the
 * session's licensor. It runs only when the session does remote licensing tasks and the registry
 * flag asks for a new license. It also needs a license registration with a non-empty account id.
 * Every failure, including one while closing the client, is swallowed, so callers get no signal of
 * whether a key was saved.
 */
using System;
using MeltaRex.Desktop.Ui.Service_References.LicenseUpdateService;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Registry;

namespace MeltaRex.Desktop.Ui.Managers
{
    class LicenseRemoteUpdater
    {
        private readonly SessionBase session;

        public LicenseRemoteUpdater(SessionBase session)
        {
            this.session = session;
        }

        public void TryGetNewICareLicenseKey()
        {
            if (!SessionBase.IsDoingRemoteLicensingTasks)
                return;
            if (!RegistryConnector.CheckForNewLicense)
                return;
            LicenseUpdateServiceClient client = null;
            try
            {
                var curLicenseRego = session.DomainGateway.Licensor.GetLicenseKeyRego();
                if (curLicenseRego.HasValue && curLicenseRego.Value.PulseAccountId != String.Empty)
                {
                    const string licenseUpdateServiceUrl =
                        "http://licensing.example/LicenseAutoUpdater/LicenseUpdateService.svc";
                    const string bindingName = "BasicHttpBinding_ILicenseUpdateService";
                    client = new LicenseUpdateServiceClient(bindingName, licenseUpdateServiceUrl);
                    // The key sent is computed from the current registration, and the service's
                    // reply is passed straight to SaveNewLicense.
                    string licenseKeyString = client.TryGetNewICareLicenseKey(curLicenseRego.Value.CalculateNewLicenseKey());
                    session.DomainGateway.Licensor.SaveNewLicense(licenseKeyString);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                try { if (client != null) client.Close(); }
                catch (Exception)
                { }
            }
        }
    }
}
