namespace MeltaRex.Domain.Office
{
    /// <summary>
    /// An Outlook folder that a timer-triggered workflow processes: the folder whose e-mails it
    /// checks, the folder that they are archived to, and the workflow.
    /// </summary>
    public class FolderProcessor
    {
        public string FolderToCheckId { get; set; }

        public string ArchiveFolderId { get; set; }

        public NetTiers.Entities.Workflow Workflow { get; set; }
    }
}
