/*
 * Describes one incoming document as plain data: its path, database Guid and file handle, the XML
 * key/value pairs attached to it, and enums for which program sent it, how it is taken in and
 * where it stands in processing.
 */
using System;
using System.Collections.Generic;

namespace MeltaRex.Domain.ComFileIn
{
    public class ComDocumentIn
    {
        public Guid DBGuid { get; set; }

        public bool IsEFormMaster = false;

        public bool IsPaperDocument = false;

        public string Path { get; set; }

        public Enum_Document_Sender EnumDocumentSender { get; set; }

        public Sending_Type_Enum SendingTypeEnum { get; set; }

        public Status_Enum StatusEnum { get; set; }

        /// <summary>
        /// A list of pairs keeps order and allows duplicate keys, unlike a dictionary; it starts
        /// null until set.
        /// </summary>
        public List<KeyValuePair<string, string>> XmlData { get; set; }

        public long FileHandle { get; set; }

        public enum Sending_Type_Enum
        {
            TakeUp,
            Direct
        }

        //outlook/word/excel *only* puts in directly after opening thus must use a direct-in call

        public enum Status_Enum
        {
            SeenOnDisk,
            InAddQueue,
            Inserted,
            /// <summary>
            /// Inserted is 2 and Inserting is pinned to 4, so 3 is unused; the members after it run
            /// from Removed at 5 to Undeletable at 9.
            /// </summary>
            Inserting = 4,
            Removed,
            Ignore,
            Completed,
            Excluded,
            Undeletable
        }

        /// <summary>
        /// FormStorm is 5 and External is 7, so 6 is unused; SmartSoft follows as 8.
        /// </summary>
        public enum Enum_Document_Sender
        {
            Outlook,
            SendTo,
            Excel,
            Word,
            WinExplorer,
            FormStorm,
            External = 7,
            SmartSoft, //SmartSoft.DocInsert.dll 
            FileOpen,
            PaperDocument,
            TaskItemWorkflow,
            EmailDownload
        }
    }
}
