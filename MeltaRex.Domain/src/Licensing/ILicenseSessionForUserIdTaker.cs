/*
 * Splits license handling into two contracts: one reads the license key from the database and
 * finds, reserves and records a LicenseXuser session license for a user; the other reads and
 * parses a license key, asks the user for a new one and shows warnings.
 */
using MeltaRex.Licensing.KeyGenerator.Domain;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Licensing
{
    public interface ILicenseSessionForUserIdTaker
    {

        PelsaRio_Registration? GetValidLicenseKeyFromDatabase();

        LicenseXuser GetSessionLicense();

        /// <summary>
        /// Any problem is reported through the errorMessage out parameter, which every
        /// implementation must assign before returning.
        /// </summary>
        LicenseXuser GetAvailableSessionLicense(short userId, out string errorMessage, bool takeLicenseByForce);

        void SetSessionId(string o);

        void SetUserSessionLicense(LicenseXuser license);

    }

    public interface IValidLicenseKeyGetter
    {
        PelsaRio_Registration? ParseLicenseKey(string getLicense);

        string GetLicense();

        PelsaRio_Registration? GetNewLicenseFromUser(PelsaRio_Registration? rego);

        void Show_Warning(string s);
    }
}
