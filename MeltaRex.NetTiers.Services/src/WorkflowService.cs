/*
 * Workflow service operations that wrap data-provider calls in transactions and put workflows,
 * their actions and their action options into stored order. Creating a workflow inserts it in its
 * own transaction and, only once that commits, adds an ordering record for it through the ordering
 * service. Reading all workflows loads each one's ordering inside a transaction and then sorts
 * them in memory. Two nested comparers supply the rule for sorting a workflow's actions and each
 * action's options, with a missing ordering record counting as 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	Represents the Service class for the <see cref="Workflow"/> domain entity.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowService : WorkflowServiceBase
	{	
		public Workflow InsertWithTransaction(string workflowName, short userId)
		{
			Workflow workflow = WorkflowServiceBase.CreateWorkflow(null, userId, workflowName, true);
			
			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction()) {
                transactionManager.BeginTransaction();

                // If the insert reports failure, the transaction is rolled back and null is
                // returned, so no ordering record is written.
                if(!DataRepository.Provider.WorkflowProvider.Insert(transactionManager, workflow))
                {
                    transactionManager.Rollback();
                    return null;
                }

                transactionManager.Commit();
            }

	        // This runs after the commit and outside the transaction, so if it fails the workflow
	        // stays saved without an ordering record. Both arguments are the new workflow's id.
	        WorkflowOrdering workflowOrdering = WorkflowOrderingServiceBase.CreateWorkflowOrdering(workflow.WorkflowId, workflow.WorkflowId);
			WorkflowOrderingService wfOrderingService = new WorkflowOrderingService();
			wfOrderingService.Insert(workflowOrdering);

			return workflow; 
		}

		public List<Workflow> GetAllWithTransaction()
		{
			TList<Workflow> workflows = new TList<Workflow>();

			using (TransactionManager transactionManager = DataRepository.Provider.CreateTransaction())
			{
				transactionManager.BeginTransaction();
				workflows = DataRepository.Provider.WorkflowProvider.GetAll(transactionManager);
				// The ordering children are loaded here because the sort below reads
				// WorkflowOrdering. Without them every workflow would sort as 0.
				DataRepository.Provider.WorkflowProvider.DeepLoad(workflows, true, DeepLoadType.IncludeChildren, typeof(WorkflowOrdering));

				transactionManager.Commit();
			}

			// A workflow with no ordering sorts as 0. Orderings 3, none and 1 come out as none, 1,
			// 3. OrderBy is stable, so equal values keep the order GetAll returned.
			List<Workflow> orderedWorkflows = workflows.OrderBy(val => val.WorkflowOrdering == null ? (short)0 : val.WorkflowOrdering.Ordering).ToList(); 

			return orderedWorkflows;
		}

		/// <summary>
		/// Sorts the collections in place, first the actions and then each action's options, and
		/// returns nothing.
		/// </summary>
		public void SortActionsAndActionOptions(Workflow workflow)
		{
			IComparer<WorkflowAction> workFlowActionSorter = new WorkflowActionSorter();
            workflow.WorkflowActionCollection.Sort(workFlowActionSorter);

            foreach (WorkflowAction action in workflow.WorkflowActionCollection)
            {
                IComparer<WorkflowActionOption> workflowActionOptionSorter = new WorkflowActionOptionSorter();
                action.WorkflowActionOptionCollection.Sort(workflowActionOptionSorter);
            }
		}

		/// <summary>
		/// Compares options by their ordering record's value, treating a missing record as 0.
		/// </summary>
		internal class WorkflowActionOptionSorter : IComparer<WorkflowActionOption>
		{
            public int Compare(WorkflowActionOption x, WorkflowActionOption y)
            {
                short xOrdering = x.WorkflowActionOptionOrdering == null ? (short)0 : x.WorkflowActionOptionOrdering.Ordering;
                short yOrdering = y.WorkflowActionOptionOrdering == null ? (short)0 : y.WorkflowActionOptionOrdering.Ordering;

                return xOrdering.CompareTo(yOrdering);
            }
		}

		/// <summary>
		/// Compares actions by their ordering record's value, treating a missing record as 0.
		/// </summary>
		internal class WorkflowActionSorter : IComparer<WorkflowAction>
		{
            public int Compare(WorkflowAction x, WorkflowAction y)
            {
                short xOrdering = x.WorkflowActionOrdering == null ? (short)0 : x.WorkflowActionOrdering.Ordering;
                short yOrdering = y.WorkflowActionOrdering == null ? (short)0 : y.WorkflowActionOrdering.Ordering;

                return xOrdering.CompareTo(yOrdering);
            }
		}
	}
}
