using System;

namespace MeltaRex.NetTiers.Entities
{
    [Serializable]
    [System.CLSCompliant(true)]
    public partial class WorkflowTriggerEnum : WorkflowTriggerEnumBase
    {
    }
}
