/*
 * Extends WorkflowActionBase with a serializable, settable Int16 OldId property that the base
 * class does not define.
 */
using System;

namespace MeltaRex.NetTiers.Entities
{
    [Serializable]
    [System.CLSCompliant(true)]
    public class WorkflowAction : WorkflowActionBase
    {
        public WorkflowAction() { }

        public Int16 OldId { get; set; }
    }
}
