/*
 * Turns stored trigger option rows into TriggerOptionClass objects; it returns a new empty list,
 * and a WorkflowException raised inside is shown in a message box and also yields an empty list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.Engine {
    public class TriggerManager {
        public virtual List<TriggerOptionClass> GetTriggerOptionsCodeBlock(
            TList<WorkflowTriggerOption> dbWorkflowTriggerOptionList) {
            try {
                var options = new List<TriggerOptionClass>();

                return options;
            }
            catch (WorkflowException WFCBex) {
                MessageBox.Show(WFCBex.Message);
                return new List<TriggerOptionClass>();
            }
        }
    }
}
