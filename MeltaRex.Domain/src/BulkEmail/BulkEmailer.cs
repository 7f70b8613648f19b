/*
 * Turns documents into templated HTML emails and sends them over SMTP. SendEmailItems loads a
 * template and its profile, builds each item's recipient list, and fills the subject and body from
 * the document's properties. It then calls the profile-based SendEmail, which resolves the sender,
 * credentials and CC from the profile and the current user. The lower-level SendEmail checks those
 * settings and sends a separate message to each recipient, embedding referenced image documents
 * inline. Each completed send, async or not, goes through SendCompletedCallback, which logs it and
 * notes the email on the document.
 */
using MeltaRex.Domain.BulkEmailing.Entities;
using System.Linq;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.DataSource;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.BulkEmail
{
    public class BulkEmailer
    {
        /// <summary>
        /// Login name passed to Helper.ReplaceTextWithProperties when the subject and body are
        /// filled.
        /// </summary>
        private readonly string _userLogonName;
        /// <summary>
        /// Id of the sending user: it is looked up for the sender name and addresses and recorded
        /// as the author of the sent-email note.
        /// </summary>
        private short _currentUserId;
        /// <summary>
        /// Format for the date in the sent-email note; the subject and body use
        /// SessionBase.Default_Display_DateTime_Format instead.
        /// </summary>
        private string _dateTimeFormat;
        /// <summary>
        /// Passed to Helper.SaveFileOutToOpenFilePath for both the document attachment and the
        /// inline images.
        /// </summary>
        private bool _isUseDisplayFileName;
        /// <summary>
        /// Gives access to UiController for logging, which can be null, and is handed to the
        /// managers and helpers.
        /// </summary>
        private SessionBase _session;

        public BulkEmailer(SessionBase session, short currentUserId, string dateTime_Format, string userLogonName, bool isUseDisplayFileName)
        {
            _dateTimeFormat = dateTime_Format;
            _userLogonName = userLogonName;
            _currentUserId = currentUserId;
            _session = session;
            _isUseDisplayFileName = isUseDisplayFileName;
        }

        //SMTP information http://msdn.microsoft.com/en-us/library/x5x13z6h(v=VS.80).aspx
        //http://csharp.net-informations.com/communications/csharp-smtp-mail.htm

        public TList<BulkEmailTemplate> GetAllTemplates()
        {
            BulkEmailTemplateService service = new BulkEmailTemplateService();
            return service.GetAllWithTransaction();
        }

        /// <summary>
        /// Static, so it is shared by every BulkEmailer; the callback sets it to true after a
        /// successful completion.
        /// </summary>
        private static bool mailSent = false;
        /// <summary>
        /// Runs when SendAsync finishes. A synchronous Send does not raise SendCompleted, so a
        /// successful Send calls it directly.
        /// </summary>
        private void SendCompletedCallback(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            //tokens so we know what document to save note to
            EmailMessageToken token = (EmailMessageToken)e.UserState;

            string eventDescription;

            // This runs on the SMTP completion thread, not on the caller of SendEmail, so failures
            // are only logged here.
            if (e.Cancelled)
            {
                // A cancelled send is only logged: no note is added and mailSent is left as it
                // was.
                eventDescription = "[" + token.EmailName + "] Send cancelled";
                if (_session.UiController != null)
                    _session.UiController.Log(eventDescription, ConsoleTypeEnum.Workflow);
                return;
            }

            // Failures of SendAsync arrive here as e.Error; a failed synchronous Send throws
            // instead and never reaches this callback.
            if (e.Error != null)
            {
                eventDescription = "[" + token.EmailName + "] Send error " + e.Error.Message;
                if (_session.UiController != null)
                    _session.UiController.Log(eventDescription, ConsoleTypeEnum.Workflow);
                return;
            }

            //save a note to the document saying email has sent...could have multiple emails in a workflow
            Doc documentInfo = token.DocumentInfo;
            // Only sends tied to a document get a note: the RTF text built in SendEmail, stored
            // with its plain text alongside.
            if (documentInfo != null)
            {
                DocumentNoteService documentNoteService = new DocumentNoteService();
                documentNoteService.AddNote(documentInfo.Document_ID, _currentUserId, token.EmailSentNote, token.EmailSentNoteRawText);
            }

            if (token.LastEmailSent)
            {
            }
            mailSent = true;
            if (_session.UiController != null)
                _session.UiController.Log("Email sent OK", ConsoleTypeEnum.Workflow);
        }
        
        /// <summary>
        /// Resolves a BulkEmailProfile into explicit SMTP settings and delegates to the full
        /// SendEmail overload. The document is saved out to a file first only when it is to be
        /// attached; otherwise the path stays empty, which means no attachment.
        /// </summary>
        internal bool SendEmail(bool isAsync, List<string> recipentEmailList, string subject, string htmlBody, bool sendDocumentAsAttachment, bool lastEmailSent, Doc document, BulkEmailProfile profile)
        {
            string filePathAndName = string.Empty;
            if (sendDocumentAsAttachment) filePathAndName = Helper.SaveFileOutToOpenFilePath(_session, document, _isUseDisplayFileName, true);

            //check if need to use gmail smtp settings
            bool useGmail = profile.UseGmail.GetValueOrDefault(false);
            bool useWindowsAuth = profile.UseWindowsAuth.GetValueOrDefault(false);
            string custAuthUsername = profile.CustomAuthUsername;
            string custAuthPassword = profile.CustomAuthPassword;
            string host = profile.Host;
            string port = profile.Port;
            bool useLoggedInUser = profile.UseLoggedInUserAsSendersEmail.GetValueOrDefault(false);
            string sendersEmail = profile.SendersEmail;
            bool useSsl = profile.UseSsl.GetValueOrDefault(false);

            // With Gmail the sender address is the custom auth username, and the check below keeps
            // the logged-in user option from overriding it. For example, UseGmail and
            // UseLoggedInUserAsSendersEmail both true still give CustomAuthUsername.
            if (useGmail)
                sendersEmail = custAuthUsername;

            // The current user is read from the database on every call, because the sender name
            // always comes from this record.
            BLUserManager userManager = new BLUserManager(_session);
            var user = userManager.Read_User_Info_ByID_FromDb(_currentUserId);
            if (!useGmail & useLoggedInUser)
                sendersEmail = user.EmailAddress;

            // Trim drops the joining space when a first or last name is missing; if both are
            // missing, the empty name makes VerifyParameters throw.
            string senderName = user.First_Name + " " + user.Last_Name;
            senderName = senderName.Trim();

            bool sendCcEmail = profile.IncludeCc.GetValueOrDefault(false);
            string ccEmail = profile.CcEmail;
            bool useLoggedInUserAsCcEmail = profile.UseLoggedInUserAsCcEmail.GetValueOrDefault(false);
            // The logged-in user's address replaces the profile's CC address, but a CC is only
            // added when IncludeCc is set.
            if (useLoggedInUserAsCcEmail) ccEmail = user.EmailAddress;

            // UseWindowsAuth becomes useDefaultCredentials, and the custom username and password
            // are passed even when it is set.
            return SendEmail(isAsync, host, port, sendersEmail, recipentEmailList, senderName, subject, htmlBody, useWindowsAuth, custAuthUsername, custAuthPassword, useSsl, filePathAndName, lastEmailSent, sendCcEmail, ccEmail, document);
        }


        /// <summary>
        /// Checks the settings, then builds a fresh SmtpClient and MailMessage for each recipient,
        /// so every recipient gets an individual email. Returns true once every message has been
        /// sent or queued; problems surface as exceptions instead.
        /// </summary>
        public bool SendEmail(bool isAsync, string host, string port, string senderEmail, List<string> recipentEmailList, string senderName, string subject, string htmlBody, bool useDefaultCredentials, string username, string password,
                              bool useSsl, string attachmentPath, bool lastEmailSent, bool sendCcEmail, string ccEmail, Doc documentInfo)
        {

            // VerifyParameters throws its own specific exception at the first missing setting and
            // returns true otherwise.
            if (!VerifyParameters(host, port, senderEmail, recipentEmailList, senderName, subject, htmlBody, useDefaultCredentials, username, password, sendCcEmail, ccEmail))
            {
                throw new Exception("All required smtp settings have not been entered.");
            }
            //BulkEmail logic supports multiple individual emails.
            foreach (string recipEmail in recipentEmailList)
            {
                // VerifyParameters has already checked that the port parses as an integer.
                int intPort = int.Parse(port);

                //smtp
                SmtpClient smtpClient = new SmtpClient(host, intPort);

                //credentials 
                if (!useDefaultCredentials)
                {
                    // When Windows auth is off, a blank username sends with no credentials at all;
                    // otherwise the given username and password are used.
                    smtpClient.UseDefaultCredentials = false;
                    if (string.IsNullOrWhiteSpace(username))
                    {
                        smtpClient.Credentials = null;
                    }
                    else
                    {
                        smtpClient.Credentials = new NetworkCredential(username, password);
                    }
                }
                else
                {
                    // Default credentials are those of the Windows account the process runs under.
                    smtpClient.UseDefaultCredentials = true;
                }

                //ssl
                smtpClient.EnableSsl = useSsl;

                //message
                MailAddress from = new MailAddress(senderEmail, senderName, Encoding.UTF8);
                // MailAddress throws FormatException for a malformed recipient address, and
                // SendEmailItems records that against the document and moves on.
                MailAddress to = new MailAddress(recipEmail);

                MailMessage message = new MailMessage(from, to);
                message.IsBodyHtml = true;
                message.Body = htmlBody;
                message.BodyEncoding = Encoding.UTF8;
                message.Subject = subject;
                message.SubjectEncoding = Encoding.UTF8;

                // The CC is added to every per-recipient message, so the CC address receives one
                // copy per recipient.
                if (sendCcEmail) message.CC.Add(ccEmail);

                //Push images as embbeded items into the email
                string[] parts = message.Body.Split(new[] { "[Image " }, StringSplitOptions.None);

                // Image placeholders have the form "[Image Document Id:N]". Splitting the body on
                // "[Image " leaves each placeholder at the start of a part, and the id runs up to
                // the first ']'. For "Hi [Image Document Id:42] end" the parts are "Hi " and
                // "Document Id:42] end". Document 42 is saved out and attached with content id
                // "42", and the placeholder becomes an img tag pointing at cid:42.
                foreach (string p in parts)
                {
                    if (p.StartsWith("Document Id:"))
                    {
                        string imageDocumentId = p.Substring("Document Id:".Length, p.IndexOf(']') - "Document Id:".Length);
                        int docIdAsInt;
                        //Parse docid, if error continue since it could be another document Id
                        if (!int.TryParse(imageDocumentId, out docIdAsInt)) continue;

                        //This is an image document, get the doc
                        string filePath = Helper.SaveFileOutToOpenFilePath(_session, docIdAsInt, _isUseDisplayFileName, true);

                        //Add it as an attachment
                        Attachment inline = new Attachment(filePath);
                        message.Attachments.Add(inline);
                        inline.ContentId = imageDocumentId;
                        // Marking the attachment inline lets mail clients show it inside the HTML
                        // body through its cid reference, rather than as a separate file.
                        inline.ContentDisposition.Inline = true;
                        inline.ContentDisposition.DispositionType = "inline";

                        //replace image tag with image reference pointing to the attachment
                        message.Body = message.Body.Replace("[Image " + "Document Id:" + imageDocumentId + "]", "<img src=\"cid:" + inline.ContentId + "\">");
                    }
                }

                //tokenize for callback
                EmailMessageToken token = new EmailMessageToken();
                token.DocumentInfo = documentInfo;
                // A RichTextBox converts the plain note into RTF: Rtf is stored as the note and
                // Text as its raw text.
                RichTextBox rtb = new RichTextBox();
                rtb.Text = "Document emailed to '" + recipEmail + "' on '" + DateTime.Now.ToString(_dateTimeFormat) + "' at '" + System.DateTime.Now.ToString("H:mm tt") + "'.";
                string docNote = rtb.Rtf;
                token.EmailSentNote = docNote;
                token.EmailSentNoteRawText = rtb.Text;
                // Only the final recipient of the final item is flagged. The match is by address,
                // so an earlier duplicate of the last address is flagged too; for example, [a, b,
                // a] flags both a's.
                if (lastEmailSent && recipEmail == recipentEmailList.Last()) token.LastEmailSent = true;
                // EmailName only labels the callback's log messages, and it gains the attachment
                // path when a document is attached.
                token.EmailName = senderEmail;

                //attachments
                if (!string.IsNullOrWhiteSpace(attachmentPath))
                {
                    // The document itself is attached after any inline images.
                    message.Attachments.Add(new Attachment(attachmentPath));
                    token.EmailName = senderEmail + " " + attachmentPath;
                }

                //send
                smtpClient.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);

                // SendCompletedCallback is subscribed on both paths. In the async path the
                // disposal handler is added after it, and event handlers run in subscription
                // order, so the callback runs before the message and client are disposed.
                if (isAsync)
                {
                    smtpClient.SendCompleted += (s, e) => { message.Dispose(); smtpClient.Dispose(); };
                    // The token travels as the user state and comes back to the callback as
                    // e.UserState.
                    smtpClient.SendAsync(message, token);
                }
                else
                {
                    try
                    {
                        // If Send throws, the finally block still disposes both objects and the
                        // exception leaves this method, skipping the callback and the remaining
                        // recipients.
                        smtpClient.Send(message);
                        // Passes a completion with no error and no cancellation, so the
                        // synchronous path adds the same note and log as the async one.
                        SendCompletedCallback(smtpClient, new System.ComponentModel.AsyncCompletedEventArgs(null, false, token));
                    }
                    finally
                    {
                        message.Dispose();
                        smtpClient.Dispose();
                    }
                }
                
                // UiController can be null in some sessions, so the log call is guarded.
                if(_session.UiController !=null)//got null exception so just checking
                    _session.UiController.Log("Sending email to: " + recipEmail, ConsoleTypeEnum.Workflow);
            }

            return true;
        }



        /// <summary>
        /// Checks, in order: host, port (present and an integer), sender address, CC address when
        /// CC is on, at least one recipient, and sender name. The first failure throws with its own
        /// message; subject and body are not checked.
        /// </summary>
        private bool VerifyParameters(string host, string port, string sendersEmail, List<string> recipentEmailList, string senderName, string subject, string body, bool useDefaultCredentials, string username, string password, bool sendCcEmail, string ccEmail)
        {
            if (!useDefaultCredentials)
            {
                //credentials are not validated to entered here
            }

            if (string.IsNullOrWhiteSpace(host))
            {
                throw new Exception("No host has been set");
            }

            int intPort;
            if (string.IsNullOrWhiteSpace(port) ||
              !int.TryParse(port, out intPort))
            {
                throw new Exception("No port has been set");
            }

            if (string.IsNullOrWhiteSpace(sendersEmail))
            {
                throw new Exception("The senders email does not exist. Missing in the smtp settings or in the users profile under user management.");
            }

            if (sendCcEmail)
                if (string.IsNullOrWhiteSpace(ccEmail))
                {
                    throw new Exception("The cc email does not exist.");
                }

            // SendEmailItems never gets here with an empty list, since items without recipients
            // are skipped before sending.
            if (recipentEmailList.Count == 0)
            {
                throw new Exception("There is no recipent email.");
            }

            if (string.IsNullOrWhiteSpace(senderName))
            {
                throw new Exception("There is no name setup for the logged in user. Add a first and last name in user management so it can be used in emailing.");
            }
            return true;
        }

        /// <summary>
        /// The overloads without isAsync send asynchronously.
        /// </summary>
        public void SendEmailItems(string templateName, List<EmailItem> emailItems)
        {
            SendEmailItems(true, templateName, emailItems);
        }

        public void SendEmailItems(bool isAsync, string templateName, List<EmailItem> emailItems)
        {
            BulkEmailTemplateService service = new BulkEmailTemplateService();
            var t = service.GetByName(templateName);
            // An unknown template name throws a WorkflowException; otherwise sending continues by
            // the template's id.
            if (t == null) throw new Workflow.Engine.WorkflowException( string.Format("Template: {0} does not exist", templateName));
            SendEmailItems(isAsync, t.Id, emailItems);
        }

        public void SendEmailItems(short templateId, List<EmailItem> emailItems)
        {
            SendEmailItems(true, templateId, emailItems);
        }

        /// <summary>
        /// Sends one email per item using the template's profile. Per-item problems are gathered in
        /// errorSb so one bad document does not stop the rest. Template problems throw
        /// BulkEmailException, which is rethrown as a plain Exception with the same message.
        /// </summary>
        public void SendEmailItems(bool isAsync, short templateId, List<EmailItem> emailItems)
        {
            //email messages 0 to many documents.
            try
            {
                // With nothing to send, this returns before any template is loaded, so a missing
                // template is not reported in this case.
                if (emailItems == null || emailItems.Count == 0) return;
                
                BulkEmailTemplateService service = new BulkEmailTemplateService();
                // Deep loading with BulkEmailProfile fills EmailProfileIdSource, which every later
                // step reads.
                BulkEmailTemplate template = service.DeepLoadById(templateId, true, NetTiers.Data.DeepLoadType.IncludeChildren, typeof(BulkEmailProfile));
                if (template == null) throw new BulkEmailException(string.Format("The email message template {0} does not exist. Please select another one for emailing.", templateId));
                if (template.EmailProfileIdSource == null) throw new BulkEmailException(string.Format("The email message template {0} does not contain a profile. Please create one for this template.", templateId));

                var errorSb = new StringBuilder();
                bool lastEmailSent = false;
                foreach (var ei in emailItems)
                {
                    // == on EmailItem compares references, so the flag turns on at the last item,
                    // or at an earlier occurrence of that same object, and then stays on.
                    if (ei == emailItems.Last()) lastEmailSent = true;
                    //Build  List of email addresses
                    var recipentEmailList = new List<string>();
                    // Recipient sources are tried in order: a document property, an external data
                    // source, then a fixed address. Only the first enabled source is used, and if
                    // none is enabled the list stays empty.
                    if (template.EmailProfileIdSource.UsePropertyForReciptentEmail.GetValueOrDefault(false))
                    {
                        //If Using Property For Reciptent Email....
                        short recipientTypeId = template.EmailProfileIdSource.ReciptentEmailTypeId.GetValueOrDefault(0);
                        BLDocumentManager docInfoManager = new BLDocumentManager(_session);
                        // The document is read again from the database here, while the external
                        // data source branch uses the properties already on ei.Document.
                        Doc docInfo = docInfoManager.Read_Document_Info_ByID(ei.Document.Document_ID, null);
                        // Every value of the chosen property type becomes a recipient, so a
                        // property with several values yields several emails.
                        List<PropValueAndType> propValueAndTypeList =
                            docInfo.PropValueAndTypes.FindAll(val => val.Property_Type_ID == recipientTypeId);
                        
                        if (propValueAndTypeList.Any())
                        {
                            foreach (var propValueAndType in propValueAndTypeList)
                            {
                                recipentEmailList.Add(propValueAndType.Value_Display_Name);
                            }
                        }
                    }
                    else if (template.EmailProfileIdSource.UseExternalDatasourceForReciptentEmail.GetValueOrDefault(false))
                    {
                        //Since email logic can know about external datasources, setup profile parameters for the call to the interface
                        string externalDataSourceEnvConnectionString = string.Empty;
                        string commandText = string.Empty;

                        ExternalDataSourceService edss = new ExternalDataSourceService();

                        ExternalDataSource externalDataSource = null;
                        // A blank or unknown data source name leaves externalDataSource null, and
                        // it is passed to GetExternalData as it is.
                        if (!string.IsNullOrWhiteSpace(template.EmailProfileIdSource.ExternalDatasourceName))
                        {
                            externalDataSource = edss.GetByNameWithTransaction(template.EmailProfileIdSource.ExternalDatasourceName);
                            if (externalDataSource != null)
                            {
                                externalDataSourceEnvConnectionString = externalDataSource.UdlConnectionString;
                                commandText = externalDataSource.SqlCommandText;
                            }
                        }

                        //Call external datasource for info.
                        ExternalDatasourceManager edsManager = new ExternalDatasourceManager();
                        ExternalDatasourceData externalDatasrouceData = edsManager.GetExternalData(externalDataSource, ei.Document.PropValueAndTypes);
                        
                        //column 0 contains results
                        if (externalDatasrouceData != null &&
                            externalDatasrouceData.Rows.Any())
                        {
                            // Only the first column of each row is used. Empty rows and blank
                            // values are skipped and repeats are dropped; for example, rows [a@x],
                            // [a@x], [null], [b@x] give a@x and b@x.
                            foreach (var rv in externalDatasrouceData.Rows)
                            {
                                if (!rv.Any())
                                {
                                    continue;
                                }
                                if (rv[0] == null || string.IsNullOrWhiteSpace(rv[0].ToString()))
                                {
                                    continue;
                                }
                                //Add unique list
                                if(!recipentEmailList.Exists(val => val == rv[0].ToString()))
                                    recipentEmailList.Add(rv[0].ToString());
                            }
                        }
                        
                    }
                    else if (template.EmailProfileIdSource.UseEmailForRecipientEmail.GetValueOrDefault(false))
                    {
                        //If Using Fixed Email Address...
                        string email = template.EmailProfileIdSource.RecipientEmail;
                        // The fixed address may be blank; the cleanup below removes it.
                        recipentEmailList.Add(email);
                    }

                    // Blank addresses from any source are removed before the empty check.
                    recipentEmailList.RemoveAll(val => string.IsNullOrWhiteSpace(val));//Clean up
                    // A document with no recipients is recorded, with its file description when
                    // present, and skipped; the remaining items are still sent.
                    if (recipentEmailList.Count == 0)
                    {
                        string extra = string.Empty;
                        if (!string.IsNullOrWhiteSpace(ei.Document.FileDescription)) extra = " File description: " + ei.Document.FileDescription;
                        errorSb.AppendLine("Document Id: " + ei.Document.Document_ID + " does not have a recipient email set." + extra);
                        continue;
                    }

                    //Gather subject message
                    StringBuilder subject = Helper.ReplaceTextWithProperties(_session, ei.Document, template.Subject, _userLogonName, SessionBase.Default_Display_DateTime_Format, ei.CustomWorkflowText);
                    
                    //Gather body message
                    StringBuilder htmlBody = new StringBuilder();
                    // The body stays empty when the template has no HTML document template or its
                    // id is not found; the email is still sent.
                    var documentTemplateService = new HtmlDocumentTemplateService();

                    if (template.HtmlDocumentTemplateId != null)
                    {
                        HtmlDocumentTemplate documentTemplate = documentTemplateService.GetByIdWithTransaction((short)template.HtmlDocumentTemplateId);
                        if (documentTemplate != null)
                            htmlBody = Helper.ReplaceTextWithProperties(_session, ei.Document, documentTemplate.Html, _userLogonName, SessionBase.Default_Display_DateTime_Format, ei.CustomWorkflowText);
                    }

                    try
                    {
                        // A template whose SendDocumentAsAttachment is unset attaches the
                        // document. SendEmail either returns true or throws, so the loop ends
                        // early only through an exception not caught here.
                        if (!SendEmail(isAsync, recipentEmailList, subject.ToString(), htmlBody.ToString(), template.SendDocumentAsAttachment ?? true, lastEmailSent, ei.Document, template.EmailProfileIdSource))
                            break;
                    }
                    catch (FormatException fe)
                    {
                        // Only FormatException is caught per item, such as one for a malformed
                        // address; any other exception ends the whole run, and the collected
                        // errors are not reported.
                        errorSb.AppendLine("Document Id: " + ei.Document.Document_ID + " could not be emailed. " + fe.Message);
                    }
                }
                
               
                // Sends that succeeded are not rolled back; this only reports the documents that
                // had no recipient or could not be emailed.
                if (errorSb.Length > 0) throw new Exception(errorSb.ToString());
            }
            catch (BulkEmailException bee)
            {
                throw new Exception(bee.Message);
            }
        }
    }

    /// <summary>
    /// One document to email, with optional text for the template replacement step.
    /// </summary>
    public class EmailItem
    {
        public Doc Document {get;set;}
        public PropValueAndType PropertyChanged { get; set; }
        public string CustomWorkflowText { get; set; }//used if customProviderLogic in workflow has to message the email body dynamically
    }
}
