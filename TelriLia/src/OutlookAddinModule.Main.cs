/*
 * Names how a workflow run over emails was started.
 */
namespace TelriLia
{
    public enum RunWorklflowTypeEnum
    {
        OnEmailRecieved,
        /// <summary>
        /// Passed when a schedule timer fires for a workflow.
        /// </summary>
        ProcessAllEmailsInOutlookFolderWithScheduler,
        ProcessAllEmailsInOutlookFolderWithAutomaticTimer
    }
}
