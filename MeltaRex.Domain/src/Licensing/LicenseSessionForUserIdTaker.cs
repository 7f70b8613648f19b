using ZendaRex.Helper;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Licensing
{
    /// <summary>
    /// Claims a license for the current session, reusing one already held.
    /// </summary>
    public class LicenseSessionForUserIdTaker
    {
        ILicenseSessionForUserIdTaker _interactor;
        
        public LicenseSessionForUserIdTaker(ILicenseSessionForUserIdTaker interactor)
        {
            _interactor = interactor;
        }

        /// <summary>
        /// Returns false when the license key is invalid or no license is free. errorMessage is set
        /// only by the key check or by GetAvailableSessionLicense.
        /// </summary>
        public bool Run(short userId, out string errorMessage, bool takeLicenseByForce)
        {
            errorMessage = string.Empty;

            var licenseKeyRegistrationDetailsRecord = _interactor.GetValidLicenseKeyFromDatabase();

            if (!licenseKeyRegistrationDetailsRecord.HasValue) //license key has expired so can no longer take a session license
            {
                errorMessage = "License not valid. Exiting MeltaRex.";
                return false;
            }

            LicenseXuser sessionLicense = _interactor.GetSessionLicense();

            if (sessionLicense == null)
            {
               
                //=========get a session license=========================
                sessionLicense = _interactor.GetAvailableSessionLicense(userId, out errorMessage, takeLicenseByForce); 
 
            }

            if (sessionLicense == null) //no licenses are available
            {
                // Clears the session id so the session holds no license.
                _interactor.SetSessionId(null);
                return false;
            }
            else //found license for user id
            {
                _interactor.SetUserSessionLicense(sessionLicense); //set local copy of License Number for this session.
                return true;
            }
        }  
    }
}
