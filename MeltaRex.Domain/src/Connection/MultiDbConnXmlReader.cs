/*
 * Reads the per-user registry settings from RegistrySettingGetter and deserializes their
 * MultiDbConnSettings XML text into a list through UserProfile.GetFromXml.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Registry;
using MeltaRex.Domain.UserProfile;

namespace MeltaRex.Domain.Connection
{
    public class MultiDbConnXmlReader
    {
        private readonly UserProfile.UserProfile _userProfile;

        public MultiDbConnXmlReader(UserProfile.UserProfile userProfile)
        {
            _userProfile = userProfile;
        }

        public List<MultiDbConnSettings> GetMultiDbConns()
        {
            RegistrySettings reg = RegistrySettingGetter.GetRegistryUserConnectionSettings();

            List<MultiDbConnSettings> conns = UserProfile.UserProfile.GetFromXml<List<MultiDbConnSettings>>(
                reg.MultiDbConnSettings);

            // A null deserialization result becomes a new empty list, so callers can iterate the
            // result without a null check.
            if (conns == null)
                return new List<MultiDbConnSettings>();

            return conns;
        }
    }
}
