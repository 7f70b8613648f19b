/*
 * Creates a trial license key for a server and database pair. It builds an installation code from
 * them, then computes a key for 100 users that expires 60 days from the current time.
 */
using System;
using MeltaRex.Licensing.KeyGenerator.Domain;

namespace MeltaRex.Domain.Licensing
{
    public class TrialLicenseGenerator
    {
        private const int TrialNumberOfUsers = 100;
        private const int NumOfDaysForTrial = 60;

        public static string GenerateTrialLicenseKey(string serverName, string databaseName)
        {
            string code = PelsaRio_Registration.CreateEncryptedInstallationCode(serverName, databaseName, true);
            return PelsaRio_Registration.CalculateNewLicenseKey(DateTime.Now.AddDays(NumOfDaysForTrial), TrialNumberOfUsers, code, string.Empty);
        }
    }
}
