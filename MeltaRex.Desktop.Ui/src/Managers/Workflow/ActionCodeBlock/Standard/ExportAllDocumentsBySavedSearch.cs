/*
 * Asks the user to confirm converting .max files to PDF, then requires a configured Saved_Search
 * option. It returns null if the user answers No and throws WorkflowException if the option is
 * missing or blank. Otherwise it returns true; the trigger is not read.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    class ExportAllDocumentsBySavedSearch : ActionClass
    {
        #region constructors

        internal ExportAllDocumentsBySavedSearch()
        {
            WorkflowActionEnumData = MeltaRex.NetTiers.Entities.WorkflowActionEnumList.ExportAllFilesBySearch;
            Name = "Export All Documents";
        }

        #endregion

        #region public methods

        public override object RunCodeBlock(TriggerClass trigger)
        {
            // Only an explicit No stops here; any other dialog result goes on to the option check.
            if (DialogResult.No == MessageManager.Show_Question_YesNo("This will convert all .max files to pdf. do you wish to continue?"))
            {
                return null;
            }

            ActionOptionClass option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList.Saved_Search);

            if (option == null || string.IsNullOrWhiteSpace(option.Value))
                throw new WorkflowException("Saved Search does not exist for workflow action");

            return true;
        }

        #endregion
    }
}
