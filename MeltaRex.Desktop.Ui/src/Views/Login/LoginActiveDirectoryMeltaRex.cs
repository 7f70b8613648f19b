/*
 * Declares an empty login class whose only member is a parameterless constructor with no state or
 * behaviour.
 */
using System.Xml.Serialization;

using MeltaRex.Domain.UserInfo;

using NetTiersServices = MeltaRex.NetTiers.Services;
using NetTiersEntities = MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.Login
{
    public class LoginActiveDirectoryMeltaRex
    {
        public LoginActiveDirectoryMeltaRex()
        {
        }
    }
}
