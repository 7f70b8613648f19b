/*
 * Wraps a MsgReader message read from a stream. Recipients, file attachments and attached messages
 * are copied into lists when the wrapper is built, while sender, subject and RTF body are read
 * from the wrapped message on each access. Attached messages are wrapped recursively through the
 * private constructor, and Save and Dispose pass straight to the wrapped message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeltaRex.Domain.Docs.Entities;
using Storage = MsgReader.Outlook.Storage;

namespace MeltaRex.Domain.Managers.Office.OutlookStorage
{
    /// <summary>
    /// An Outlook .msg message: its sender, subject, recipients, RTF body, attached files and attached
    /// messages. Reading the file is handed on to MsgReader.
    /// </summary>
    public class Message : IDisposable
    {
        private readonly Storage.Message _message;

        public Message(Stream stream) : this(new Storage.Message(stream, FileAccess.Read, false))
        {
        }

        private Message(Storage.Message message)
        {
            _message = message;
            Recipients = message.Recipients.Select(r => new Recipient(r)).ToList();
            // Attachments gets only file attachments and Messages only attached messages, split by
            // the attachment object's runtime type; an attachment of any other type lands in
            // neither list.
            Attachments = message.Attachments.OfType<Storage.Attachment>().Select(a => new Attachment(a)).ToList();
            Messages = message.Attachments.OfType<Storage.Message>().Select(m => new Message(m)).ToList();
        }

        /// <summary>
        /// Null when the message has no sender.
        /// </summary>
        public string From => _message.Sender?.DisplayName;

        public string Subject => _message.Subject;

        public string BodyRTF => _message.BodyRtf;

        public List<Recipient> Recipients { get; }

        public List<Attachment> Attachments { get; }

        public List<Message> Messages { get; }

        /// <summary>
        /// The document that an attached message is filed as, set by whoever files it.
        /// </summary>
        public Doc DocumentInfo { get; set; }

        public void Save(string path)
        {
            _message.Save(path);
        }

        public void Dispose()
        {
            _message.Dispose();
        }
    }

    public enum RecipientType
    {
        To,
        CC,
        BCC,
        Unknown
    }

    public class Recipient
    {
        internal Recipient(Storage.Recipient recipient)
        {
            DisplayName = recipient.DisplayName;
            Email = recipient.Email;
            // MsgReader's To, Cc and Bcc map one to one; any other recipient type becomes Unknown.
            switch (recipient.Type)
            {
                case MsgReader.Outlook.RecipientType.To:
                    Type = RecipientType.To;
                    break;
                case MsgReader.Outlook.RecipientType.Cc:
                    Type = RecipientType.CC;
                    break;
                case MsgReader.Outlook.RecipientType.Bcc:
                    Type = RecipientType.BCC;
                    break;
                default:
                    Type = RecipientType.Unknown;
                    break;
            }
        }

        public string DisplayName { get; }

        public string Email { get; }

        public RecipientType Type { get; }
    }

    public class Attachment
    {
        internal Attachment(Storage.Attachment attachment)
        {
            Filename = attachment.FileName;
            // The array MsgReader returned is kept by reference, so this property and the reader
            // share the same bytes.
            Data = attachment.Data;
            ContentId = attachment.ContentId;
        }

        public string Filename { get; }

        public byte[] Data { get; }

        public string ContentId { get; }
    }
}
