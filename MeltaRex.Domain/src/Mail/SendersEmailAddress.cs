using Outlook = Microsoft.Office.Interop.Outlook;

namespace MeltaRex.Domain.Mail
{
    /// <summary>
    /// Reads the address that a mail item was sent from, for its filed metadata.
    /// </summary>
    public class SendersEmailAddress
    {
        public string GetSendersEmailAdress(Outlook.MailItem mailItem)
        {
            return mailItem.SenderEmailAddress;
        }
    }
}
