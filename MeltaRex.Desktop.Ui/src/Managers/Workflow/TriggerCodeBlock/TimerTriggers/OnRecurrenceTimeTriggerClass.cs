using System;

using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerOptionCodeBlock.OnRecurrenceTimeRunSavedSearch;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

using Schedule;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers
{
    /// <summary>
    /// Runs one workflow of the "On Recurrence Time" trigger at each of its weekly recurrence times
    /// (the Recurrence Time option, "days+time"), once for all clients sharing the database.
    /// </summary>
    public class OnRecurrenceTimeTriggerClass : TriggerClass
    {
        private readonly MeltaRex.NetTiers.Entities.Workflow _workflow;
        private readonly ScheduleTimer _timer = new ScheduleTimer();
        private DateTime _dateTimeContext;

        public OnRecurrenceTimeTriggerClass(MeltaRex.NetTiers.Entities.Workflow workflow, SessionBase state)
            : base(WorkflowTriggerEnumList.On_Recurrence_Time, "On Recurrence Time", state)
        {
            _workflow = workflow;
            WorkflowId = workflow.WorkflowId;
        }

        /// <summary>
        /// The time of the recurrence being processed, which the actions search at.
        /// </summary>
        public DateTime GetDateTimeContext()
        {
            return _dateTimeContext;
        }

        /// <summary>
        /// Schedules each recurrence time weekly from now on; a workflow without a readable
        /// recurrence option gets no schedule.
        /// </summary>
        internal void InitalizeRecurrenceTimeWorkflowTriggers()
        {
            WorkflowTriggerOption option = _workflow.WorkflowTriggerOptionCollection.Find(val => val.TriggerOptionEnumId == (short)WorkflowTriggerOptionEnumList.Recurrence_Time);
            if (option == null) return;

            var recurrences = new RecurrenceTime(option.Value, DateTime.Now).GetWeeklyRecurrences();
            if (recurrences == null || recurrences.Count == 0) return;

            foreach (DateTime recurrence in recurrences)
                _timer.AddEvent(new SimpleInterval(recurrence, TimeSpan.FromDays(7)));

            _timer.Elapsed += (sender, e) => ProcessRecurrence(e.EventTime);
            _timer.Start();
        }

        /// <summary>
        /// Only the first client to record this recurrence runs the workflow.
        /// </summary>
        private void ProcessRecurrence(DateTime recurrence)
        {
            if (!new TimerTriggersManager().DoWeNeedToProcessWorkflow(_workflow.WorkflowId, recurrence))
                return;

            _dateTimeContext = recurrence;
            new WorkflowEngineManagerUiCore().RunSpecificWorkflowByTrigger(this, _workflow.WorkflowId);
        }
    }
}
