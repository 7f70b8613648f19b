/*
 * Returns RegistrySettings for two registry locations. User settings live under HKCU, and service
 * settings live under the Service subkey of HKLM, which every account on the machine shares.
 * MultiDbConnXmlReader reads the per-user location.
 */
using Microsoft.Win32;

namespace MeltaRex.Domain.Registry
{
    public class RegistrySettingGetter
    {
        public static RegistrySettings GetRegistryUserConnectionSettings()
        {
            string baseDir = "SOFTWARE\\InformationOrganiser\\";

            RegistryKey regKey1 = Microsoft.Win32.Registry.CurrentUser;
            return new RegistrySettings(regKey1, baseDir);
        }

        public static RegistrySettings GetRegistryServiceConnectionSettings()
        {
            string baseDir = "SOFTWARE\\InformationOrganiser\\Service";
            RegistryKey regKey1 = Microsoft.Win32.Registry.LocalMachine;
            return new RegistrySettings(regKey1, baseDir);
        }
    }
}
