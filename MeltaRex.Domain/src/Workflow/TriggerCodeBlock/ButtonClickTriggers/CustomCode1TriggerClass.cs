/*
 * Run-on-demand trigger whose option check never blocks the workflow but, as a side effect, loads
 * the documents of a saved search into DocumentIds.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers
{
    /// <summary>
    ///     Workflow trigger raised when a workflow is run on demand.
    /// </summary>
    public class CustomCode1TriggerClass : TriggerClass
    {
        /// <summary>
        /// Stays null unless a SavedSearchId option is present when the check runs, so readers must
        /// handle null.
        /// </summary>
        public List<int> DocumentIds = null;

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="state">Database State.</param>
        public CustomCode1TriggerClass(SessionBase state)
            : base(state)
        {
            WorkflowTriggerEnumData = WorkflowTriggerEnumList.OnTaskRunTrigger;
            Name = "Run_workflow_now";
        }

        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            // Find returns only the first matching option, so any further SavedSearchId options
            // are ignored.
            var savedSearchIdTrigger = TriggerOptionList.Find(val => val is SavedSearchId);
            if (savedSearchIdTrigger != null)
                DocumentIds = ((SavedSearchId)savedSearchIdTrigger).GetSavedSearchResults();
            return true;
        }
    }
}
