/*
 * Concrete, serializable UserLog entity that inherits all members from UserLogBase and adds none.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MeltaRex.NetTiers.Entities
{
    [Serializable, System.CLSCompliant(true)]
    public class UserLog : UserLogBase
    {
        public UserLog()
        {
        }
    }
}
