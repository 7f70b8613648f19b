/*
 * Groups a securable object's ID, type and name with its list of SecurityAccess entries, an owner
 * flag and a free Tag.
 */
using System.Collections.Generic;

namespace MeltaRex.Domain.SecurityAccess.Entities
{
    public class SecurityObject
    {
        public int Id { get; set; }
        public SecurityAccess.Object_Type_Enum Type { get; set; }
        public List<SecurityAccess> Permissions { get; set; }
        public string Name { get; set; }
        public bool IsOwner { get; set; }
        public object Tag { get; set; }
    }
}
