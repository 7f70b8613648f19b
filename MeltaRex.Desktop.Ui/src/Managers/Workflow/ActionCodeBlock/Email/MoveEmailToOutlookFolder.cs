/*
 * Moves the email behind a mail trigger into the Outlook folder named by the action's
 * Outlook_Folder_Name option. RunCodeBlock logs, then ignores any trigger other than the three
 * mail triggers. It reads the option and passes the email, with the folder name, to the trigger's
 * own MoveEmaillDelegate. For the email it uses either the trigger's Document or its Item.
 */
using System;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Email
{
    class MoveEmailToOutlookFolder : ActionClass
    {
        internal MoveEmailToOutlookFolder()
        {
            WorkflowActionEnumData = WorkflowActionEnumList.Move_Email_To_Outlook_Folder;
            Name = "Move Email To Outlook Folder";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            // Logged before the compatibility check, so it appears even for triggers the action
            // then ignores.
            trigger._session.UiController.Log(String.Format("Action MoveEmailToOutlookFolder - processing"), ConsoleTypeEnum.Information);
            
            if (!CheckTriggersAreCompatible(trigger))
                return null;
            var folderName = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Outlook_Folder_Name);
            // A missing folder option throws WorkflowException instead of returning, so a
            // misconfigured action surfaces as an error.
            if (folderName == null)
                throw new WorkflowException("folderName does not exist");
            trigger._session.UiController.Log(String.Format("Action MoveEmailToOutlookFolder - moving email to folder {0}", folderName.Value), ConsoleTypeEnum.Information);
            if (trigger is MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.OnEmailRecieved)
            {
                var triggerClass = trigger as MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.OnEmailRecieved;
                // OnEmailRecieved supplies its Document as the email to move, while the two
                // folder-processing triggers supply their Item.
                triggerClass.MoveEmaillDelegate(triggerClass.Document, folderName.Value);
            }
            else if (trigger is MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnScheduler)
            {
                var triggerClass = trigger as MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnScheduler;
                triggerClass.MoveEmaillDelegate(triggerClass.Item, folderName.Value);
            }
            else if (trigger is MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnAutomaticTimer)
            {
                var triggerClass = trigger as MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnAutomaticTimer;
                triggerClass.MoveEmaillDelegate(triggerClass.Item, folderName.Value);
            }
            // Returns null for every trigger; the move itself happens through the delegate.
            return null;
        }

       

        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            // True only for the three mail trigger types or their subclasses, the same three types
            // RunCodeBlock dispatches on.
            if (!(trigger is MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.OnEmailRecieved) &&
                !(trigger is MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnScheduler) &&
                !(trigger is MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnAutomaticTimer))
            {
                return false;
            }

            return true;
        }
    }
}
