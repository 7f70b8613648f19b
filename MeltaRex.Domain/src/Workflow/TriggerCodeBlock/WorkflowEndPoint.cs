/*
 * Trigger for a workflow end point that can be limited to one workflow id; the supplied JSON
 * values and IsUseDisplayFileName are kept on the instance for other code to read.
 */
namespace MeltaRex.Domain.Workflow.TriggerCodeBlock {
    public class WorkflowEndPoint : MeltaRex.Domain.Workflow.Engine.TriggerClass {
        internal readonly int? _workflowIdfilter;
        internal readonly MeltaRex.Domain.Workflow.ActionCodeBlock.ReturnMeltaRexCloudDocHyperlinksFromSearchConditions.JsonValues _jsonValues;

        public WorkflowEndPoint(MeltaRex.Domain.Context.SessionBase state, int? workflowIdfilter, MeltaRex.Domain.Workflow.ActionCodeBlock.ReturnMeltaRexCloudDocHyperlinksFromSearchConditions.JsonValues jsonValues) : base(state) {
            WorkflowTriggerEnumData = NetTiers.Entities.WorkflowTriggerEnumList.WorkflowEndPoint;
            Name = "Workflow EndPoint";
            _workflowIdfilter = workflowIdfilter;
            _jsonValues = jsonValues;
        }

        public override bool ProcessOptionsAndCheckRequiredAreTrue() {
            // A null filter accepts any workflow; otherwise the inherited WorkflowId must equal
            // it, so filter 7 passes with WorkflowId 7 and fails with 8.
            if (_workflowIdfilter != null && _workflowIdfilter != WorkflowId) {
                return false;
            }
            return true;
        }

        public bool IsUseDisplayFileName { get; set; }
    }
}
