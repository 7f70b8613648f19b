/*
 * Creates an e-form from a master document whose id comes from the action's eForm_Master_Doc_Id
 * option. After logging its name, it returns false with a warning if the option is missing or its
 * value is not an integer. Otherwise it runs an EFormInserter built from the trigger's session,
 * that id, an empty property-value list and the session's file description property types. It then
 * logs success and returns null, so callers see false for bad configuration and null for success.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.EForms;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers;
using MeltaRex.NetTiers.Entities;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
	internal class CreateEForm : ActionClass
	{
		#region constructors

		internal CreateEForm()
		{
			Name = "Create EForm";
		}
		#endregion

		#region public methods

		public override object RunCodeBlock(TriggerClass trigger)
		{
			// The null-conditional call skips logging when the session has no UI controller.
			trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Information);

		    // Read the Master Doc Id of the Eform
            ActionOptionClass masterDocIdOption = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.eForm_Master_Doc_Id);
            if (masterDocIdOption == null)
            {
                trigger._session.UiController?.Log("Cant find action option eForm_Master_Doc_Id", ConsoleTypeEnum.Warning);

                return false;
            }

            int masterDocId;
            if (!int.TryParse(masterDocIdOption.Value, out masterDocId))
            {
                trigger._session.UiController?.Log("Cant convert master doc id to int", ConsoleTypeEnum.Warning);

                return false;
            }


            // The property-value list is empty, so no values from the trigger are passed to the
            // inserter.
            EFormInserter eFormInserter = new EFormInserter(trigger._session, new EFormInserterArgs(masterDocId, new List<PropValueAndType>(), trigger._session.File_Description_PropTypes));
            eFormInserter.Invoke();

            trigger._session.UiController?.Log("EForm created", ConsoleTypeEnum.Information);

			return null;
		}
		#endregion
	}
}
