/*
 * Carries one UserLog entity, set by the constructor and replaceable through its property, as the
 * reply to an add call.
 */
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.UserLog
{
    public class AddUserLogApiReply
    {
        public AddUserLogApiReply(MeltaRex.NetTiers.Entities.UserLog userLogData)
        {
            _userLogData = userLogData;
        }

        public MeltaRex.NetTiers.Entities.UserLog _userLogData { get; set; }
    }
}
