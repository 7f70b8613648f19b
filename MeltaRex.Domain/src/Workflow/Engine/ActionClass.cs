using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using log4net;
using System.Reflection;

namespace MeltaRex.Domain.Workflow.Engine {
    /// <summary>
    /// A workflow step built from a stored action enum, carrying that action's options.
    /// </summary>
    public class ActionClass : WorkflowClass {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ActionClass()
        {
            ActionOptionList = new List<ActionOptionClass>();
        }

        public WorkflowActionEnumList WorkflowActionEnumData { get; set; }
        public List<ActionOptionClass> ActionOptionList { get; set; }

        /// <summary>
        /// Runs the action for the trigger and returns its result; an action with no code of its own does nothing.
        /// </summary>
        public virtual object RunCodeBlock(TriggerClass trigger)
        {
            return null;
        }
    }
}
