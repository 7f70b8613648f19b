/*
 * Reads and parses the stored license through the injected IValidLicenseKeyGetter. If
 * Licensor_WithNoConcurrency judges it invalid, a support warning is shown and the user is asked
 * for a new license. Otherwise the parsed value is returned unchanged.
 */
using System;
using MeltaRex.Domain.Licensing;
using MeltaRex.Licensing.KeyGenerator.Domain;

namespace MeltaRex.Domain.Licensing
{
    public class ValidLicenseKeyGetter
    {
        private IValidLicenseKeyGetter _validLicenseKeyGetter;

        public ValidLicenseKeyGetter(IValidLicenseKeyGetter validLicenseKeyGetter)
        {
            _validLicenseKeyGetter = validLicenseKeyGetter;
        }

        public PelsaRio_Registration? Run()
        {
            PelsaRio_Registration? licenseRego =
                _validLicenseKeyGetter.ParseLicenseKey(_validLicenseKeyGetter.GetLicense());
            if (Licensor_WithNoConcurrency.IsLicenseInvalid(licenseRego))
            {
                _validLicenseKeyGetter.Show_Warning("License Key is not valid." + Environment.NewLine + Environment.NewLine + "Please contact MeltaRex." + Environment.NewLine + "Email: support@docvendor.example" + Environment.NewLine + "PH: 0000 000 000");
                // The current registration is passed in, and whatever the user supplies is
                // returned as is, without being checked again here.
                licenseRego = _validLicenseKeyGetter.GetNewLicenseFromUser(licenseRego);
            }

            return licenseRego;
        }
    }
}
