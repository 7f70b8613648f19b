/*
 * Runs workflows for a trigger from the desktop UI. RunWorkflowByTrigger hands the whole job to
 * the domain WorkflowEngineManager, passing in the UI action and trigger managers.
 * RunSpecificWorkflowByTrigger works locally instead: it narrows the cached workflows to one
 * enabled id, builds a list with the trigger first and its actions after it, and runs that list.
 * Both paths go through DesktopContextBase.CurrentSession.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Engine
{
    public class WorkflowEngineManagerUiCore
    {
        public List<object> RunWorkflowByTrigger(TriggerClass trigger)
        {
            WorkflowEngineManager manager = new WorkflowEngineManager(DesktopContextBase.CurrentSession);

            return manager.RunWorkflowByTrigger(trigger, new ActionManagerUiCore(), new TriggerManagerUiCore());
        }

        /// <summary>
        /// Returns one entry per matching enabled workflow. If none is registered for the trigger's
        /// enum under that id, it returns an empty list.
        /// </summary>
        public List<object> RunSpecificWorkflowByTrigger(TriggerClass trigger, short workflowIdFilter)
        {
            try
            {
                List<NetTiers.Entities.Workflow> dbList = new List<NetTiers.Entities.Workflow>();
                // This replaces the empty list created on the line above with the cached workflows
                // for this trigger type.
                dbList = DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.GetWorkflowsByTriggerEnumId((short)trigger.WorkflowTriggerEnumData);
                dbList = dbList.FindAll(val => val.WorkflowId == workflowIdFilter && val.Enabled);

                List<object> objResultList = new List<object>();

                foreach (NetTiers.Entities.Workflow dbWorkflow in dbList)
                {
                    // The same trigger object is reused for each workflow, so its WorkflowId is
                    // set before the build.
                    trigger.WorkflowId = dbWorkflow.WorkflowId;

                    List<WorkflowClass> workflowCodeBlock = BuildWorkflowList(trigger, dbWorkflow.WorkflowId, new ActionManagerUiCore(), new TriggerManagerUiCore());

                    objResultList.Add(RunWorkflowCode(workflowCodeBlock));
                }

                return objResultList;
            }
            catch (WorkflowException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A null trigger gives an empty list, which RunWorkflowCode treats as nothing to run.
        /// </summary>
        private List<WorkflowClass> BuildWorkflowList(TriggerClass trigger, short workflowId, ActionManager actionManager, TriggerManager triggerManager)
        {
            NetTiers.Entities.Workflow dbWorkflow = DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.GetWorkflowById(workflowId);

            List<WorkflowClass> codeList = new List<WorkflowClass>();

            TriggerClass trig = trigger;

            if (trig == null)
            {
                return codeList;
            }

            // Clearing first stops options from an earlier workflow piling up on the reused
            // trigger.
            trig.TriggerOptionList.Clear();
            trig.TriggerOptionList.AddRange(triggerManager.GetTriggerOptionsCodeBlock(dbWorkflow.WorkflowTriggerOptionCollection));

            codeList.Add(trig);

            foreach (NetTiers.Entities.WorkflowAction dbAction in dbWorkflow.WorkflowActionCollection)
            {
                WorkflowClass action = actionManager.GetActionAndOptionListCodeBlock(dbAction.ActionEnumId, dbAction.WorkflowActionOptionCollection, dbWorkflow);

                if (action == null)
                {
                    continue;
                }

                codeList.Add(action);
            }

            return codeList;
        }

        private object RunWorkflowCode(List<WorkflowClass> workflowCodeList)
        {
            // With one entry or fewer there are no actions to run. For example, a trigger plus two
            // actions gives a count of 3, and the loop runs i = 1 and i = 2.
            if (workflowCodeList.Count <= 1) return null;

            TriggerClass trigger = (TriggerClass)workflowCodeList[0];

            // If the trigger's required options are not met, no action runs.
            if (!trigger.ProcessOptionsAndCheckRequiredAreTrue()) return null;

            object result = null;

            // Every action receives the same trigger. Each result overwrites the last, so only the
            // final action's result is returned.
            for (int i = 1; i < workflowCodeList.Count; i++) result = ((ActionClass)workflowCodeList[i]).RunCodeBlock(trigger);

            return result;
        }
    }
}
