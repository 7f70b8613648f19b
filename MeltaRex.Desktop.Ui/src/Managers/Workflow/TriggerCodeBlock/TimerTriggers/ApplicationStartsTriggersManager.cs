namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers
{
    /// <summary>
    /// Started at login beside the timer triggers, for the workflows that run when the application
    /// starts. The workflow trigger list (WorkflowTriggerEnumList) holds no such trigger, so there
    /// is no workflow for it to start.
    /// </summary>
    internal class ApplicationStartsTriggersManager
    {
        public void InitalizeWhenApplicationStartsWorkflowTriggers()
        {
        }
    }
}
