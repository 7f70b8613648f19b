namespace MeltaRex.Domain.Office
{
    /// <summary>
    /// One Outlook folder that a workflow watches: the e-mails found in it are run through the
    /// workflow and then moved to the archive folder of the same store.
    /// </summary>
    public class FolderProcessor
    {
        public string FolderToCheckId { get; set; }

        public string ArchiveFolderId { get; set; }

        public MeltaRex.NetTiers.Entities.Workflow Workflow { get; set; }
    }
}
