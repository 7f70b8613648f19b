/*
 * One trigger option with its enum kind, string value and a check that subclasses override; the
 * base check throws.
 */
using MeltaRex.Domain.Context;
using MeltaRex.NetTiers.Entities;
using System;

namespace MeltaRex.Domain.Workflow.Engine {
    public class TriggerOptionClass {
        public WorkflowTriggerOptionEnumList WorkflowTriggerOptionEnumData { get; set; }
        public string Value { get; set; }

        public virtual bool DoesCheckPass(SessionBase session, object args) {
            throw new Exception();
        }
    }
}
