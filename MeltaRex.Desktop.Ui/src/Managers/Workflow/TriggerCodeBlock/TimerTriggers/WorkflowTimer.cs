namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers
{
    using MeltaRex.NetTiers.Entities;

    using Schedule;

    /// <summary>
    ///     Used to store the timer and the workflow against it.
    /// </summary>
    public class WorkflowTimer
    {
        public IScheduledItem Schedule { get; set; }

        public Workflow workflow;
    }
}
