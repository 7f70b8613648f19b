/*
 * Describes the event that starts workflows and carries the session they run under. Subclasses
 * override ProcessOptionsAndCheckRequiredAreTrue to stop a run. GetEnabledWorkflowsWithAccess
 * looks up the cached workflows tied to this trigger enum, keeps the enabled ones and drops those
 * the current user lacks Run access to.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Workflow.Engine {
    public class TriggerClass : WorkflowClass {
        /// <summary>
        /// Public so the engine and actions can reach the session; GetEnabledWorkflowsWithAccess
        /// reads its data cache and current user id.
        /// </summary>
        public SessionBase _session = null;

        public bool RefreshUiOnCompletion = false;

        public TriggerClass(WorkflowTriggerEnumList workflowTriggerEnumData, string name, SessionBase state) {
            _session = state;
            TriggerOptionList = new List<TriggerOptionClass>();

            WorkflowTriggerEnumData = workflowTriggerEnumData;
            Name = name;
        }

        /// <summary>
        /// Leaves WorkflowTriggerEnumData at its default value and Name null, so the caller sets
        /// the trigger enum before workflows are looked up.
        /// </summary>
        public TriggerClass(SessionBase state) {
            _session = state;
            TriggerOptionList = new List<TriggerOptionClass>();
        }

        public WorkflowTriggerEnumList WorkflowTriggerEnumData { get; set; }
        public List<TriggerOptionClass> TriggerOptionList { get; set; }

        /// <summary>
        /// Applies the trigger's options and tells whether the workflow may run; a trigger with no checks of its own lets it run.
        /// </summary>
        public virtual bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            return true;
        }

        public TList<global::MeltaRex.NetTiers.Entities.Workflow> GetEnabledWorkflowsWithAccess() {
            var enabledWorkflows =
                _session.DbConnSettings.SqlDataCache.GetWorkflowsByTriggerEnumId(
                    (short)this.WorkflowTriggerEnumData);

            enabledWorkflows = enabledWorkflows.FindAll(val => val.Enabled);

            var secMgr = new BLSecurityManager(_session);

            var workflowList = new TList<global::MeltaRex.NetTiers.Entities.Workflow>();

            foreach (var workflow in enabledWorkflows) {
                if (!secMgr.UserHasAccessToWorkflow(_session.Current_User_ID, workflow.WorkflowId, MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskWorkflow.Run))
                    continue;

                workflowList.Add(workflow);
            }

            return workflowList;
        }
    }
}
