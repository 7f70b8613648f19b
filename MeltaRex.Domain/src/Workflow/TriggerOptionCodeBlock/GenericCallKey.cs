/*
 * Trigger option that passes when the call key given as args equals the option's Value
 * upper-cased; the == comparison is case-sensitive, so only an upper-case key can match.
 */
namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock {
    public class GenericCallKey : MeltaRex.Domain.Workflow.Engine.TriggerOptionClass {
        public GenericCallKey() {
            WorkflowTriggerOptionEnumData = MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumList.Generic_Call_Key;
        }

        public override bool DoesCheckPass(MeltaRex.Domain.Context.SessionBase session, object args) {
            var callKey = (string)args;
            return callKey == this.Value.ToUpper();
        }
    }
}
