/*
 * Sends a list of email items with a named template. It builds a BulkEmailer from the session's
 * current user id, date format, login name and a profile setting, then passes it the template name
 * and the list.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Emailing
{
    public class EmailSender
    {
        private readonly SessionBase _session;
        private readonly List<EmailItem> _emailItems;
        private readonly string _templateName;
        private string _customWorkflow;

        public EmailSender(SessionBase session, List<EmailItem> emailItems, string templateName)
        {
            _session = session;
            _emailItems = emailItems;
            _templateName = templateName;
        }

        public void Execute()
        {
            SendEmailItems(_session, _emailItems, _templateName);
        }

        private void SendEmailItems(SessionBase session, List<EmailItem> list, string templateName)
        {
            // The profile setting is converted with Convert.ToBoolean and passed to BulkEmailer as
            // the flag for using the display file name when saving files out.
            bool useDisplayNameForSavingOut = Convert.ToBoolean(session.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);
            var bulkEmailer = new BulkEmailer(session, session.Current_User_ID, session.DateTime_Format, session.Current_User_Login_Name, useDisplayNameForSavingOut);
            bulkEmailer.SendEmailItems(templateName, list);
        }
    }
}
