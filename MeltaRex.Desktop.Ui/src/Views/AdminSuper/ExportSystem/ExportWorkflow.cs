/*
 * Exports the workflow tables into one XML file. ExportAllWorkflow reads the workflows, actions,
 * action options and trigger options through their services and puts each result into one DataSet.
 * It then hands that DataSet to ExportHelper, which asks for the target file only after every
 * table has been loaded.
 */
using System.Data;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using System.Xml.Serialization;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper.ExportSystem
{
    public class ExportWorkflow
    {

        internal static void ExportAllWorkflow()
        {
            var dataset = new DataSet();
            dataset.Tables.Add(ExportWorkflows());
            dataset.Tables.Add(ExportWorkflowAction());
            dataset.Tables.Add(ExportWorkflowActionOption());
            dataset.Tables.Add(ExportWorkflowTriggerOption());

            // If the save dialog is cancelled, ExportHelper throws, so the success message below
            // is not shown.
            ExportHelper.ExportDataSetToFile(dataset);

            MessageManager.Show_Information("Export successful");
        }

        internal static DataTable ExportWorkflows()
        {
            var service = new WorkflowService();
            var tlist = service.GetAll();
            // Copy detaches the table from the DataSet that ToDataSet built. A DataTable can
            // belong to only one DataSet, and Tables.Add would throw on a table that is still
            // attached.
            return tlist.ToDataSet(false).Tables[0].Copy();
        }

        internal static DataTable ExportWorkflowAction()
        {
            var service = new WorkflowActionService();
            var tlist = service.GetAll();
            return tlist.ToDataSet(false).Tables[0].Copy();
        }

        internal static DataTable ExportWorkflowActionOption()
        {
            var service = new WorkflowActionOptionService();
            var tlist = service.GetAll();
            return tlist.ToDataSet(false).Tables[0].Copy();
        }

        internal static DataTable ExportWorkflowTriggerOption()
        {
            var service = new WorkflowTriggerOptionService();
            var tlist = service.GetAll();
            return tlist.ToDataSet(false).Tables[0].Copy();
        }
    }

}
