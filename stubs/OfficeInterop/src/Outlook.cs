// Stand-in for Microsoft.Office.Interop.Outlook: the members that the project calls. Outlook isn't
// installed here, so new Application() fails as it does on a machine without Office; the add-in's
// host stand-in holds an Outlook session in memory instead (OutlookInMemory.cs).
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public interface _Application
    {
        NameSpace Session { get; }

        NameSpace GetNamespace(string type);

        /// <summary>The explorer window that has the focus, or null when none is open.</summary>
        Explorer ActiveExplorer();

        void Quit();
    }

    /// <summary>
    /// CoClass makes new Application() run ApplicationClass's managed constructor, which always
    /// throws, while the real coclass starts Outlook through COM.
    /// </summary>
    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    /// <summary>
    /// What new Application() starts: Outlook itself, which isn't installed here.
    /// </summary>
    public class ApplicationClass : MemoryApplication
    {
        public ApplicationClass() : base(string.Empty)
        {
            throw OfficeNotInstalled.Error("Outlook.Application");
        }
    }

    public interface _NameSpace
    {
        MAPIFolder GetFolderFromID(string entryIDFolder, object entryIDStore = null);

        object GetItemFromID(string entryIDItem, object entryIDStore = null);

        MAPIFolder GetDefaultFolder(OlDefaultFolders folderType);

        /// <summary>The top folder of each store.</summary>
        Folders Folders { get; }

        Stores Stores { get; }

        Store DefaultStore { get; }

        Categories Categories { get; }

        /// <summary>Opens a .msg file as a mail item.</summary>
        MailItem OpenSharedItem(string path);
    }

    public interface NameSpace : _NameSpace
    {
    }

    public interface Explorer
    {
        Selection Selection { get; }
    }

    public interface Inspector
    {
        object CurrentItem { get; }
    }

    /// <summary>The items selected in an explorer, counted from 1.</summary>
    public interface Selection
    {
        int Count { get; }

        object Item(object index);
    }

    public interface Stores
    {
        int Count { get; }

        Store this[object index] { get; }
    }

    public interface Store
    {
        string DisplayName { get; }

        bool IsDataFileStore { get; }

        MAPIFolder GetRootFolder();
    }

    public interface MAPIFolder
    {
        string Name { get; }

        string EntryID { get; }

        Items Items { get; }

        Folders Folders { get; }

        /// <summary>The folder above, or the NameSpace for a store's top folder.</summary>
        object Parent { get; }
    }

    public interface Folders
    {
        int Count { get; }

        MAPIFolder this[object index] { get; }

        MAPIFolder GetFirst();

        MAPIFolder GetNext();

        MAPIFolder Add(string name, object type = null);
    }

    public interface Items
    {
        int Count { get; }

        object GetFirst();

        object GetNext();
    }

    public interface Categories
    {
        /// <summary>The category of that name, or null when there is none.</summary>
        Category this[object index] { get; }

        Category Add(string name, object color = null, object shortcutKey = null);
    }

    public interface Category
    {
        string Name { get; }

        OlCategoryColor Color { get; }
    }

    public interface MailItem
    {
        string EntryID { get; }

        string Subject { get; set; }

        string SenderName { get; }

        string SenderEmailAddress { get; }

        string To { get; set; }

        string CC { get; set; }

        string Body { get; set; }

        DateTime SentOn { get; }

        DateTime ReceivedTime { get; }

        DateTime CreationTime { get; }

        OlImportance Importance { get; set; }

        OlSensitivity Sensitivity { get; set; }

        /// <summary>Comma-separated category names.</summary>
        string Categories { get; set; }

        Attachments Attachments { get; }

        /// <summary>The folder that holds the item.</summary>
        object Parent { get; }

        void Save();

        void SaveAs(string path, OlSaveAsType type);

        object Move(MAPIFolder destFldr);

        void Close(OlInspectorClose saveMode);
    }

    /// <summary>A mail's attachments, counted from 1.</summary>
    public interface Attachments
    {
        int Count { get; }

        Attachment Item(object index);
    }

    public interface Attachment
    {
        string FileName { get; }

        /// <summary>The mail item that holds the attachment.</summary>
        object Parent { get; }

        void SaveAsFile(string path);
    }

    public interface AppointmentItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        string Organizer { get; }
        string RequiredAttendees { get; }
        string OptionalAttendees { get; }
        string Location { get; }
        DateTime Start { get; }
        DateTime End { get; }
        DateTime CreationTime { get; }
        DateTime LastModificationTime { get; }
        OlImportance Importance { get; }
        OlSensitivity Sensitivity { get; }
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface MeetingItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        string SenderName { get; }
        DateTime SentOn { get; }
        DateTime ReceivedTime { get; }
        OlImportance Importance { get; }
        OlSensitivity Sensitivity { get; }
        string Categories { get; set; }
        AppointmentItem GetAssociatedAppointment(bool addToCalendar);
        void Save();
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface ReportItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        DateTime CreationTime { get; }
        string Categories { get; set; }
        void Save();
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface DocumentItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        DateTime CreationTime { get; }
        OlImportance Importance { get; }
        OlSensitivity Sensitivity { get; }
        string Categories { get; set; }
        void Save();
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface ContactItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface JournalItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface TaskItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface DistListItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface NoteItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public interface PostItem
    {
        string EntryID { get; }
        string Subject { get; }
        object Parent { get; }
        void SaveAs(string path, OlSaveAsType type);
        object Move(MAPIFolder destFldr);
    }

    public enum OlSaveAsType
    {
        olTXT = 0,
        olRTF = 1,
        olTemplate = 2,
        olMSG = 3,
        olDoc = 4,
        olHTML = 5,
        olMSGUnicode = 9
    }

    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1,
        olPromptForSave = 2
    }

    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderInbox = 6
    }

    public enum OlCategoryColor
    {
        olCategoryColorNone = 0,
        olCategoryColorRed = 1,
        olCategoryColorDarkMaroon = 25
    }

    /// <summary>The values that OutlookUtility.GetImportanceStr reads: 0 Low, 1 Normal, 2 High.</summary>
    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }

    /// <summary>The values that OutlookUtility.GetSensitivityStr reads.</summary>
    public enum OlSensitivity
    {
        olNormal = 0,
        olPersonal = 1,
        olPrivate = 2,
        olConfidential = 3
    }
}
