/*
 * Base for triggers and actions in a workflow run, holding a name, the workflow id and the owning
 * workflow entity.
 */
using MeltaRex.NetTiers.Entities;
using log4net;
using System.Reflection;

namespace MeltaRex.Domain.Workflow.Engine {
    public class WorkflowClass {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public string Name { get; set; }

        public short WorkflowId { get; set; }

        public NetTiers.Entities.Workflow OwnerWorkflow { get; set; }
    }
}
