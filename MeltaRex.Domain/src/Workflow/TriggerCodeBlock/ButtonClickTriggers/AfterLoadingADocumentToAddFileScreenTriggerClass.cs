using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers
{
    /// <summary>
    ///     Workflow trigger raised after a document has been loaded onto the add file screen.
    /// </summary>
    public class AfterLoadingADocumentToAddFileScreenTriggerClass : TriggerClass
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="state">Database State.</param>
        /// <param name="documentInfoAdded">The document that was loaded.</param>
        public AfterLoadingADocumentToAddFileScreenTriggerClass(SessionBase state, Doc documentInfoAdded)
            : base(state)
        {
            WorkflowTriggerEnumData = WorkflowTriggerEnumList.AfterLoadingADocumentToAddFileScreen;
            Name = "After loading a document to add file screen";
            // The document is held only so later workflow steps can read it.
            DocumentInfoAdded = documentInfoAdded;
        }

        /// <summary>
        ///     Property that returns document.
        /// </summary>
        public Doc DocumentInfoAdded { get; set; }

        /// <summary>
        /// Configured options are never checked here, so this trigger always lets the workflow
        /// proceed, whatever filters are set.
        /// </summary>
        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            return true;
        }
    }
}
