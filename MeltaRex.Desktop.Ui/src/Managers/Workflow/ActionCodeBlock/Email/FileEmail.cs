/*
 * Files an email through the delegate carried by the trigger that fired the action. RunCodeBlock
 * accepts only three mail trigger types and returns null for any other without logging. For a
 * matching trigger it logs an information message, then passes the trigger's email object and the
 * owning workflow to that trigger's FileEmailDelegate. The result is null in every case.
 */
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Email
{
	internal class FileEmail : ActionClass
	{
		#region constructors

		/// <summary>
		/// The workflow passed in becomes OwnerWorkflow, which is handed to the filing delegate
		/// with every email.
		/// </summary>
		internal FileEmail(MeltaRex.NetTiers.Entities.Workflow workflow)
		{
			WorkflowActionEnumData = WorkflowActionEnumList.File_Email;
			Name = "File Email";
			OwnerWorkflow = workflow;
		}

		#endregion

		#region public methods

		public override object RunCodeBlock(TriggerClass trigger)
		{
		    return CheckTriggersAreCompatible(trigger) ? FileEmailByTrigger(trigger) : null;
		}

		#endregion

		#region private methods

		private object FileEmailByTrigger(TriggerClass trigger)
		{
			trigger._session.UiController.Log(string.Format("Action FileEmail - Filing Email"), ConsoleTypeEnum.Information);

			// OnEmailRecieved exposes its email as Document, while the two folder-processing
			// triggers expose it as Item.
			if (trigger is OnEmailRecieved)
			{
				OnEmailRecieved item = trigger as OnEmailRecieved;
				item.FileEmailDelegate(item.Document, OwnerWorkflow);
			}
			else if (trigger is ProcessAllEmailsInOutlookFolderOnScheduler)
			{
				ProcessAllEmailsInOutlookFolderOnScheduler item = trigger as ProcessAllEmailsInOutlookFolderOnScheduler;
				item.FileEmailDelegate(item.Item, OwnerWorkflow);
			}
			else if (trigger is ProcessAllEmailsInOutlookFolderOnAutomaticTimer)
			{
				ProcessAllEmailsInOutlookFolderOnAutomaticTimer item = trigger as ProcessAllEmailsInOutlookFolderOnAutomaticTimer;
				item.FileEmailDelegate(item.Item, OwnerWorkflow);
			}

			return null;
		}

		private bool CheckTriggersAreCompatible(TriggerClass trigger)
		{
			return trigger is OnEmailRecieved || trigger is ProcessAllEmailsInOutlookFolderOnScheduler || trigger is ProcessAllEmailsInOutlookFolderOnAutomaticTimer;
		}

		#endregion
	}
}
