using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.Engine {
    /// <summary>
    /// Runs the workflows attached to a trigger. Each workflow's actions are built fresh on every
    /// run.
    /// </summary>
    public class WorkflowEngineManager {
        private SessionBase _session;

        public WorkflowEngineManager(SessionBase session) {
            _session = session;
        }

        // returns the objects set by the Actions
        public List<object> RunWorkflowByTrigger(TriggerClass trigger)
        {
            // Delegates through a new manager with the default action and trigger managers, so
            // this overload never needs test doubles.
            var app = new WorkflowEngineManager(_session);

            return app.RunWorkflowByTrigger(trigger, new ActionManager(), new TriggerManager());
        }

        // returns the objects set by the Actions
        // Run all enabled workflows for a particular trigger.  This method
        // overload is useful for unit testing
        public List<object> RunWorkflowByTrigger(TriggerClass trigger, ActionManager actionManager,
            TriggerManager triggerManager) {
            try {
                var objList = new List<object>();

                var enabledWorkflows = new List<NetTiers.Entities.Workflow>();

                // Without a data cache there is nothing to look up, so an empty list is returned
                // rather than failing.
                if (_session.DbConnSettings.SqlDataCache == null)
                    return objList;

                enabledWorkflows = _session.DbConnSettings.SqlDataCache.GetWorkflowsByTriggerEnumId(
                    (short) trigger.WorkflowTriggerEnumData);

                enabledWorkflows = enabledWorkflows.FindAll(val => val.Enabled);

                // The result holds one entry per workflow that passed the security check, in cache
                // order. An entry may be null when that workflow produced no result.
                foreach (var workflow in enabledWorkflows) {
                    // Security is checked against the session held by the trigger, not this
                    // manager's session.
                    var blSecurityMgr = new BLSecurityManager(trigger._session);

                    if (
                        !blSecurityMgr.UserHasAccessToWorkflow(trigger._session.Current_User_ID, workflow.WorkflowId,
                            MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskWorkflow.Run)) {
                        continue;
                    }

                    // The same trigger object is reused for every workflow. WorkflowId is
                    // overwritten each pass, so after the loop it holds the last workflow's id.
                    trigger.WorkflowId = workflow.WorkflowId;

                    // build a list of trigger, actions for this workflow.  This is done
                    // for every workflow considering that the Action name is dynamic and so are options
                    var workflowCodeList = BuildWorkflowList(trigger, workflow.WorkflowId,
                        actionManager, triggerManager);

                    // run the trigger and actions specific to this workflow
                    objList.Add(RunWorkflowCode(workflowCodeList));
                }

                return objList;
            }
            catch (WorkflowException workflowException) {
                throw workflowException;
            }
        }

        /// <summary>
        /// Same as the all-workflows run, but limited to one workflow id. Unlike that run, it does
        /// not check run access and does not guard against a missing cache.
        /// </summary>
        public List<object> RunSpecificWorkflowByTrigger(TriggerClass trigger, short workflowIdFilter,
            ActionManager actionManager,
            TriggerManager triggerManager) {
            try {
                var enabledWorkflows = new List<NetTiers.Entities.Workflow>();
                enabledWorkflows = _session.DbConnSettings.SqlDataCache.GetWorkflowsByTriggerEnumId(
                    (short) trigger.WorkflowTriggerEnumData);

                // Because ids filter the list, there is at most one match per id. A disabled or
                // unknown id gives an empty result.
                enabledWorkflows = enabledWorkflows.FindAll(val => val.WorkflowId == workflowIdFilter && val.Enabled);

                var objList = new List<object>();

                foreach (var workflow in enabledWorkflows) {
                    trigger.WorkflowId = workflow.WorkflowId;
                    // build a list of trigger, actions for this workflow.  This is done
                    // for every workflow considering that the Action name is dynamic and so are options
                    var workflowCodeList = BuildWorkflowList(trigger, workflow.WorkflowId,
                        actionManager, triggerManager);

                    // run the trigger and actions specific to this workflow
                    objList.Add(RunWorkflowCode(workflowCodeList));
                }

                return objList;
            }
            catch (WorkflowException workflowException) {
                throw workflowException;
            }
        }

        /// <summary>
        /// Produces a list with the trigger at index 0 and the action blocks after it.
        /// RunWorkflowCode depends on that order.
        /// </summary>
        private List<WorkflowClass> BuildWorkflowList(TriggerClass trigger, short workflowId,
            ActionManager actionManager,
            TriggerManager triggerManager) {
            var workflow = _session.DbConnSettings.SqlDataCache.GetWorkflowById(workflowId);

            var workflowCodeList = new List<WorkflowClass>();

            var triggerCodeBlock = trigger;

            if (triggerCodeBlock == null)
                return workflowCodeList;

            // Get TriggerCodeBlock custom options from workflow action collection (enum)
            triggerCodeBlock.TriggerOptionList.Clear();
            triggerCodeBlock.TriggerOptionList.AddRange(
                triggerManager.GetTriggerOptionsCodeBlock(workflow.WorkflowTriggerOptionCollection));
            // Save trigger code block
            workflowCodeList.Add(triggerCodeBlock);

            // Loop action collection
            foreach (WorkflowAction action in workflow.WorkflowActionCollection) {
                // Get ActionClass custom action by enum id and store in workflowCodeList
                WorkflowClass actionCodeBlock =
                    actionManager.GetActionAndOptionListCodeBlock(action.ActionEnumId,
                        action.WorkflowActionOptionCollection, workflow);

                // Actions with no matching code block are dropped, so the list can be shorter than
                // the stored action set.
                if (actionCodeBlock == null)
                    continue;

                workflowCodeList.Add(actionCodeBlock);
            }

            return workflowCodeList;
        }

        /// <summary>
        /// Returns only the last action's result. Earlier results are overwritten.
        /// </summary>
        private object RunWorkflowCode(List<WorkflowClass> workflowCodeList) {
            // A list holding just the trigger has no actions, so it yields null.
            if (workflowCodeList.Count <= 1)
                return null;


            var trigger = (TriggerClass) workflowCodeList[0];

            // A trigger whose required options fail stops the workflow before any action runs.
            if (!trigger.ProcessOptionsAndCheckRequiredAreTrue())
                return null;

            object obj = null;
            for (var i = 1; i < workflowCodeList.Count; i++) {
                var actionCodeBlock = (ActionClass) workflowCodeList[i];

                obj = actionCodeBlock.RunCodeBlock(trigger);
            }

            return obj;
        }
    }
}
