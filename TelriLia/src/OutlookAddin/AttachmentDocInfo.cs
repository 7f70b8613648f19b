using MeltaRex.Domain.Context;
using MeltaRex.Domain.Office;

namespace TelriLia.OutlookAddin
{
    /// <summary>
    /// One attachment of a mail, filed on its own: it takes the mail's properties, and ParentDoc
    /// keeps the mail it came from.
    /// </summary>
    internal class AttachmentDocInfo : OfficeDocInfo
    {
        public AttachmentDocInfo(SessionBase session) : base(session)
        {
        }

        public OfficeDocInfo ParentDoc { get; set; }
    }
}
