/*
 * Caches the workflows the current user may view. It reads every workflow and drops those failing
 * the View access check. It deep-loads each survivor's children, sorts its actions and options,
 * then orders the workflows by WorkflowOrdering.Ordering. LoadCache replaces the list; ClearCache
 * empties it and needs a prior load because it starts null.
 */
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Cache.CacheStores
{
    using Workflow = MeltaRex.NetTiers.Entities.Workflow;

    class CacheWorkflowStore : ISqlCacheStore
    {
        private readonly SessionBase _session;
        internal List<Workflow> _workflows;

        public CacheWorkflowStore(SessionBase session)
        {
            _session = session;
        }

        public void LoadCache()
        {
            _workflows = GetWorkflows();
        }
        internal List<Workflow> GetWorkflows()
        {
            // Rejected rows are collected during the loop and removed afterwards, since removing
            // inside the foreach would change the collection being enumerated.
            var rejected = new TList<Workflow>();
            var workflows = _session.DbConnSettings.GetNetTiersProvider().WorkflowProvider.GetAll();

            foreach (var item in workflows)
            {
                // A new security manager is built for each workflow checked.
                var bl = new BLSecurityManager(_session);
                if (!bl.UserHasAccessToWorkflow(_session.Current_User_ID, item.WorkflowId, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskWorkflow.View))
                    rejected.Add(item);
            }

            workflows.RemoveAll(rejected);
            foreach (var item in workflows)
            {
                // Deep loading goes through DataRepository.Provider, not the session's provider
                // used for GetAll above.
                DataRepository.Provider.WorkflowProvider.DeepLoad(item, true, DeepLoadType.IncludeChildren, typeof(WorkflowOrdering),
                    typeof(TList<WorkflowAction>),
                    typeof(WorkflowActionEnum),
                    typeof(WorkflowActionOrdering),
                    typeof(WorkflowActionOptionOrdering),
                    typeof(TList<WorkflowTriggerOption>),
                    typeof(TList<WorkflowAction>),
                    typeof(TList<WorkflowActionOption>),
                    typeof(WorkflowTriggerEnum),
                    typeof(WorkflowTriggerOptionEnum),
                    typeof(WorkflowActionOptionEnum)
                    );

                new WorkflowService().SortActionsAndActionOptions(item);
            }
            // A workflow without an ordering row sorts as 0; e.g. orderings 2, none, 1 give none,
            // 1, 2. OrderBy is stable, so ties keep load order.
            return workflows.Count == 0 ? new List<Workflow>() : workflows.OrderBy(val => val.WorkflowOrdering?.Ordering ?? 0).ToList();
        }

        public void ClearCache()
        {
            _workflows.Clear();
        }
    }
}
