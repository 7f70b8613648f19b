/*
 * Imports workflows from an XML file: the file becomes a DataSet, and its tables are loaded in a
 * dependency order. Workflows go first, then actions mapped to them, then action options mapped to
 * the actions, then trigger options mapped to the workflows. A success message is shown unless the
 * import is silent.
 */
using System.Data;
using ZendaRex.Helper.Xml;
using MeltaRex.Desktop.Resources;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.UseCases.Utilities;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.UseCases
{
    public class WorkflowXmlImporter
    {
        private SessionBase _sessionBase;
        private string _xmlPath;
        private bool _isReplace;
        private bool _isSilent = false;

        public WorkflowXmlImporter(SessionBase session, string xmlPath, bool isReplace, bool isSilent)
        {
            _isSilent = isSilent;
            _isReplace = isReplace;
            _xmlPath = xmlPath;
            _sessionBase = session;
        }

        /// <summary>
        /// The chained call passes isReplace false, and this body then overwrites it. _isSilent
        /// stays false, so this form always shows the success message.
        /// </summary>
        public WorkflowXmlImporter(SessionBase session, string xmlPath, bool isReplace)
            : this(session, xmlPath, false, false)
        {
            _isReplace = isReplace;
            _xmlPath = xmlPath;
            _sessionBase = session;
        }


        public void Execute()
        {
            DataSet ds = Utility.GetDataSetFromXmlFile(_xmlPath);
            // An unreadable file gives a null DataSet, and nothing is imported or deleted.
            if (ds == null)
                return;

            // A table missing from the file comes back null from the Tables indexer, and each
            // loader then skips it.
            var workflowPop = new WorkflowPopulator_FromDataTable(_sessionBase, ds.Tables["Workflow"], _isReplace);
            workflowPop.Execute();
            TList<NetTiers.Entities.Workflow> workflows = workflowPop.GetResult();

            TList<WorkflowAction> workflowActions = WorkflowUtility.PopulateWorkflowAction(ds.Tables["WorkflowAction"], workflows, _isReplace);

            WorkflowUtility.PopulateWorkflowActionOption(ds.Tables["WorkflowActionOption"], workflowActions, _isReplace);

            WorkflowUtility.PopulateWorkflowTriggerOption(ds.Tables["WorkflowTriggerOption"], workflows, _isReplace);
            if (!_isSilent) _sessionBase.UiController.Show_Information("Import successful");
        }


    }
}
