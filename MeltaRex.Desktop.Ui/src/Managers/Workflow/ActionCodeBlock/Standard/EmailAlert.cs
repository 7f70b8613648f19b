/*
 * Sends an email, using the message named in the action's E_Mail_Message option, for the documents
 * a trigger reports. RunCodeBlock returns null at once for unsupported triggers. It throws
 * WorkflowException if the action has no options, or if the E_Mail_Message option is missing or
 * blank. It then builds one EmailItem per document from the trigger and attaches the changed
 * property only for index-change triggers. The list and the option's value go to EmailSender,
 * which is executed, and the method returns null.
 */
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Emailing;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
	internal class EmailAlert : ActionClass
	{
		#region constructors

		public EmailAlert()
		{
			WorkflowActionEnumData = WorkflowActionEnumList.E_Mail_Alert;
			Name = "Email Alert";
		}

		#endregion

		#region public methods
		public override object RunCodeBlock(TriggerClass trigger)
		{
			if (!CheckTriggersAreCompatible(trigger)) return null;
			// The empty check and the specific-option check below both throw, but with different
			// messages.
			if (ActionOptionList.Count == 0)
				throw new WorkflowException("Email template id option does not exist for workflow action");

            ActionOptionClass option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.E_Mail_Message);

			if (option == null || string.IsNullOrWhiteSpace(option.Value))
				throw new WorkflowException("Email template name does not exist for workflow action");

		    List<EmailItem> emailItems = new List<EmailItem>();
            // Saving a document yields exactly one item, with no changed property.
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger) {
                Doc documentInfoAdded = ((AfterSavingADocumentIntoPelsaRioTrigger) trigger).DocumentInfoAdded;

                emailItems.Add(new EmailItem() {Document = documentInfoAdded, PropertyChanged = null});
			}
			else if (trigger is AfterIndexChangedTriggerClass) {
			    // Every changed document shares the same changed property, so three changed
			    // documents give three items that carry that one property value.
			    PropValueAndType informationChanged = ((AfterIndexChangedTriggerClass)trigger).IndexChanged;
			    List<Doc> docChanged = ((AfterIndexChangedTriggerClass)trigger).DocumentsChanged;

			    foreach (Doc doc in docChanged)
			        emailItems.Add(new EmailItem() {Document = doc, PropertyChanged = informationChanged});
			}
			else if (trigger is DocumentDatePropertyHasExpiredTriggerClass) {
			    List<Doc> docsThatExpired = ((DocumentDatePropertyHasExpiredTriggerClass)trigger).DocumentsThatHaveExpired;

			    foreach (Doc doc in docsThatExpired)
			        emailItems.Add(new EmailItem() {Document = doc, PropertyChanged = null});
			}
			else if (trigger is AfterIndexesSavedTriggerClass) {
			    // The documents come from the trigger's GetFilteredDocuments rather than from a
			    // raw list.
			    List<Doc> docs = ((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments();

			    foreach (Doc doc in docs)
                    emailItems.Add(new EmailItem() {Document = doc, PropertyChanged = null});
			}
            else if (trigger is CustomButtonTrigger)
            {
                ((CustomButtonTrigger) trigger).IsRefreshWindowsOnCompletion = false;
                // Window refresh on completion is switched off for button-launched alerts, and
                // each selected id is then read into a document record through a new
                // BLDocumentManager on each pass.
                List<int> docIds = ((CustomButtonTrigger) trigger).DocumentIds;
                foreach (int docId in docIds)
                {
                    BLDocumentManager _blDocumentManager = new BLDocumentManager(trigger._session);
                    Doc documentInfo = _blDocumentManager.Read_Document_Info_ByID(docId);
                    emailItems.Add(new EmailItem() {Document = documentInfo, PropertyChanged = null});
                }
            }

            // An empty list is still passed on, for example when an expiry trigger reports no
            // expired documents.
            EmailSender email = new EmailSender(trigger._session, emailItems, option.Value);
			email.Execute();
            
			return null;
		}

		#endregion

		#region private methods

		private bool CheckTriggersAreCompatible(TriggerClass trigger)
		{
			// These five trigger types match the five branches in RunCodeBlock.
			return trigger is AfterIndexChangedTriggerClass || trigger is DocumentDatePropertyHasExpiredTriggerClass || trigger is AfterIndexesSavedTriggerClass || trigger is AfterSavingADocumentIntoPelsaRioTrigger || trigger is CustomButtonTrigger;
		}

		#endregion
	}
}
