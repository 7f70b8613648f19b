/*
 * Loads imported workflow actions, action options and trigger options from data tables into the
 * database. In replace mode each table's existing rows are deleted first. IDs in the file are
 * remapped to the newly inserted ones. Actions are matched to their workflow through the OldId
 * each inserted workflow carries, and options are matched to their action through the OldId that
 * PopulateWorkflowAction sets. Workflows must therefore be populated before actions, and actions
 * before action options.
 */
using System.Data;
using ZendaRex.Helper.Conversion;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Workflow.UseCases.Utilities
{
    class WorkflowUtility
    {
        #region methods

        internal static TList<WorkflowAction> PopulateWorkflowAction(DataTable dt, TList<NetTiers.Entities.Workflow> workflows, bool isReplace)
        {
            var workflowActions = new TList<WorkflowAction>();
            // A missing table yields an empty action list. In that case no existing actions are
            // deleted, even in replace mode.
            if (dt == null)
                return workflowActions;

            var waService = new WorkflowActionService();
            if (isReplace)
            {
                var existing = waService.GetAll();
                foreach (var item in existing) waService.Delete(item);
            }
            foreach (DataRow row in dt.Rows)
            {
                var workflowActionEntity = WorkflowActionServiceBase.CreateWorkflowAction(GetNewWorkflowId(row["WorkflowId"].GetInt16FromObject(), workflows), row["ActionEnumId"].GetInt16FromObject(), null);
                waService.Insert(workflowActionEntity);
                // OldId is set after the insert and keeps the action's ID from the file.
                // GetNewWorkflowActionId relies on it to map option rows to the new ActionId.
                workflowActionEntity.OldId = row["ActionId"].GetInt16FromObject(-1);
                workflowActions.Add(workflowActionEntity);
            }

            return workflowActions;
        }

        /// <summary>
        /// Looks up the inserted workflow whose OldId equals the file ID. The workflow referenced
        /// by a row is expected to be in the list.
        /// </summary>
        internal static short GetNewWorkflowId(short id, TList<NetTiers.Entities.Workflow> workflows)
        {
            var newWf = workflows.Find(val => val.OldId == id);

            return newWf.WorkflowId;
        }

        internal static short GetNewWorkflowActionId(short id, TList<WorkflowAction> workflowActions)
        {
            WorkflowAction newWfa = workflowActions.Find(val => val.OldId == id);

            return newWfa.ActionId;
        }
        
        /// <summary>
        /// Unlike the action loader, this runs its null check after the service is created. A null
        /// table still returns before anything is deleted.
        /// </summary>
        internal static void PopulateWorkflowActionOption(DataTable dt, TList<WorkflowAction> workflowActions, bool isReplace)
        {
            var waoService = new WorkflowActionOptionService();
            if (dt == null)
                return;
            if (isReplace)
            {
                var existing = waoService.GetAll();
                foreach (var item in existing) waoService.Delete(item);
            }
            foreach (DataRow row in dt.Rows)
            {
                // The option's ActionId in the file is translated to the new ID of the action
                // inserted from the same file.
                var workflowActionOptionEntity = WorkflowActionOptionServiceBase.CreateWorkflowActionOption(row["ActionOptionEnumId"].GetInt16FromObject(), row["Value"].GetStringFromObject(), 
                    GetNewWorkflowActionId(row["ActionId"].GetInt16FromObject(), workflowActions));
                waoService.Insert(workflowActionOptionEntity);
            }

        }

        /// <summary>
        /// Trigger options attach directly to workflows, so they need only the workflow list and
        /// not the action list.
        /// </summary>
        internal static void PopulateWorkflowTriggerOption(DataTable dt, TList<NetTiers.Entities.Workflow> workflows, bool isReplace)
        {
            if (dt == null)
                return;
            var wtoService = new WorkflowTriggerOptionService();
            if (isReplace)
            {
                var existing = wtoService.GetAll();
                foreach (var item in existing) wtoService.Delete(item);
            }
            foreach (DataRow row in dt.Rows)
            {
                var workflowTriggerOptionEntity = WorkflowTriggerOptionServiceBase.CreateWorkflowTriggerOption(GetNewWorkflowId(row["WorkflowId"].GetInt16FromObject(), workflows), 
                    row["TriggerOptionEnumId"].GetInt16FromObject(), row["Value"].GetStringFromObject());
                wtoService.Insert(workflowTriggerOptionEntity);
            }
        }
        #endregion
    }
}
