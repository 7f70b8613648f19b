/*
 * Tests an Outlook email against a scheduler workflow's type-and-value options and builds the
 * timers that decide when workflows run. The option check works the same way as in the
 * automatic-timer trigger: collect the type-and-value options, require each to match the email's
 * values, and log the outcome. GetWorkflowTimers walks each workflow returned by
 * GetEnabledWorkflowsWithAccess. It turns each workflow into WorkflowTimer entries that pair a
 * schedule with that workflow. The filing and moving delegates are only stored.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;


using System.Reflection;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers
{
    public class ProcessAllEmailsInOutlookFolderOnScheduler : TriggerClass
    {
        private static readonly log4net.ILog Log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ProcessAllEmailsInOutlookFolderOnScheduler(OfficeDocInfo item, 
            Action<OfficeDocInfo, MeltaRex.NetTiers.Entities.Workflow> fileEmailDelgate, 
            Action<OfficeDocInfo, string> moveEmaillDelegate, 
            SessionBase state)
            : base(state)
        {
            this.WorkflowTriggerEnumData = WorkflowTriggerEnumList.Process_all_Emails_in_Outlook_Folder_on_Scheduler;
            this.Name = "Process All Emails In Outlook Folder";
            FileEmailDelegate = fileEmailDelgate;
            MoveEmaillDelegate = moveEmaillDelegate;
            Item = item;
            
        }


        public OfficeDocInfo Item { get; set; }

        public Action<OfficeDocInfo, MeltaRex.NetTiers.Entities.Workflow> FileEmailDelegate { get; set; }

        public Action<OfficeDocInfo, string> MoveEmaillDelegate { get; set; }

        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            var containedValues = Item.PropValueAndTypes;

            List<TriggerOptionClass> containsPropertyTypeAndValues = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeAndValueFilter);
            // Only type-and-value options decide the result, and an empty list passes.
            if (!IsCriteriaMet(containsPropertyTypeAndValues, containedValues))
                return false;



            return true;

        }

        /// <summary>
        /// Returns false at the first option whose filter rejects the email's values, logging
        /// false; otherwise it logs and returns true. It passes this trigger's own session to the
        /// filter.
        /// </summary>
        private bool IsCriteriaMet(List<TriggerOptionClass> containedTypeAndValuesOptions, List<PropValueAndType> containedValues)
        {
            if (containedTypeAndValuesOptions.Any())
            {
                foreach (var containedTypeAndValuesOption in containedTypeAndValuesOptions)
                    if (
                        !ContainsPropertyTypeAndValueFilter.FilterByContainsPropertyTypeAndValue(_session, containedValues,
                            containedTypeAndValuesOption, _session.Current_User_ID))
                    {
                        Log.Info("IsCriteriaMet: false");
                        return false;
                    }
            }
            Log.Info("IsCriteriaMet: true");
            return true;
        }

        /// <summary>
        /// A workflow with no Recurrence_Time option gets one five-second interval timer, while one
        /// with the option gets a timer per scheduled time decoded from the option's XML. For
        /// example, one workflow without the option plus one whose XML yields three times give four
        /// timers.
        /// </summary>
        public List<Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers.WorkflowTimer> GetWorkflowTimers()
        {
            List<Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers.WorkflowTimer> retVal = new List<Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers.WorkflowTimer>();
            var workflows = GetEnabledWorkflowsWithAccess();
            foreach (MeltaRex.NetTiers.Entities.Workflow item in workflows)
            {
                //get the wfTriggerOption that has an value from calendar
                WorkflowTriggerOption wfTriggerOption = item.WorkflowTriggerOptionCollection.Find(val => val.TriggerOptionEnumId == (short)WorkflowTriggerOptionEnumList.Recurrence_Time);

                // Without a Recurrence_Time option the workflow falls back to a simple interval of
                // zero hours, zero minutes and five seconds starting at the current time. The
                // continue skips the XML path.
                if (wfTriggerOption == null) //no options set so just assume every 5 seconds
                {
                    Schedule.IScheduledItem customSchedule = null;
                    customSchedule = new Schedule.SimpleInterval(DateTime.Now, new TimeSpan(0, 0, 5));

                    Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers.WorkflowTimer newTimer = new Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers.WorkflowTimer();
                    newTimer.Schedule = customSchedule;
                    newTimer.workflow = item;

                    retVal.Add(newTimer);
                    continue;

                }

                //there are a series of scheduled timers from the selectValueForm
                var options = ZendaRex.Helper.Xml.Utility.ConvertXmlToOptions(wfTriggerOption.Value);
                // The option's XML value is turned into option settings and then into scheduled
                // items by the recurring-time form. Each item becomes its own timer sharing the
                // same workflow.
                var scheduledItems = Managers.Workflow.SelectValueForms.UcRecurringTime.GetScheduleTimers(options);

                // If the XML yields no scheduled items, this workflow gets no timer at all, since
                // the five-second fallback applies only when the option is absent.
                foreach (Schedule.ScheduledTime item2 in scheduledItems)
                {
                    Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers.WorkflowTimer newTimer = new Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers.WorkflowTimer();
                    newTimer.Schedule = item2;
                    newTimer.workflow = item;

                    retVal.Add(newTimer);
                }


            }

            return retVal;

        }
    }
}
