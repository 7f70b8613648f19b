/*
 * Emails the documents found by a saved search with a named email template when a workflow runs on
 * an index change or on a recurrence timer. RunCodeBlock checks the E_Mail_Message and
 * Saved_Search options and asks the document manager for the IDs the saved search returns. It
 * reads each of those documents and hands them all to SendEmailItems. SendEmailItems wraps them as
 * email items for a BulkEmailer built from the current session.
 */
using System;
using System.Collections.Generic;
using ZendaRex.Helper;
using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Services;
using WorkflowActionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionEnumList;
using WorkflowActionOptionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers;
using Document = MeltaRex.Domain.Docs.Entities.Doc;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    internal class EmailSavedSearchResults : ActionClass
    {
        internal EmailSavedSearchResults()
        {
             WorkflowActionEnumData = WorkflowActionEnumList.E_Mail_Saved_Search_Results;
            this.Name = "Email Saved Search Results";
        }

        /// <summary>
        /// The documents come only from the saved search. The trigger decides whether the action
        /// runs and, for a recurrence trigger, the date context of the search.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            if (!CheckTriggersAreCompatible(trigger)) return null;
            if (ActionOptionList.Count == 0)
                throw new WorkflowException("Email template id option does not exist for workflow action");

            var option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.E_Mail_Message);
            if (option == null || string.IsNullOrWhiteSpace(option.Value))
                throw new WorkflowException("Email template name does not exist for workflow action");
            var search = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Saved_Search);
            if (search == null || string.IsNullOrWhiteSpace(search.Value))
                throw new WorkflowException("Saved Search does not exist for workflow action");

            // Only a recurrence trigger supplies a date; for an index-changed trigger the search
            // runs with null.
            DateTime? dateTimeTrigger = null;
            if (trigger is OnRecurrenceTimeTriggerClass)
                dateTimeTrigger = ((OnRecurrenceTimeTriggerClass)trigger).GetDateTimeContext();
            var bldm = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The Saved_Search value is parsed as a short, so "12" becomes 12, while text such as
            // "abc" or a number above 32767 throws.
            var ids = bldm.SelectDocumentInfoIdsBySavedSearchId(dateTimeTrigger, short.Parse(search.Value), false, false, false, DesktopContextBase.CurrentSession.DbConnSettings.SqlFullTextInstalled, true);
            var documents = new List<Document> { };
            foreach (var id in ids)
                documents.Add(bldm.Read_Document_Info_ByID(id, null));
            SendEmailItems(documents,option.Value);
            return null;
        }

        private void SendEmailItems(List<Document> documents,string templateName)
        {
            var items = new List<EmailItem>();
            foreach (var document in documents)
            {
                // PropertyChanged is set to null, so each item carries only its document.
                var item = new EmailItem {Document = document, PropertyChanged = null};
                items.Add(item);
            }
            // The profile's display-file-name setting is converted to a boolean and passed to the
            // emailer.
            var useDisplayFileName = Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out); 
            var emailer = new BulkEmailer(DesktopContextBase.CurrentSession, DesktopContextBase.CurrentSession.Current_User_ID, DesktopContextBase.CurrentSession.DateTime_Format, 
                DesktopContextBase.CurrentSession.Current_User_Login_Name, useDisplayFileName);
            // One call sends every item with the template named by the E_Mail_Message option.
            emailer.SendEmailItems(templateName,items);
        }

        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            // Accepts index-changed and recurrence-time triggers; for any other, RunCodeBlock
            // returns null.
            if (trigger is AfterIndexChangedTriggerClass || trigger is OnRecurrenceTimeTriggerClass)
                return true;
            return false;
        }
    }     
}
