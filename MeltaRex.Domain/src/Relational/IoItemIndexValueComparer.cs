/*
 * Treats two IoItemIndexValue items as equal when their ValueId matches, whatever their other
 * fields hold, for example when removing duplicates.
 */
using System.Collections.Generic;

namespace MeltaRex.Domain.Relational
{
    public class IoItemIndexValueComparer : IEqualityComparer<IoItemIndexValue>
    {
        public bool Equals(IoItemIndexValue x, IoItemIndexValue y)
        {
            return x.ValueId == y.ValueId;
        }
        public int GetHashCode(IoItemIndexValue obj)
        {
            return obj.ValueId.GetHashCode();
        }
    }
}
