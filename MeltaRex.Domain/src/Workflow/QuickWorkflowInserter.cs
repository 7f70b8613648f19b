/*
 * Turns a QuickWorkflow into a stored workflow with everyone granted access to it. Execute first
 * inserts the workflow row by name and user. It then resolves the trigger name, each trigger
 * option name, each action name and each action option name to its enum row by name, and attaches
 * the new child entities in memory. SaveWorkflow then persists the workflow inside a transaction,
 * and AddSecurityForNewWorkflow records the access entry through the session given to the
 * constructor.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Workflow
{
    public class QuickWorkflowInserter
    {
        private readonly bool _isSecurityEnabled;
        private readonly SessionBase _session;
        private readonly short _userId;
        private readonly QuickWorkflow _workflow;

        public QuickWorkflowInserter(SessionBase session, QuickWorkflow workflow, short userId, bool isSecurityEnabled)
        {
            _userId = userId;
            _workflow = workflow;
            _session = session;
            _isSecurityEnabled = isSecurityEnabled;
        }

        public void Execute()
        {
            // Insert Workflow
            var service = new WorkflowService();
            // The returned entity's WorkflowId becomes the parent key for every trigger option and
            // action created below.
            var dbWorkflow = service.InsertWithTransaction(_workflow.WorkflowName, _userId);

            // Insert Trigger
            // Do lookup on trigger
            var triggerService = new WorkflowTriggerEnumService();
            var dbTrigger = triggerService.GetByName(_workflow.TriggerName);
            // Only the in-memory entity changes here. The trigger id reaches the database when
            // SaveWorkflow runs at the end of Execute.
            dbWorkflow.TriggerEnumId = dbTrigger.TriggerEnumId;
            
            // Each option name is mapped to its enum id, and its Value is stored exactly as the
            // caller gave it.
            foreach (QuickWorkflowTriggerOption qwto in _workflow.TriggerOptions)
            {
                var triggerOptionEnumService = new WorkflowTriggerOptionEnumService();
                var dbTriggerOptionEnum = triggerOptionEnumService.GetByName(qwto.Name);
                var dbTriggerOption = WorkflowTriggerOptionServiceBase.CreateWorkflowTriggerOption(dbWorkflow.WorkflowId, dbTriggerOptionEnum.TriggerOptionEnumId, qwto.Value);
                dbWorkflow.WorkflowTriggerOptionCollection.Add(dbTriggerOption);
            }


            foreach (QuickWorkflowAction qwa in _workflow.Actions)
            {
                var actionService = new WorkflowActionEnumService();
                var dbActionEnum = actionService.GetByName(qwa.ActionName);
                // The third argument is passed as null. The new action's ActionId is then used as
                // the parent of its options in the inner loop.
                var dbAction = WorkflowActionServiceBase.CreateWorkflowAction(dbWorkflow.WorkflowId, dbActionEnum.ActionEnumId,null);
                dbWorkflow.WorkflowActionCollection.Add(dbAction);

                foreach (QuickWorkflowActionOption qwao in qwa.ActionOptions)
                {
                    var actionOptionEnumService = new WorkflowActionOptionEnumService();
                    var dbActionOptionEnum = actionOptionEnumService.GetByName(qwao.Name);
                    // Unlike CreateWorkflowAction, the parent id comes last here, after the enum
                    // id and the value.
                    var dbActionOption = WorkflowActionOptionServiceBase.CreateWorkflowActionOption(dbActionOptionEnum.ActionOptionEnumId, qwao.Value, dbAction.ActionId);
                    dbAction.WorkflowActionOptionCollection.Add(dbActionOption);
                }
            }

            // The access entry is written only after the workflow save returns. If the save
            // throws, no security entry is created.
            SaveWorkflow(dbWorkflow);

            AddSecurityForNewWorkflow(dbWorkflow);
        }

        /// <summary>
        /// Builds one SecurityAccess record whose object is this workflow's id and whose entity is
        /// EVERYONE with Entity_ID -1. Both masks are set to GetMaxWorkflowBits, and the record is
        /// saved through BLSecurityManager.
        /// </summary>
        public void AddSecurityForNewWorkflow(MeltaRex.NetTiers.Entities.Workflow workflow)
        {
            var managerSecurity = new BLSecurityManager(_session);

            //Assign all permissions to everyone for this workflow & save them
            var securityAccess = new SecurityAccess.Entities.SecurityAccess(_session)
                                     {
                                         Bit_Access_Mask = SecurityAccess.Entities.SecurityAccess.GetMaxWorkflowBits(),
                                         Bit_Is_Set_Access_Mask = SecurityAccess.Entities.SecurityAccess.GetMaxWorkflowBits(),
                                         Object_ID = workflow.WorkflowId,
                                         Object_Type = SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.WORKFLOW,
                                         Entity_ID = -1,
                                         Entity_Type = SecurityAccess.Entities.SecurityAccess.Entity_Type_Enum.EVERYONE,
                                     };

            managerSecurity.Save_Security_Access(securityAccess);
        }

        /// <summary>
        /// A null workflow returns at once without opening a transaction. Otherwise DeepSave runs
        /// inside its own transaction, and Commit is reached only if DeepSave returns normally. The
        /// using block disposes the transaction manager in either case.
        /// </summary>
        public static void SaveWorkflow(MeltaRex.NetTiers.Entities.Workflow workflow)
        {
            if (workflow == null) return;

            using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
            {
                transactionManager.BeginTransaction();

                // These three child list types are handed to DeepSave together with
                // DeepSaveType.ExcludeChildren.
                var excludedChildTypes = new List<System.Type>
                                             {
                                                 typeof (TList<WorkflowTriggerOption>),
                                                 typeof (TList<WorkflowAction>),
                                                 typeof (TList<WorkflowActionOption>)
                                             };
                DataRepository.Provider.WorkflowProvider.DeepSave(
                    transactionManager,
                    workflow,
                    DeepSaveType.ExcludeChildren,
                    excludedChildTypes.ToArray()
                    );
                transactionManager.Commit();
            }
        }


    }
}
