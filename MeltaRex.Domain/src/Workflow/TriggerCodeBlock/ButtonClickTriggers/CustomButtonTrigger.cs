/*
 * Carries the context of a menu button click to the workflow engine; its option check always
 * passes, so the click fires the workflow whatever options are configured, while the fields and
 * properties only hold data that callers set.
 */
using System.Collections.Generic;
using MeltaRex.Domain.AdvSearch;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers
{
    /// <summary>
    ///     Workflow trigger raised when a menu button is clicked.
    /// </summary>
    public class CustomButtonTrigger : TriggerClass
    {
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add ids without a null check.
        /// </summary>
        public List<int> DocumentIds = new List<int>();
        public bool IsRefreshWindowsOnCompletion = true;

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="state">Database State.</param>
        public CustomButtonTrigger(SessionBase state)
            : base(state)
        {
            WorkflowTriggerEnumData = WorkflowTriggerEnumList.MenuButton;
            Name = "Menu Button";
        }

        public List<int> SelectedSmartFoldersPropValueIds { get; set; }

        public AdvSearchMaker AdvSearchMaker { get; set; }

        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            return true;
        }
    }
}
