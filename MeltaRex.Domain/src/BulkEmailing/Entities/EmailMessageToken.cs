/*
 * Internal state record for bulk emailing: the document, the email name, the sent note and its
 * raw-text counterpart, and two flags, with the completion-message flag starting false.
 */
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Domain.BulkEmailing.Entities
{
    class EmailMessageToken
    {
       //------------Bulk Emailing ------------------------------------------
        internal Doc DocumentInfo;
        internal string EmailName;
        internal string EmailSentNote { get; set; }
        internal string EmailSentNoteRawText { get; set; }
        internal bool ShowBulkEmailingCompleteMessage = false;
        internal bool LastEmailSent;
        //------------Bulk Emailing ------------------------------------------
    }
}
