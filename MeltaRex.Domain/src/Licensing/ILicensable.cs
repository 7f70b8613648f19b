/*
 * Declares the licensing operations callers use: reading a license key or parsing one for a given
 * server and database into a nullable PelsaRio_Registration, saving a new license, registering or
 * removing users against the license, and taking, checking and releasing per-user session license
 * slots around login.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Licensing.KeyGenerator.Domain;

namespace MeltaRex.Domain.Licensing
{
    public interface ILicensable
    {
        PelsaRio_Registration? GetLicenseKeyRego();

        bool IsLicenseValidForICareUpdates(SessionBase session);
        PelsaRio_Registration? ParseLicenseKey(string serverName, string dbName, string licenseKey);
        void SaveNewLicense(string license);
        void RemoveCurrentUserFromLicenseSlot();

        void RemoveSessionIdForUserId(short userid);

        bool RemoveRegisteredLicenseForUser(string user);
        bool TryRegisterUserWithLicense(string user1);

        void DoFirstTimeLicenseAutoPopulate();

        bool TryGiveUserASessionLicenseOnLogin();

        bool CheckUserStillHasSessionLicense();

        List<int> GetLicensedUserIds();
    }
}
