// Stand-in for Outlook, the add-in's host program: a session held in memory, for the host stand-in
// that loads the add-in. It has one store with an Inbox and Deleted Items, folders and mail items
// with entry ids, an explorer whose selection the host sets, categories, and mail items that save as
// .msg files (written with MsgKit) and move between folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class MemoryApplication : Application
    {
        private readonly MemoryNameSpace _session;

        /// <summary>
        /// A profile with one store of that name.
        /// </summary>
        public MemoryApplication(string storeName)
        {
            _session = new MemoryNameSpace(storeName);
            Explorer = new MemoryExplorer();
        }

        public NameSpace Session
        {
            get { return _session; }
        }

        public MemoryNameSpace MemorySession
        {
            get { return _session; }
        }

        /// <summary>
        /// The explorer window; the host sets what is selected in it.
        /// </summary>
        public MemoryExplorer Explorer { get; set; }

        /// <summary>
        /// The type argument is ignored and the session is always returned, while Outlook supports
        /// only the "MAPI" namespace type.
        /// </summary>
        public NameSpace GetNamespace(string type)
        {
            return _session;
        }

        public Explorer ActiveExplorer()
        {
            return Explorer;
        }

        /// <summary>
        /// Does nothing here, while Outlook's Quit closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class MemoryNameSpace : NameSpace
    {
        private readonly Dictionary<string, object> _byEntryId = new Dictionary<string, object>();
        private readonly MemoryStore _store;

        public MemoryNameSpace(string storeName)
        {
            _store = new MemoryStore(this, storeName);
            Inbox = (MemoryFolder)_store.Root.Folders.Add("Inbox");
            DeletedItems = (MemoryFolder)_store.Root.Folders.Add("Deleted Items");
            Categories = new MemoryCategories();
        }

        public MemoryFolder Inbox { get; private set; }

        public MemoryFolder DeletedItems { get; private set; }

        public Categories Categories { get; private set; }

        public Folders Folders
        {
            get { return new MemoryFolders(this, new List<MAPIFolder> { _store.Root }); }
        }

        public Stores Stores
        {
            get { return new MemoryStores(_store); }
        }

        public Store DefaultStore
        {
            get { return _store; }
        }

        /// <summary>
        /// Gives an object held in the session a new entry id, by which it is found again.
        /// </summary>
        internal string Register(object item)
        {
            string entryId = Guid.NewGuid().ToString("N").ToUpperInvariant();
            _byEntryId[entryId] = item;
            return entryId;
        }

        public MAPIFolder GetFolderFromID(string entryIDFolder, object entryIDStore = null)
        {
            return Find(entryIDFolder) as MAPIFolder ?? throw NotFound(entryIDFolder);
        }

        public object GetItemFromID(string entryIDItem, object entryIDStore = null)
        {
            object item = Find(entryIDItem);
            if (item == null || item is MAPIFolder) throw NotFound(entryIDItem);
            return item;
        }

        private object Find(string entryId)
        {
            object found;
            return entryId != null && _byEntryId.TryGetValue(entryId, out found) ? found : null;
        }

        /// <summary>
        /// MAPI_E_NOT_FOUND, as Outlook answers for an unknown entry id.
        /// </summary>
        private static COMException NotFound(string entryId)
        {
            return new COMException("The entry id " + entryId + " was not found.", unchecked((int)0x8004010F));
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            // Every folder type other than the Inbox gives Deleted Items here, while Outlook gives
            // that type's own default folder.
            return folderType == OlDefaultFolders.olFolderInbox ? Inbox : DeletedItems;
        }

        /// <summary>
        /// Reads a .msg file (with MsgReader) into a mail item that belongs to no folder.
        /// </summary>
        public MailItem OpenSharedItem(string path)
        {
            using (var message = new MsgReader.Outlook.Storage.Message(path))
            {
                var mail = new MemoryMailItem
                {
                    Subject = message.Subject,
                    SenderName = message.Sender?.DisplayName,
                    SenderEmailAddress = message.Sender?.Email,
                    To = message.GetEmailRecipients(MsgReader.Outlook.RecipientType.To, false, false),
                    CC = message.GetEmailRecipients(MsgReader.Outlook.RecipientType.Cc, false, false),
                    Body = message.BodyText,
                    SentOn = message.SentOn?.LocalDateTime ?? MemoryMailItem.NoDate,
                    ReceivedTime = message.ReceivedOn?.LocalDateTime ?? MemoryMailItem.NoDate
                };
                foreach (var attachment in message.Attachments.OfType<MsgReader.Outlook.Storage.Attachment>())
                    mail.AddAttachment(attachment.FileName, attachment.Data);
                return mail;
            }
        }
    }

    public class MemoryStores : Stores
    {
        private readonly MemoryStore _store;

        public MemoryStores(MemoryStore store)
        {
            _store = store;
        }

        public int Count
        {
            get { return 1; }
        }

        public Store this[object index]
        {
            get
            {
                if (Equals(index, 1) || Equals(index, _store.DisplayName)) return _store;
                throw new IndexOutOfRangeException();
            }
        }
    }

    public class MemoryStore : Store
    {
        public MemoryStore(MemoryNameSpace session, string displayName)
        {
            DisplayName = displayName;
            Root = new MemoryFolder(session, displayName, session);
        }

        public string DisplayName { get; private set; }

        /// <summary>
        /// Held in memory, not in a data file.
        /// </summary>
        public bool IsDataFileStore
        {
            get { return false; }
        }

        public MemoryFolder Root { get; private set; }

        public MAPIFolder GetRootFolder()
        {
            return Root;
        }
    }

    public class MemoryFolder : MAPIFolder
    {
        private readonly MemoryNameSpace _session;
        private readonly List<MAPIFolder> _folders = new List<MAPIFolder>();
        private readonly List<object> _items = new List<object>();

        public MemoryFolder(MemoryNameSpace session, string name, object parent)
        {
            _session = session;
            Name = name;
            Parent = parent;
            EntryID = session.Register(this);
        }

        public string Name { get; private set; }

        public string EntryID { get; private set; }

        public object Parent { get; private set; }

        public Items Items
        {
            get { return new MemoryItems(_items); }
        }

        public Folders Folders
        {
            get { return new MemoryFolders(_session, _folders, this); }
        }

        /// <summary>
        /// Puts a mail item in the folder; an item new to the session gets its entry id.
        /// </summary>
        public MemoryMailItem Add(MemoryMailItem mail)
        {
            if (mail.Parent is MemoryFolder from) from._items.Remove(mail);
            if (mail.EntryID == null) mail.EntryID = _session.Register(mail);
            mail.Parent = this;
            _items.Add(mail);
            return mail;
        }
    }

    public class MemoryFolders : Folders
    {
        private readonly MemoryNameSpace _session;
        private readonly List<MAPIFolder> _folders;
        private readonly MemoryFolder _parent;
        private int _next;

        public MemoryFolders(MemoryNameSpace session, List<MAPIFolder> folders, MemoryFolder parent = null)
        {
            _session = session;
            _folders = folders;
            _parent = parent;
        }

        public int Count
        {
            get { return _folders.Count; }
        }

        /// <summary>
        /// By position from 1, or by name.
        /// </summary>
        public MAPIFolder this[object index]
        {
            get { return index is string name ? _folders.First(folder => folder.Name == name) : _folders[(int)index - 1]; }
        }

        public MAPIFolder GetFirst()
        {
            _next = 0;
            return GetNext();
        }

        public MAPIFolder GetNext()
        {
            return _next < _folders.Count ? _folders[_next++] : null;
        }

        public MAPIFolder Add(string name, object type = null)
        {
            if (_folders.Any(folder => folder.Name == name))
                throw new COMException("A folder named " + name + " already exists.", unchecked((int)0x80020009));
            var added = new MemoryFolder(_session, name, _parent);
            _folders.Add(added);
            return added;
        }
    }

    public class MemoryItems : Items
    {
        private readonly List<object> _items;
        private int _next;

        public MemoryItems(IEnumerable<object> items)
        {
            // Walked over a copy, so that items moved out while walking don't shift the rest.
            _items = items.ToList();
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public object GetFirst()
        {
            _next = 0;
            return GetNext();
        }

        public object GetNext()
        {
            return _next < _items.Count ? _items[_next++] : null;
        }
    }

    public class MemoryExplorer : Explorer
    {
        private readonly List<object> _selected = new List<object>();

        public Selection Selection
        {
            get { return new MemorySelection(_selected); }
        }

        /// <summary>
        /// The host's part: the user selects these items.
        /// </summary>
        public void Select(params object[] items)
        {
            _selected.Clear();
            _selected.AddRange(items);
        }
    }

    public class MemorySelection : Selection
    {
        private readonly List<object> _items;

        public MemorySelection(IEnumerable<object> items)
        {
            _items = items.ToList();
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public object Item(object index)
        {
            return _items[Convert.ToInt32(index) - 1];
        }
    }

    /// <summary>
    /// A window that shows one item, such as a mail being written.
    /// </summary>
    public class MemoryInspector : Inspector
    {
        public MemoryInspector(object currentItem)
        {
            CurrentItem = currentItem;
        }

        public object CurrentItem { get; private set; }
    }

    public class MemoryCategories : Categories
    {
        private readonly List<Category> _categories = new List<Category>();

        public Category this[object index]
        {
            // The (string) cast throws for a number here, while Outlook's Categories accepts a
            // position counted from 1 as well as a name.
            get { return _categories.FirstOrDefault(category => category.Name == (string)index); }
        }

        public Category Add(string name, object color = null, object shortcutKey = null)
        {
            // A color passed as a plain int rather than an OlCategoryColor is ignored here, so the
            // category gets no color, while Outlook takes the color's numeric value.
            var category = new MemoryCategory(name, color is OlCategoryColor value ? value : OlCategoryColor.olCategoryColorNone);
            _categories.Add(category);
            return category;
        }

        private class MemoryCategory : Category
        {
            public MemoryCategory(string name, OlCategoryColor color)
            {
                Name = name;
                Color = color;
            }

            public string Name { get; private set; }

            public OlCategoryColor Color { get; private set; }
        }
    }

    public class MemoryMailItem : MailItem
    {
        /// <summary>
        /// What Outlook gives for a date that isn't set: 1 January 4501.
        /// </summary>
        public static readonly DateTime NoDate = new DateTime(4501, 1, 1);

        private readonly List<Attachment> _attachments = new List<Attachment>();

        public MemoryMailItem()
        {
            SentOn = NoDate;
            ReceivedTime = NoDate;
            CreationTime = DateTime.Now;
            Importance = OlImportance.olImportanceNormal;
        }

        public string EntryID { get; internal set; }

        public string Subject { get; set; }

        public string SenderName { get; set; }

        public string SenderEmailAddress { get; set; }

        public string To { get; set; }

        public string CC { get; set; }

        public string Body { get; set; }

        public DateTime SentOn { get; set; }

        public DateTime ReceivedTime { get; set; }

        public DateTime CreationTime { get; set; }

        public OlImportance Importance { get; set; }

        public OlSensitivity Sensitivity { get; set; }

        public string Categories { get; set; }

        public Attachments Attachments
        {
            get { return new MemoryAttachments(_attachments); }
        }

        public object Parent { get; internal set; }

        public void AddAttachment(string fileName, byte[] data)
        {
            _attachments.Add(new MemoryAttachment(this, fileName, data));
        }

        /// <summary>
        /// The item is held in memory, so its changes are already kept.
        /// </summary>
        public void Save()
        {
        }

        public void SaveAs(string path, OlSaveAsType type)
        {
            // Outlook also saves as text, RTF, HTML and other formats and writes olMSG in ANSI
            // form, while here only the two .msg types are accepted and both are written alike.
            if (type != OlSaveAsType.olMSG && type != OlSaveAsType.olMSGUnicode)
                throw new COMException("Only .msg files are written here.", unchecked((int)0x80004001));

            // Categories, Sensitivity and CreationTime are not written to the file here, while a
            // .msg saved by Outlook keeps them.
            var sender = new MsgKit.Sender(SenderEmailAddress ?? string.Empty, SenderName ?? string.Empty);
            using (var email = new MsgKit.Email(sender, Subject ?? string.Empty))
            {
                // Each ';'-separated part of To and CC becomes both the address and the display
                // name, while Outlook's To and CC hold display names and Outlook saves the real
                // recipients.
                foreach (string address in Addresses(To)) email.Recipients.AddTo(address, address);
                foreach (string address in Addresses(CC)) email.Recipients.AddCc(address, address);
                email.BodyText = Body ?? string.Empty;
                email.Importance = (MsgKit.Enums.MessageImportance)(int)Importance;
                if (SentOn != NoDate) email.SentOn = SentOn;
                if (ReceivedTime != NoDate) email.ReceivedOn = ReceivedTime;
                foreach (MemoryAttachment attachment in _attachments)
                    email.Attachments.Add(new MemoryStream(attachment.Data), attachment.FileName);
                email.Save(path);
            }
        }

        private static IEnumerable<string> Addresses(string recipients)
        {
            return (recipients ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(address => address.Trim());
        }

        public object Move(MAPIFolder destFldr)
        {
            return ((MemoryFolder)destFldr).Add(this);
        }

        /// <summary>
        /// Does nothing for any saveMode, while Outlook's Close closes the item's inspector and
        /// saves or discards as saveMode says.
        /// </summary>
        public void Close(OlInspectorClose saveMode)
        {
        }
    }

    public class MemoryAttachments : Attachments
    {
        private readonly List<Attachment> _attachments;

        public MemoryAttachments(List<Attachment> attachments)
        {
            _attachments = attachments;
        }

        public int Count
        {
            get { return _attachments.Count; }
        }

        public Attachment Item(object index)
        {
            return _attachments[Convert.ToInt32(index) - 1];
        }
    }

    public class MemoryAttachment : Attachment
    {
        public MemoryAttachment(MemoryMailItem parent, string fileName, byte[] data)
        {
            Parent = parent;
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; private set; }

        public byte[] Data { get; private set; }

        public object Parent { get; private set; }

        public void SaveAsFile(string path)
        {
            File.WriteAllBytes(path, Data);
        }
    }
}
