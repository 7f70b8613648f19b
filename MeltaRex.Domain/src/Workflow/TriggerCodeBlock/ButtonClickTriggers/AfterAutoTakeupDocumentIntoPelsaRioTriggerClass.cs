using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers
{
    /// <summary>
    ///     Workflow trigger raised after a document has been taken up automatically.
    /// </summary>
    public class AfterAutoTakeupDocumentIntoPelsaRioTriggerClass : TriggerClass
    {
        private Doc docAdded;

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="state">Database State.</param>
        /// <param name="documentInfoAdded">The document that was added.</param>
        public AfterAutoTakeupDocumentIntoPelsaRioTriggerClass(SessionBase state, Doc documentInfoAdded)
            : base(state)
        {
            WorkflowTriggerEnumData = WorkflowTriggerEnumList.AfterAutoTakeupDocumentIntoPelsaRio;
            Name = "After auto takeup document into PelsaRio";
            DocumentInfoAdded = documentInfoAdded;
        }

        /// <summary>
        ///     Property that returns document.
        /// </summary>
        public Doc DocumentInfoAdded { get; set; }

        /// <summary>
        /// Every configured option must pass for the workflow to proceed; the loop stops at the
        /// first failing option. An empty option list passes.
        /// </summary>
        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            foreach (var entity in TriggerOptionList)
            {
                // Each option is checked against the document passed to the constructor, not the
                // unused docAdded field.
                if (!entity.DoesCheckPass(_session, DocumentInfoAdded))
                    return false;
            }

            return true;
        }
    }
}
