using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers;
using MeltaRex.Desktop.Ui.Context;
using Schedule;
using MeltaRex.Domain.ConsoleDisplay;
using Outlook = Microsoft.Office.Interop.Outlook;



namespace TelriLia.OutlookAddin
{
    class OutlookWorkflowSchedulerModule
    {
        private readonly OutlookAddinModule _outlookAddinModule;
        private List<ScheduleTimer> _scheduleTimers = new List<ScheduleTimer>();

        internal OutlookWorkflowSchedulerModule(OutlookAddinModule outlookAddinModule)
        {
            _outlookAddinModule = outlookAddinModule;
        }

        internal void SetupScheduleTimers()
        {
            //here we are going to keep an eye for emails folder and start appropriate scheduler to process it in the
            //background. With the scheduler process we hook up our event into an event that gets called everytime
            //scheduler expires

            //we can have multiple timers depending on what is set in the workflow
            var workflowScheduleTrigger = new ProcessAllEmailsInOutlookFolderOnScheduler(null, null, null, DesktopContextBase.CurrentSession);
            var timers = workflowScheduleTrigger.GetWorkflowTimers();
            foreach (var workflowTimer in timers)
            {
                // A workflow is matched to its timer by WorkflowId stored in the Tag, so the first
                // workflow that already has a timer is skipped and setup goes on with later entries.
                if (_scheduleTimers.Exists(val => ((Workflow) val.Tag).WorkflowId == workflowTimer.workflow.WorkflowId)) 
                    continue;

                var timer = new ScheduleTimer();
                timer.Tag = workflowTimer.workflow;
                // Stop and clear jobs before wiring up, so the timer starts with only this
                // workflow's schedule.
                timer.Stop();
                timer.ClearJobs();
                // The handler is attached before Start so the first scheduled tick is not missed.
                timer.Elapsed += scheduler_timer_Elapsed;
                timer.AddEvent(workflowTimer.Schedule);
                timer.Start();

                // Kept in the list so later calls can detect workflows already scheduled.
                _scheduleTimers.Add(timer);
            }
        }

        /// <summary>
        /// Runs on every scheduled tick. The sender is the ScheduleTimer whose Tag holds the
        /// Workflow set during setup.
        /// </summary>
        public void scheduler_timer_Elapsed(object sender, ScheduledEventArgs e)
        {
            var timer = (ScheduleTimer)sender;

            var workflow = (Workflow)timer.Tag;

            // Trigger option 10 holds the Outlook folder name this workflow watches.
            var folderOption = workflow.WorkflowTriggerOptionCollection.Find(
                val => val.TriggerOptionEnumId == (short)WorkflowTriggerOptionEnumList.Outlook_Folder_Name);

            string outlookIds = OutlookUtility.GetIdsFromOutlookFolderName(folderOption.Value);

            // No folder ids means nothing to process, so the tick is neither logged nor processed.
            if (string.IsNullOrWhiteSpace(outlookIds)) 
                return;

            DesktopContextBase.CurrentSession.UiController.Log("Outlook ids: timer tick:" + outlookIds, ConsoleTypeEnum.Workflow);

            _outlookAddinModule.ProcessEmailsWithWorkflow(outlookIds, RunWorklflowTypeEnum.ProcessAllEmailsInOutlookFolderWithScheduler);
        }

        private  static bool _scheduleTimerRunning = false;

    }
}
