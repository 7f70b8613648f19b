/*
 * Copies one workflow by reading it, its actions, its action options and its trigger options into
 * a DataSet, then feeding those tables to the populator and WorkflowUtility. The order matters:
 * workflows are populated first, actions use the resulting workflows, action options use the
 * resulting actions, and trigger options use the workflows. The tables are looked up by the names
 * "Workflow", "WorkflowAction", "WorkflowActionOption" and "WorkflowTriggerOption", which the
 * generated tables must carry.
 */
using System.Data;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.UseCases;
using MeltaRex.Domain.Workflow.UseCases.Utilities;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper.ExportSystem
{
    public class WorkflowDuplicator
    {
        private readonly short _id;
        private SessionBase _sessionBase;

        public WorkflowDuplicator(SessionBase session, short id)
        {
            _sessionBase = session;
            _id = id;
        }

        public void Execute()
        {
            var ds = new DataSet();

            ds.Tables.Add(GetWorkflowById(_id));
            ds.Tables.Add(GetWorkflowByIdAction(_id));
            ds.Tables.Add(GetWorkflowByIdActionOption(_id));
            ds.Tables.Add(GetWorkflowByIdTriggerOption(_id));

            var populatorFromTable = new WorkflowPopulator_FromDataTable(_sessionBase, ds.Tables["Workflow"], false);
            populatorFromTable.Execute();
            TList<Workflow> workflows = populatorFromTable.GetResult();

            var actions = WorkflowUtility.PopulateWorkflowAction(ds.Tables["WorkflowAction"], workflows, false);

            WorkflowUtility.PopulateWorkflowActionOption(ds.Tables["WorkflowActionOption"], actions, false);
            WorkflowUtility.PopulateWorkflowTriggerOption(ds.Tables["WorkflowTriggerOption"], workflows, false);
        }

        private static DataTable GetWorkflowById(short id)
        {
            var ser = new WorkflowService();
            Workflow workflow = ser.GetByWorkflowId(id);
            var list = new TList<Workflow>() { workflow };
            // Copy is needed because a DataTable can belong to only one DataSet. Adding the
            // original table to the new DataSet in Execute would throw.
            return list.ToDataSet(false).Tables[0].Copy();
        }

        private static DataTable GetWorkflowByIdAction(short id)
        {
            var ser = new WorkflowActionService();
            TList<WorkflowAction> ss = ser.GetByWorkflowId(id);
            return ss.ToDataSet(false).Tables[0].Copy();
        }

        private static DataTable GetWorkflowByIdActionOption(int id)
        {
            var ser = new WorkflowActionOptionService();
            TList<WorkflowActionOption> ss = ser.GetAll();
            // Loads every action option and then deep-loads each one's parent WorkflowAction, so
            // that ActionIdSource is filled in before the filter below reads its WorkflowId.
            ser.DeepLoad(ss,true,DeepLoadType.IncludeChildren,typeof(WorkflowAction));

            // The filter runs in memory after the full load. The short id passed from Execute
            // widens to this int parameter.
            ss = ss.FindAll(val => val.ActionIdSource.WorkflowId == id);

            return ss.ToDataSet(false).Tables[0].Copy();
        }

        private static DataTable GetWorkflowByIdTriggerOption(short id)
        {
            var ser = new WorkflowTriggerOptionService();
            TList<WorkflowTriggerOption> ss = ser.GetByWorkflowId(id);
            return ss.ToDataSet(false).Tables[0].Copy();
        }

    }
}
