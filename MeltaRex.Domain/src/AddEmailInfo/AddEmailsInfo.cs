using System;
using MeltaRex.Domain.Office;

namespace MeltaRex.Domain.AddEmailInfo
{
    /// <summary>
    /// What an Office add-in hands in with the emails it files: the item filed, whether it is then
    /// moved out of the mailbox, and what runs once the filing has completed.
    /// </summary>
    public class AddEmailsInfo
    {
        public OfficeDocInfo MeltaRexOfficeItem { get; set; }

        public bool IsMoveEmailToDeletedItems { get; set; }

        public Action<AddEmailsInfo> OnFilingEmailCompleted { get; set; }
    }
}
