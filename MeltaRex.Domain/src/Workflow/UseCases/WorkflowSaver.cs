/*
 * Saves a workflow together with its actions, action options and trigger options in one
 * transaction. A null workflow is ignored. When security is enabled, a user without edit rights
 * gets a message, where a UI exists, and nothing is saved.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.UseCases
{
    public class WorkflowSaver
    {
        private readonly SessionBase _session;
        private readonly NetTiers.Entities.Workflow _workflow;

        #region construction

        public WorkflowSaver(SessionBase _session, NetTiers.Entities.Workflow workflow)
        {
            this._session = _session;
            _workflow = workflow;
        }
        #endregion

        #region public methods

        public void Run()
        {
            if (_workflow == null)
                return;

            var securityMan = new BLSecurityManager(_session);

            if (_session.IsSecurityEnabled && !securityMan.UserHasAccessToWorkflow(_session.Current_User_ID, _workflow.WorkflowId, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskWorkflow.Edit))
            {
                _session.UiController?.Show_Information("You do not have permissions to edit workflow: " + _workflow.Name);
                return;
            }

            using (var transaction = _session.GetNetTiersProvider().CreateTransaction())
            {
                transaction.BeginTransaction();
                // IncludeChildren together with the listed ordering and collection types tells the
                // deep save which child collections of the workflow to write along with it.
                _session.GetNetTiersProvider().WorkflowProvider.DeepSave(transaction, _workflow, DeepSaveType.IncludeChildren,
                    typeof(WorkflowOrdering), typeof(WorkflowActionOrdering), typeof(WorkflowActionOptionOrdering)
                    , typeof(TList<WorkflowTriggerOption>)
                    , typeof(TList<WorkflowAction>), typeof(TList<WorkflowActionOption>));
                // If DeepSave throws, Commit is never reached and the using block disposes the
                // transaction uncommitted.
                transaction.Commit();
            }
        }

        #endregion

    }
}
