/*
 * Registers the meltarex URL scheme for the current user, so that opening a meltarex: link starts
 * the given executable, the kind of link DesktopDocLinkMaker builds. Install makes four writes
 * through RegistryUtility.SetRegistryKey and passes the isSilent flag unchanged to each one.
 */
using System;
using System.Security;
using ZendaRex.Helper.Registry;
using Microsoft.Win32;

namespace MeltaRex.Domain.CustomUrlProtocol
{
    public class CustomUrlProtocolInstaller
    {
        private readonly string _exePath;
        private readonly bool _isSilent;
        private readonly string _protocolUrl;

        /// <summary>
        /// This path is relative to HKCU, and Windows merges HKCU\SOFTWARE\Classes into
        /// HKEY_CLASSES_ROOT for this user, so no machine-wide key is touched.
        /// </summary>
        private string baseFolder = "SOFTWARE\\Classes\\";

        public CustomUrlProtocolInstaller(string protocolUrl, bool isSilent, string exePath)
        {
            _exePath = exePath;
            _isSilent = isSilent;
            _protocolUrl = protocolUrl;
        }

        public void Install()
        {
            RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser;

            // The scheme name is fixed as meltarex; protocolUrl only supplies the text of this
            // key's default value.
            RegistryUtility.SetRegistryKey(rKey, baseFolder + "meltarex\\\\", "", "URL:" + _protocolUrl,
                                           RegistryValueKind.String, _isSilent);
            // An empty "URL Protocol" value is what marks the key as a URL scheme handler to
            // Windows.
            RegistryUtility.SetRegistryKey(rKey, baseFolder + "meltarex\\\\", "URL Protocol", "",
                                           RegistryValueKind.String,
                                           _isSilent);
            RegistryUtility.SetRegistryKey(rKey, baseFolder + "meltarex\\\\DefaultIcon\\\\", "", _exePath,
                                           RegistryValueKind.String,
                                           _isSilent);
            // The exe path is quoted so that paths with spaces work. %1 receives the whole clicked
            // link, e.g. "meltarex:42".
            RegistryUtility.SetRegistryKey(rKey, baseFolder + "meltarex\\\\Shell\\\\Open\\\\command", "",
                                           "\"" +
                                           _exePath +
                                           "\" \"%1\"",
                                           RegistryValueKind.String,
                                           _isSilent);
        }
    }
}
