/*
 * Inserts workflows from a data table and gives each one a security entry that grants every
 * workflow access bit to everyone. Each inserted workflow keeps its ID from the file in OldId, so
 * later loaders can map rows that reference it. Execute must run before GetResult returns the
 * inserted workflows. A failure rethrows after rollback, and the previous result is left in place.
 */
using System.Data;
using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Workflow.UseCases
{
    class WorkflowPopulator_FromDataTable
    {
        private SessionBase _sessionBase;
        private DataTable _dataTable;
        private bool _isReplace;
        /// <summary>
        /// Starts as an empty list, so GetResult called before Execute returns no workflows instead
        /// of null.
        /// </summary>
        private TList<NetTiers.Entities.Workflow> _result = new TList<NetTiers.Entities.Workflow>();

        public WorkflowPopulator_FromDataTable(SessionBase session, DataTable dt, bool isReplace)
        {
            _isReplace = isReplace;
            _dataTable = dt;
            _sessionBase = session;
        }

        public TList<NetTiers.Entities.Workflow> GetResult()
        {
            return _result;
        }

        public void Execute()
        {
            var workflows = new TList<NetTiers.Entities.Workflow>();
            if (_dataTable == null)
            {
                // A missing table gives an empty result, and no existing workflow is deleted.
                _result = workflows;
                return;
            }
            var wfService = new WorkflowService();
            // In replace mode the deletes and the inserts share one transaction of the services'
            // scope, so a row that fails rolls the deletes back and the old workflows stay.
            TransactionManager tm = _isReplace ? ConnectionScope.ValidateOrCreateTransaction() : null;
            try
            {
                // Replace mode deletes every existing workflow before any row is inserted.
                if (_isReplace)
                {
                    var existing = wfService.GetAll();
                    foreach (var item in existing) wfService.Delete(item);
                }
                foreach (DataRow row in _dataTable.Rows)
                {
                    short? triggerEnum = null;
                    // TriggerEnumId is an optional column. Without it every workflow is created
                    // with a null trigger.
                    if (_dataTable.Columns.Contains("TriggerEnumId"))
                    {
                        triggerEnum = row["TriggerEnumId"].GetInt16NullabbleFromObject();
                    }
                    var workflowEntity = WorkflowServiceBase.CreateWorkflow(triggerEnum,
                                                                                     row["UserId"].GetInt16NullabbleFromObject(),
                                                                                     row["Name"].GetStringFromObject(), row["Enabled"].GetBooleanFromObject());

                    wfService.Insert(workflowEntity);

                    workflowEntity.OldId = row["WorkflowId"].GetInt16FromObject(-1);

                    workflows.Add(workflowEntity);

                    // add access security
                    var security = new BLSecurityManager(_sessionBase);
                    // Entity_ID -1 with Entity_Type EVERYONE, and both masks set to the maximum
                    // workflow bits, opens the new workflow fully to all users.
                    var securityEntity = new SecurityAccess.Entities.SecurityAccess(_sessionBase)
                    {
                        Bit_Access_Mask = SecurityAccess.Entities.SecurityAccess.GetMaxWorkflowBits(),
                        Bit_Is_Set_Access_Mask = SecurityAccess.Entities.SecurityAccess.GetMaxWorkflowBits(),
                        Object_ID = workflowEntity.WorkflowId,
                        Object_Type = SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.WORKFLOW,
                        Entity_ID = -1,
                        Entity_Type = SecurityAccess.Entities.SecurityAccess.Entity_Type_Enum.EVERYONE
                    };
                    security.Save_Security_Access(securityEntity);
                }
                // Only replace mode has a transaction to commit. Otherwise the inserts run without
                // one created here.
                if (tm != null) tm.Commit();
            }
            catch
            {
                // IsOpen guards against rolling back a transaction that is already closed. The
                // bare throw passes the original exception on to the caller.
                if (tm != null && tm.IsOpen) tm.Rollback();
                throw;
            }
            _result = workflows;
        }
    }
}
