/*
 * Wraps Outlook interop calls that find folders and items by name or entry ID, build
 * comma-separated entry ID lists, and export items to disk. Every lookup starts from the
 * application object held on OutlookAddinModule._app. Folder names resolve either among the
 * session's top-level folders or, through the store list, anywhere in a store's tree. The
 * resulting folder ID is fed to GetIdsFromFolderId to list the items inside it. Export goes
 * through SaveItemToDisk, which first writes an XML metadata file built from per-type key/value
 * pairs and then saves the item itself. Many branches pick Unicode or plain MSG output by asking
 * AddinModuleUtility whether Office is 2013 or later.
 */
namespace TelriLia.OutlookAddin
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using AddinExpress.OL;
    using MeltaRex.Desktop.Ui;
    using MeltaRex.Desktop.Ui.Context;
    using MeltaRex.Desktop.Ui.Controls;
    using MeltaRex.Desktop.Ui.Managers;
    using MeltaRex.Domain;
    using MeltaRex.Domain.ConsoleDisplay;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Office;
    using Outlook = Microsoft.Office.Interop.Outlook;
    using ZendaRex.Helper;
    using MeltaRex.Domain.Mail;

    /// <summary>
    /// Holds no state of its own; every member reaches Outlook through OutlookAddinModule._app, so
    /// calls only work once that application object is set.
    /// </summary>
    internal static class OutlookUtility
    {

        /// <summary>
        /// Returns null when no top-level folder has the given name, and an empty string when the
        /// folder cannot be opened or holds no items. Otherwise it returns the entry IDs of the
        /// folder's mail items joined by commas, skipping other item types. For a folder with two
        /// messages and one meeting the result is "id1,id2".
        /// </summary>
        public static string GetIdsFromOutlookFolderName(string folderName)
        {
            Outlook.MAPIFolder mapiFolder = null;
            Outlook.Items objOutlookItems = null;

            try
            {
                string idList = string.Empty;

                // Only the session's top-level folders are searched, so the name of a nested
                // folder yields null here.
                string entryId = GetFolderIdByName(folderName);
                if (string.IsNullOrWhiteSpace(entryId))
                {
                    return null;
                }
                
                // The entry ID is resolved within the MAPI namespace. A null folder gives an empty
                // string, which callers can tell apart from the null returned when the name was
                // not found.
                Outlook.NameSpace nameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
                mapiFolder = nameSpace.GetFolderFromID(entryId);

                if (mapiFolder == null)
                {
                    return string.Empty;
                }

                objOutlookItems = mapiFolder.Items;

                // Count is checked first so an empty folder returns before any enumeration starts.
                if (objOutlookItems.Count == 0)
                    return string.Empty;
                // GetFirst and GetNext advance a cursor inside this one Items reference, so the
                // same objOutlookItems must be used for the whole walk; GetNext returns null past
                // the last item, which ends the loop.
                object olObj = objOutlookItems.GetFirst();
                while (olObj != null)
                {
                    if (olObj is Outlook.MailItem)
                    {
                        string entryid = ((Outlook.MailItem)olObj).EntryID;
                        // Every ID gets a trailing comma and only the last one is trimmed after
                        // the loop, so "A,B," becomes "A,B".
                        idList += entryid + ",";
                    }
                    
                    olObj = objOutlookItems.GetNext();
                }
                return idList.TrimEnd(new char[] { ',' });
            }
            finally
            {
            } 
        }

        /// <summary>
        /// Scans Session.Folders, the top-level folder of each store in the profile, comparing
        /// names with case-sensitive string equality. It returns the entry ID of the first match,
        /// or null when nothing matches or the collection is empty.
        /// </summary>
        public static string  GetFolderIdByName(string name)
        {
            Outlook.Folders objFolders = null;
            Outlook.MAPIFolder folder = null;
            string strEntryId = string.Empty;
            try
            {

                objFolders = OutlookAddinModule._app.Session.Folders;
              
                // The walk uses GetFirst and GetNext on the one collection reference held in
                // objFolders, so the cursor advances across calls.
                folder = objFolders.GetFirst();
                string entryId = null;
              
               
                while (folder != null)
                {
                    // entryId stays null until a name matches, so the early return fires on the
                    // first matching folder and later folders are never read.
                    if (folder.Name == name)
                        entryId = folder.EntryID;
                    if (!string.IsNullOrEmpty(entryId))
                        return entryId;
                    // Move to next folder.
                    folder = objFolders.GetNext();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
            return null;
        }


        /// <summary>
        /// Tests the object against each Outlook item interface in a fixed order and returns
        /// EntryID from the first one it implements. Anything else, including null and an
        /// Attachment, yields an empty string rather than throwing. Each call writes one line to
        /// the text log.
        /// </summary>
        public static string GetOutlookEntryId(object obj)
        {
            ZendaRex.Helper.Logger.TxtFileLogger.Log("finding GetOutlookEntryId");
            //checking only for outlook items
            if (obj is Outlook.MailItem)
            {
                return ((Outlook.MailItem)obj).EntryID;
            }
            else if (obj is Outlook.AppointmentItem)
            {
                return ((Outlook.AppointmentItem)obj).EntryID;
            }
            else if (obj is Outlook.MeetingItem)
            {
                return ((Outlook.MeetingItem)obj).EntryID;
            }
            else if (obj is Outlook.ContactItem)
            {
                return ((Outlook.ContactItem)obj).EntryID;
            }
            else if (obj is Outlook.JournalItem)
            {
                return ((Outlook.JournalItem)obj).EntryID;
            }
            else if (obj is Outlook.TaskItem)
            {
                return ((Outlook.TaskItem)obj).EntryID;
            }
            else if (obj is Outlook.DistListItem)
            {
                return ((Outlook.DistListItem)obj).EntryID;
            }
            else if (obj is Outlook.NoteItem)
            {
                return ((Outlook.NoteItem)obj).EntryID;
            }
            else if (obj is Outlook.PostItem)
            {
                return ((Outlook.PostItem)obj).EntryID;
            }
            else if (obj is Outlook.ReportItem)
            {
                return ((Outlook.ReportItem)obj).EntryID;
            }
            else if (obj is Outlook.DocumentItem)
            {
                return ((Outlook.DocumentItem)obj).EntryID;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same dispatch as GetOutlookEntryId, spelled with the fully qualified interop
        /// namespace that the Outlook alias also names. The folder enumerations further down call
        /// this variant for each item.
        /// </summary>
        public static string GetOutlookEntryId_2010Plus(object obj)
        {
            ZendaRex.Helper.Logger.TxtFileLogger.Log("finding GetOutlookEntryId_2010Plus");
            //checking only for outlook items
            if (obj is Microsoft.Office.Interop.Outlook.MailItem)
            {
                return ((Microsoft.Office.Interop.Outlook.MailItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.AppointmentItem)
            {
                return ((Microsoft.Office.Interop.Outlook.AppointmentItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.MeetingItem)
            {
                return ((Microsoft.Office.Interop.Outlook.MeetingItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.ContactItem)
            {
                return ((Microsoft.Office.Interop.Outlook.ContactItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.JournalItem)
            {
                return ((Microsoft.Office.Interop.Outlook.JournalItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.TaskItem)
            {
                return ((Microsoft.Office.Interop.Outlook.TaskItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.DistListItem)
            {
                return ((Microsoft.Office.Interop.Outlook.DistListItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.NoteItem)
            {
                return ((Microsoft.Office.Interop.Outlook.NoteItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.PostItem)
            {
                return ((Microsoft.Office.Interop.Outlook.PostItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.ReportItem)
            {
                return ((Microsoft.Office.Interop.Outlook.ReportItem)obj).EntryID;
            }
            else if (obj is Microsoft.Office.Interop.Outlook.DocumentItem)
            {
                return ((Microsoft.Office.Interop.Outlook.DocumentItem)obj).EntryID;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns null when there is no explorer or nothing is selected. Otherwise the selection
        /// is converted by OutlookMeltaRexUtility, and only entries whose wrapped OutlookItem is a
        /// MailItem add their IDs. A selection holding only appointments therefore gives an empty
        /// string, not null.
        /// </summary>
        public static string GetEntryIdListFromSelection()
        {
            Outlook.Selection outlookSelection = GetOutlookItemSelection();
            if (outlookSelection == null) return null;
            List<OfficeDocInfo> meltaRexItems = OutlookMeltaRexUtility.ConvertSelectionToMeltaRexOfficeItems(outlookSelection);
            string entryIdList = string.Empty;
            foreach (OfficeDocInfo oitem in meltaRexItems)
            {
                // Non-mail entries are skipped, so the comma list only ever holds mail entry IDs.
                if (!(oitem.OutlookItem is Outlook.MailItem)) continue;
                entryIdList += ((Outlook.MailItem)oitem.OutlookItem).EntryID + ",";
            }
            entryIdList =  entryIdList.TrimEnd(new char[]{','});
            return entryIdList;
        }

        /// <summary>
        /// The first ActiveExplorer call only guards against there being no explorer window. An
        /// empty selection is folded into null so callers have a single case to check.
        /// </summary>
        internal static Outlook.Selection GetOutlookItemSelection()
        {
            if (OutlookAddinModule._app.ActiveExplorer() == null) return null;
            Outlook.Selection selection = OutlookAddinModule._app.ActiveExplorer().Selection;

            if (selection == null || selection.Count == 0) return null;
            return selection;
        }








        /// <summary>
        /// True when the string holds a forward slash, for example "Archive/Inbox". A null argument
        /// throws, since Contains is called on it.
        /// </summary>
        internal static bool IsContainingStoreFolder(string folder)
        {
            return folder.Contains("/");
        }

        /// <summary>
        /// Lists the stores and folders supporting Outlook 2010+
        /// </summary>
        private static void ListStoresAndFolders_2010Plus()
        {
            // Walks every store in the profile and appends its display name with ".pst" when
            // IsDataFileStore is true or ".ost" otherwise. It then calls ListFolders_2010Plus on
            // that store.
            Microsoft.Office.Interop.Outlook.NameSpace objNameSpace = null;
            Microsoft.Office.Interop.Outlook.Stores objStores = null;
            Microsoft.Office.Interop.Outlook.Store objStore = null;
            string results = string.Empty;
            
            try
            {
                
                objNameSpace = OutlookAddinModule._app.GetNamespace("MAPI");

                // Get the collection of stores in the default profile.
                objStores = objNameSpace.Stores;

                // The Stores collection is one-based, hence i runs from 1 to Count inclusive.
                for (int i=1; i <= objStores.Count ; i++)
                {

                    objStore = objStores[i];

                    results += string.Format("{0} - {1}{2}", objStore.DisplayName, objStore.IsDataFileStore ? ".pst" : ".ost" ,System.Environment.NewLine);
                    ListFolders_2010Plus(objStore);

                    // Each store is released as soon as its folders are listed, so its COM
                    // reference is not held for the rest of the loop. The collection and the
                    // namespace are released in finally even if listing throws.
                    if(objStore != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objStore);
                }
            }
            finally
            {
                if(objStores != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objStores);
                if (objNameSpace != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objNameSpace);
            } 
        }








        /// <summary>
        /// Builds the per-type key/value list for the item, serializes it with ZendaRex's XML
        /// utility, and writes it to xmlFileName as a single line. Any existing file at that path
        /// is replaced.
        /// </summary>
        internal static void WriteXmlMetadataFromSavedFileOut(string xmlFileName, object obj, string savedOutPath)
        {
            List<KeyValuePair<string, string>> options = GetXmlOptionsFromSavedFileOut(obj, savedOutPath);

            string xmlOptions = ZendaRex.Helper.Xml.Utility.ConvertOptionsToXml(options);


            File.WriteAllLines(xmlFileName, new string[] { xmlOptions });

        }


        /// <summary>
        /// Returns ordered key/value pairs that start with a "Type" entry, for mail, attachments,
        /// appointments, meetings, document items and report items. Any other object, tasks and
        /// contacts included, yields an empty list. Text values pass through
        /// DelimitIllegalXMLCharacters with null mapped to empty. Dates use DateTime.ToString, so
        /// their format follows the current culture.
        /// </summary>
        internal static List<KeyValuePair<string, string>> GetXmlOptionsFromSavedFileOut(object obj, string savedOutPath)
        {
            List<KeyValuePair<string, string>> options = new List<KeyValuePair<string, string>>();

            if (obj is Outlook.MailItem)
            {
                Outlook.MailItem objMailItem = ((Outlook.MailItem)obj);
                options.AddRange(GetXmlOptionsForMailItem(objMailItem, savedOutPath));
            }
            else if (obj is Outlook.Attachment)
            {
                FileAttachmentOnly(obj, savedOutPath, options);
            }
            else if (obj is Outlook.AppointmentItem)
            {
                Outlook.AppointmentItem objAppointItem = ((Outlook.AppointmentItem)obj);
                options.Add(new KeyValuePair<string, string>("Type", "Appointment"));
                options.Add(new KeyValuePair<string, string>("Subject", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointItem.Subject == null ? string.Empty : objAppointItem.Subject.ToString())));
                // FolderPath comes from GetFolderPath on the item's parent folder, giving for
                // example \\Mailbox\Calendar.
                options.Add(new KeyValuePair<string, string>("FolderPath", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(GetFolderPath((Outlook.MAPIFolder)objAppointItem.Parent))));
                options.Add(new KeyValuePair<string, string>("Organizer", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointItem.Organizer == null ? string.Empty : objAppointItem.Organizer.ToString())));
                options.Add(new KeyValuePair<string, string>("RequiredAttendees", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointItem.RequiredAttendees == null ? string.Empty : objAppointItem.RequiredAttendees.ToString())));
                options.Add(new KeyValuePair<string, string>("OptionalAttendees", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointItem.OptionalAttendees == null ? string.Empty : objAppointItem.OptionalAttendees.ToString())));
                options.Add(new KeyValuePair<string, string>("Start", objAppointItem.Start.ToString()));
                options.Add(new KeyValuePair<string, string>("End", objAppointItem.End.ToString()));
                options.Add(new KeyValuePair<string, string>("CreationTime", objAppointItem.CreationTime.ToString()));
                options.Add(new KeyValuePair<string, string>("LastModificationTime", objAppointItem.LastModificationTime.ToString()));
                // Importance and Sensitivity are cast to int and mapped to labels by the helpers
                // near the end of the class, so an importance of 2 is written as "High".
                options.Add(new KeyValuePair<string, string>("Importance", GetImportanceStr
                    ((int)objAppointItem.Importance).ToString()));
                options.Add(new KeyValuePair<string, string>("Sensitivity", GetSensitivityStr((int)objAppointItem.Sensitivity).ToString()));
                options.Add(new KeyValuePair<string, string>("Location", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointItem.Location == null ? string.Empty : objAppointItem.Location.ToString())));
            }
            else if (obj is Outlook.MeetingItem)
            {
                Outlook.MeetingItem objMeetingItem = ((Outlook.MeetingItem)obj);
                options.Add(new KeyValuePair<string, string>("Type", "Meeting"));
                options.Add(new KeyValuePair<string, string>("Subject", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objMeetingItem.Subject == null ? string.Empty : objMeetingItem.Subject.ToString())));
                options.Add(new KeyValuePair<string, string>("FolderPath", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(GetFolderPath((Outlook.MAPIFolder)objMeetingItem.Parent))));
                options.Add(new KeyValuePair<string, string>("SenderName", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objMeetingItem.SenderName == null ? string.Empty : objMeetingItem.SenderName.ToString())));
                options.Add(new KeyValuePair<string, string>("SentOn", objMeetingItem.SentOn.ToString()));
                options.Add(new KeyValuePair<string, string>("ReceivedTime", objMeetingItem.ReceivedTime.ToString()));
                options.Add(new KeyValuePair<string, string>("Importance", GetImportanceStr
                    ((int)objMeetingItem.Importance).ToString()));
                options.Add(new KeyValuePair<string, string>("Sensitivity", GetSensitivityStr((int)objMeetingItem.Sensitivity).ToString()));
                // Attendee, time and location keys are filled from the linked appointment, fetched
                // with false so that no appointment is added to the calendar. When no appointment
                // is linked, these keys are absent from the list.
                Outlook.AppointmentItem objAppointmentItem = objMeetingItem.GetAssociatedAppointment(false);
                if (objAppointmentItem != null)
                {
                    options.Add(new KeyValuePair<string, string>("RequiredAttendees", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointmentItem.RequiredAttendees == null ? string.Empty : objAppointmentItem.RequiredAttendees.ToString())));
                    options.Add(new KeyValuePair<string, string>("OptionalAttendees", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointmentItem.OptionalAttendees == null ? string.Empty : objAppointmentItem.OptionalAttendees.ToString())));
                    options.Add(new KeyValuePair<string, string>("Start", objAppointmentItem.Start.ToString()));
                    options.Add(new KeyValuePair<string, string>("End", objAppointmentItem.End.ToString()));
                    options.Add(new KeyValuePair<string, string>("CreationTime", objAppointmentItem.CreationTime.ToString()));
                    options.Add(new KeyValuePair<string, string>("LastModificationTime", objAppointmentItem.LastModificationTime.ToString()));
                    options.Add(new KeyValuePair<string, string>("Location", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objAppointmentItem.Location == null ? string.Empty : objAppointmentItem.Location.ToString())));
                }
                
            }
            else if (obj is Outlook.DocumentItem)
            {
                Outlook.DocumentItem objDocItem = ((Outlook.DocumentItem)obj);
                
                options.Add(new KeyValuePair<string, string>("Type", "Document Item"));
                options.Add(new KeyValuePair<string, string>("Subject", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objDocItem.Subject == null ? string.Empty : objDocItem.Subject.ToString())));
                options.Add(new KeyValuePair<string, string>("FolderPath", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(GetFolderPath((Outlook.MAPIFolder)objDocItem.Parent))));
                // A CreationTime in year 4501 or later is left out. ReceivedTime is given the
                // CreationTime value, so both keys carry the same date.
                if (objDocItem.CreationTime.Year < 4501)
                {
                    options.Add(new KeyValuePair<string, string>("CreationTime", objDocItem.CreationTime.ToString()));
                }
                if (objDocItem.CreationTime.Year < 4501)
                {
                    options.Add(new KeyValuePair<string, string>("ReceivedTime", objDocItem.CreationTime.ToString()));
                }
                options.Add(new KeyValuePair<string, string>("Importance", GetImportanceStr
                    ((int)objDocItem.Importance).ToString()));
                options.Add(new KeyValuePair<string, string>("Sensitivity", GetSensitivityStr((int)objDocItem.Sensitivity).ToString()));
            }
            else if (obj is Outlook.ReportItem)
            {
                Outlook.ReportItem objReportItem = ((Outlook.ReportItem)obj);
                
                options.Add(new KeyValuePair<string, string>("Type", "Report Item"));
                options.Add(new KeyValuePair<string, string>("Subject", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(objReportItem.Subject == null ? string.Empty : objReportItem.Subject.ToString())));
                options.Add(new KeyValuePair<string, string>("FolderPath", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(GetFolderPath((Outlook.MAPIFolder)objReportItem.Parent))));
               // As with document items, both date keys carry CreationTime, and both are omitted
               // when its year is 4501 or later.
               if (objReportItem.CreationTime.Year < 4501)
                {
                    options.Add(new KeyValuePair<string, string>("CreationTime", objReportItem.CreationTime.ToString()));
                }
                if (objReportItem.CreationTime.Year < 4501)
                {
                    options.Add(new KeyValuePair<string, string>("ReceivedTime", objReportItem.CreationTime.ToString()));
                }
            }
            return options;
        }

        /// <summary>
        /// Adds "Attachment_No" as "position of total", for example "2 of 3" for the second of
        /// three attachments, then appends the full metadata of the mail that owns it. The list
        /// passed in is extended in place. The attachment's Parent must be a MailItem or the cast
        /// throws. The mail metadata is built with a null saved path.
        /// </summary>
        internal static void FileAttachmentOnly(object obj, string savedOutPath, List<KeyValuePair<string, string>> list)
        {
            Outlook.Attachment attachment = ((Outlook.Attachment)obj);
            Outlook.MailItem mailItem = (Outlook.MailItem)attachment.Parent;
            int attachmentNo = GetAttachmentNo(mailItem, attachment);
            list.Add(new KeyValuePair<string, string>("Attachment_No", attachmentNo + " of " + mailItem.Attachments.Count));
            list.AddRange(GetXmlOptionsForMailItem(mailItem, null));
        }

        /// <summary>
        /// Scans the one-based Attachments collection for the slot whose object equals the given
        /// one, using reference equality on the interop objects, and returns its index. If no slot
        /// matches, 1 is returned.
        /// </summary>
        internal static int GetAttachmentNo(Outlook.MailItem mailItem, Outlook.Attachment attachment)
        {
            int attachmentNo =1;
            for (int i = 1; i <= mailItem.Attachments.Count; i++)
            {
                if (mailItem.Attachments.Item(i) == attachment)
                {
                    attachmentNo = i;
                    break;
                }

            }
            return attachmentNo;

        }

        /// <summary>
        /// Writes the XML metadata file, then the item itself to savedOutPath. Items are saved as
        /// MSG, Unicode when Office reports 2013 or later and the plain format otherwise. An
        /// attachment is written as its own file. Types not tested here get only the XML file. Any
        /// failure shows an information message and is rethrown, so a true return means no step
        /// threw.
        /// </summary>
        internal static bool SaveItemToDisk(string savedOutPath, string xmlPath, object obj)
        {
            try
            {
                // Metadata is written first, so if building it throws, nothing is written to
                // savedOutPath.
                WriteXmlMetadataFromSavedFileOut(xmlPath, obj, savedOutPath);
  
                // Each type is tested with its own if rather than else-if, and the same
                // version-dependent SaveAs pattern repeats for every item interface below.
                if (obj is Outlook.MailItem)
                {
       
                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.MailItem objMailItem = (Microsoft.Office.Interop.Outlook.MailItem)obj;
                        objMailItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.MailItem objMailItem = (Outlook.MailItem)obj;
                        objMailItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }
                }
            

                // Attachments have no MSG option; SaveAsFile writes the attachment's content to
                // the path as it is.
                if (obj is Outlook.Attachment)
                {
                    Outlook.Attachment attachment = (Outlook.Attachment)obj;
                    attachment.SaveAsFile(savedOutPath);
                }
          
                if (obj is Outlook.AppointmentItem)
                {
     
                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.AppointmentItem objAppointmentItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)obj;
                        objAppointmentItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.AppointmentItem objAppointmentItem = (Outlook.AppointmentItem)obj;
                        objAppointmentItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }

                  
                }
                if (obj is Outlook.MeetingItem)
                {
                     
                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.MeetingItem objMeetingItem = (Microsoft.Office.Interop.Outlook.MeetingItem)obj;
                        objMeetingItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.MeetingItem objMeetingItem = (Outlook.MeetingItem)obj;
                        objMeetingItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }
                }
                if (obj is Outlook.ContactItem)
                {

                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.ContactItem objContactItem = (Microsoft.Office.Interop.Outlook.ContactItem)obj;
                        objContactItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.ContactItem objContactItem = (Outlook.ContactItem)obj;
                        objContactItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }

                }
                if (obj is Outlook.JournalItem)
                {

                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.JournalItem objJournalItem = (Microsoft.Office.Interop.Outlook.JournalItem)obj;
                        objJournalItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.JournalItem objJournalItem = (Outlook.JournalItem)obj;
                        objJournalItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }

                }
                if (obj is Outlook.TaskItem)
                {

                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.TaskItem objTaskItem = (Microsoft.Office.Interop.Outlook.TaskItem)obj;
                        objTaskItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.TaskItem objTaskItem = (Outlook.TaskItem)obj;
                        objTaskItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }

                }
                if (obj is Outlook.DistListItem)
                {

                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.DistListItem objDistListItem = (Microsoft.Office.Interop.Outlook.DistListItem)obj;
                        objDistListItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.DistListItem objDistListItem = (Outlook.DistListItem)obj;
                        objDistListItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }

                }
                if (obj is Outlook.NoteItem)
                {

                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.NoteItem objNoteItem = (Microsoft.Office.Interop.Outlook.NoteItem)obj;
                        objNoteItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.NoteItem objNoteItem = (Outlook.NoteItem)obj;
                        objNoteItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }

                }
                if (obj is Outlook.PostItem)
                {
                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.PostItem objPostItem = (Microsoft.Office.Interop.Outlook.PostItem)obj;
                        objPostItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.PostItem objPostItem = (Outlook.PostItem)obj;
                        objPostItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }
                
                }
                if (obj is Outlook.ReportItem)
                {

                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.ReportItem objReportItem = (Microsoft.Office.Interop.Outlook.ReportItem)obj;
                        objReportItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.ReportItem objReportItem = (Outlook.ReportItem)obj;
                        objReportItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }
                
                }
                if (obj is Outlook.DocumentItem)
                {

                    if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                    {
                        Microsoft.Office.Interop.Outlook.DocumentItem objDocumentItem = (Microsoft.Office.Interop.Outlook.DocumentItem)obj;
                        objDocumentItem.SaveAs(savedOutPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                    }
                    else
                    {
                        Outlook.DocumentItem objDocumentItem = (Outlook.DocumentItem)obj;
                        objDocumentItem.SaveAs(savedOutPath, Outlook.OlSaveAsType.olMSG);
                    }
               
                }
            }
            catch (Exception exp)
            {
                // The user sees the message before the exception propagates to the caller.
                MessageManager.Show_Information("Cannot process email. Please try turning off cached exchanged mode in account settings. Exception: " + exp.Message);
                
                throw exp;
   
            }
            return true;

        }

        /// <summary>
        /// Collects mail metadata in a fixed order: type, subject, folder path, sender name,
        /// attachment flag, sender address when one is found, To, CC, dates, importance and
        /// sensitivity. The pairs parsed from a temporary MSG copy of the mail come last.
        /// </summary>
        internal static List<KeyValuePair<string, string>> GetXmlOptionsForMailItem(Outlook.MailItem objMailItem, string savedOutPath)
        {
            List<KeyValuePair<string, string>> options = new List<KeyValuePair<string, string>>();

            options.Add(new KeyValuePair<string, string>("Type", "Mail Message"));
            options.Add(new KeyValuePair<string, string>("Subject", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters
                (objMailItem.Subject == null ? string.Empty : objMailItem.Subject.ToString())));
            options.Add(new KeyValuePair<string, string>("FolderPath", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters(GetFolderPath((Outlook.MAPIFolder)objMailItem.Parent))));
            options.Add(new KeyValuePair<string, string>("SenderName", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters
                (objMailItem.SenderName == null ? string.Empty : objMailItem.SenderName.ToString())));
            // HasAttachments is "True" or "False" from bool.ToString. A null Attachments
            // collection also counts as false.
            bool hasAttachments = objMailItem.Attachments != null && objMailItem.Attachments.Count > 0;
            options.Add(new KeyValuePair<string, string>("HasAttachments", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters
                (hasAttachments.ToString())));
            
            // The sender address is resolved by SendersEmailAddress; a blank or whitespace result
            // leaves out the SendersEmail key entirely.
            SendersEmailAddress objSenderAddress = new SendersEmailAddress();
            string senderEmail = objSenderAddress.GetSendersEmailAdress(objMailItem);
            if(!string.IsNullOrWhiteSpace(senderEmail))
            {
                options.Add(new KeyValuePair<string, string>("SendersEmail", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters
                (senderEmail == null ? string.Empty : senderEmail)));
            }

            options.Add(new KeyValuePair<string, string>("To", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters
                (objMailItem.To == null ? string.Empty : objMailItem.To.ToString())));
            options.Add(new KeyValuePair<string, string>("CC", ZendaRex.Helper.Xml.Utility.DelimitIllegalXMLCharacters
                (objMailItem.CC == null ? string.Empty : objMailItem.CC.ToString())));
            // A SentOn whose year is 4501 or later is skipped. The exception is when
            // OutlookAddinModule.IsEmailBeingSent is set, in which case the current local time is
            // written instead.
            if (objMailItem.SentOn.Year < 4501)
            {
                options.Add(new KeyValuePair<string, string>("SentOn", objMailItem.SentOn.ToString()));
            }
            else if(OutlookAddinModule.IsEmailBeingSent) //issue occurred with emails sent from Exchange folders prematurely archived by pelsario
            {
                options.Add(new KeyValuePair<string, string>("SentOn", DateTime.Now.ToString()));
            }


            // CreationTime follows the same rule as SentOn, including the current-time fallback
            // while an email is being sent.
            if (objMailItem.CreationTime.Year < 4501)
            {
                options.Add(new KeyValuePair<string, string>("CreationTime", objMailItem.CreationTime.ToString()));
            }
            else if (OutlookAddinModule.IsEmailBeingSent) //issue occurred with emails sent from Exchange folders prematurely archived by pelsario
            {
                options.Add(new KeyValuePair<string, string>("CreationTime", DateTime.Now.ToString()));
            }

            // ReceivedTime has no fallback; a year of 4501 or later just omits the key.
            if (objMailItem.ReceivedTime.Year < 4501)
            {
            options.Add(new KeyValuePair<string, string>("ReceivedTime", objMailItem.ReceivedTime.ToString()));
            }
            options.Add(new KeyValuePair<string, string>("Importance", GetImportanceStr
                ((int)objMailItem.Importance).ToString()));
            options.Add(new KeyValuePair<string, string>("Sensitivity", GetSensitivityStr((int)objMailItem.Sensitivity).ToString()));

            // This saves the mail to a temporary MSG file. A failure there shows a message and
            // propagates out of this method, so the whole metadata list is lost.
            options.AddRange(GetMetadataFromTempFile(objMailItem));
            return options;
        }


        /// <summary>
        /// Reads metadata from an MSG file already on disk, using the same parser that
        /// GetMetadataFromTempFile applies to its temporary copy.
        /// </summary>
        private static List<KeyValuePair<string,string>> GetMetadataFromMsgFile(string savedOutPath)
        {
            return MeltaRex.Domain.Docs.Entities.Doc.GetEmailMetadataFromMsg(savedOutPath);
        }
        
        /// <summary>
        /// GetTempFileName creates an empty file with a unique name, which SaveAs then overwrites
        /// with the MSG, Unicode on Office 2013 or later. On failure the user sees a message and
        /// the exception is rethrown. The temp file is deleted in finally either way, and a failed
        /// delete is ignored so it cannot replace the original exception.
        /// </summary>
        private static List<KeyValuePair<string, string>> GetMetadataFromTempFile(Outlook.MailItem objMailItem)
        {
            List<KeyValuePair<string, string>> metaData = new List<KeyValuePair<string, string>>();
            
            string tempPath = Path.GetTempFileName();
            try
            {
              

                if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
                {
                    // The cast through object only converts between two spellings of the same
                    // interop type, since the Outlook alias names that namespace.
                    Microsoft.Office.Interop.Outlook.MailItem tempMailItemDoc = (Microsoft.Office.Interop.Outlook.MailItem)(object)objMailItem;
                    tempMailItemDoc.SaveAs(tempPath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode);
                }
                else
                {
                    object objMailItemDoc = objMailItem;
                    ((Outlook.MailItem)objMailItemDoc).SaveAs(tempPath, Outlook.OlSaveAsType.olMSG);
                }
               
                // The pairs come from parsing the saved file, so they reflect what Outlook wrote,
                // not the live item's properties.
                metaData.AddRange(MeltaRex.Domain.Docs.Entities.Doc.GetEmailMetadataFromMsg(tempPath));
      
            }
            catch (Exception exp)
            {
                MessageManager.Show_Information("Cannot process email. Please try turning off cached exchanged mode in account settings. Exception: " + exp.Message);

                throw exp;
      
            }
            finally
            {
                try
                {
                    System.IO.File.Delete(tempPath);
                }
                catch (Exception)
                {
                }
     
            }
            return metaData;
        }




        /// <summary>
        /// Builds a backslash path by prepending each folder's name and climbing Parent until the
        /// parent is not a MAPIFolder or cannot be read, then adds one more leading backslash. For
        /// Inbox under a store root named Mailbox, the loop gives \Mailbox\Inbox and the result is
        /// \\Mailbox\Inbox. A null folder returns an empty string.
        /// </summary>
        internal static string GetFolderPath(global::Microsoft.Office.Interop.Outlook.MAPIFolder pFolder)
        {
            string path = String.Empty;

            bool parentSkipped = false;
            object objFolder = null;
            while (pFolder != null)
            {
                path = "\\" + pFolder.Name + path;


                //Get the parent folder... if the parent folder is no longer available, then finish processing
                try
                {
                    // Reading Parent can throw when the parent is unavailable. That is treated as
                    // the top, ending the walk with the path built so far.
                    objFolder = pFolder.Parent;

                }
                catch
                {
                    objFolder = null;
                }
                finally
                {
                    if (!parentSkipped)
                    {
                        parentSkipped = true;
                    }


                    pFolder = null;

                }
                // The as-cast yields null for a parent that is not a folder, which ends the loop
                // at the store's top.
                pFolder = objFolder as global::Microsoft.Office.Interop.Outlook.MAPIFolder;
            }


            if (objFolder != null)
            {
            }

            if (path != String.Empty)
            {
                // The extra leading backslash is added only to a non-empty path.
                path = path.Insert(0, "\\");
            }

            return path;
        }



        /// <summary>
        /// Maps the numeric sensitivity to a label: 0 Normal, 1 Personal, 2 Private, 3
        /// Confidential. Any other value, for example 7, also gives "Normal", so the result is
        /// never null.
        /// </summary>
        internal static string GetSensitivityStr(int Sensitivity)
        {
            string SensitivityStr = null;
            switch (Sensitivity)
            {
                case 3: SensitivityStr = "Confidential"; break;
                case 0: SensitivityStr = "Normal"; break;
                case 1: SensitivityStr = "Personal"; break;
                case 2: SensitivityStr = "Private"; break;
                default:
                    SensitivityStr = "Normal"; break;
            }
            return SensitivityStr;
        }

        /// <summary>
        /// Maps 0 to "Low", 1 to "Normal" and 2 to "High". Any other number falls back to "Normal",
        /// so callers always get a label.
        /// </summary>
        internal static string GetImportanceStr(int importance)
        {
            string priorityString = null;
            switch (importance)
            {
                case 2: priorityString = "High"; break;
                case 0: priorityString = "Low"; break;
                case 1: priorityString = "Normal"; break;
                default:
                    priorityString = "Normal"; break;
            }
            return priorityString;
        }




        /// <summary>
        /// Moves the item into the target folder when the name of its current parent folder differs
        /// from the target's name. The test is by name only, so an item already in another folder
        /// with the same name stays put. Attachments and unlisted types are left alone. Failures
        /// show a warning and are rethrown.
        /// </summary>
        internal static void MoveItemToFolder(object obj, Outlook.MAPIFolder folder)
        {

            try
            {

          
            if (obj is Outlook.Attachment)
            {
                //can't move just the attachment
                ;
            }
            else if (obj is Outlook.MailItem)
            {
                Outlook.MailItem objMailItem = (Outlook.MailItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.AppointmentItem)
            {
                Outlook.AppointmentItem objMailItem = (Outlook.AppointmentItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.MeetingItem)
            {
                Outlook.MeetingItem objMailItem = (Outlook.MeetingItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.ContactItem)
            {
                Outlook.ContactItem objMailItem = (Outlook.ContactItem)obj;

                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.JournalItem)
            {
                Outlook.JournalItem objMailItem = (Outlook.JournalItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.TaskItem)
            {
                
                Outlook.TaskItem objMailItem = (Outlook.TaskItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.DistListItem)
            {
                Outlook.DistListItem objMailItem = (Outlook.DistListItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.NoteItem)
            {
                Outlook.NoteItem objMailItem = (Outlook.NoteItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.PostItem)
            {
                
                Outlook.PostItem objMailItem = (Outlook.PostItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.ReportItem)
            {
               
                Outlook.ReportItem objMailItem = (Outlook.ReportItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }
            else if (obj is Outlook.DocumentItem)
            {
                Outlook.DocumentItem objMailItem = (Outlook.DocumentItem)obj;
                if (((Outlook.MAPIFolder)objMailItem.Parent).Name != folder.Name)
                {
                    objMailItem.Move(folder);
                }
            }

    }
    catch (Exception exp)
    {
        MessageManager.Show_Warning(exp.Message);
        throw exp;
    }

        }


        /// <summary>
        /// Returns the item's plain-text Body as Outlook exposes it, without formatting or
        /// attachments.
        /// </summary>
        internal static string GetContentsAsText(Outlook.MailItem item)
        {
            return item.Body;
        }





        /// <summary>
        /// Returns the display name of the profile's default store. The one-argument
        /// GetFolderId_2010Plus overload uses it to choose which store to search.
        /// </summary>
        public static string GetDefaultStoreName_2010Plus()
        {
            Microsoft.Office.Interop.Outlook.NameSpace objNameSpace = null;
            Microsoft.Office.Interop.Outlook.Stores objStores = null;
            Microsoft.Office.Interop.Outlook.Store objStore = null;
            string storeName = string.Empty;
            try
            {

                objNameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
        

                objStore = objNameSpace.DefaultStore;
                storeName = objStore.DisplayName;


            }
            finally
            {

            }
            return storeName;
            
        }

        /// <summary>
        /// Blank or whitespace IDs return null without touching Outlook. Otherwise the item is
        /// resolved through the MAPI namespace and returned as a plain object, ready for type tests
        /// like those in GetOutlookEntryId.
        /// </summary>
        public static object GetByOutlookItemByEntryId(string entryId)
        {
            if (string.IsNullOrWhiteSpace(entryId)) 
            {
                return null;
            }
            {
                Outlook.NameSpace nameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
                return nameSpace.GetItemFromID(entryId);
            }
        }

        /// <summary>
        /// Returns the comma-joined entry IDs of every item in the folder with the given entry ID,
        /// for each item type GetOutlookEntryId_2010Plus recognises. On Office 2013 or later it
        /// delegates to GetIdsFromFolderId_2010Plus. The branch below repeats the same walk but
        /// sends outer errors to the text log rather than the session console.
        /// </summary>
        internal static string GetIdsFromFolderId(string folderId)
        {
            if (AddinModuleUtility.IsOfficeVersion2013OrAbove())
            {
                return GetIdsFromFolderId_2010Plus(folderId);
            }
            else
            {


                Outlook.MAPIFolder mapiFolder = null;
                Outlook.Items objOutlookItems = null;
                string idList = string.Empty;
                object olObj = null;
                try
                {

                    Outlook.NameSpace nameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
                    mapiFolder = nameSpace.GetFolderFromID(folderId);

                    // A missing folder is logged to the session console at debug level and gives
                    // an empty string, not null.
                    if (mapiFolder == null)
                    {
                        ((SessionBase)DesktopContextBase.CurrentSession).UiController.Log("cannot find outlook folder to process " + folderId, ConsoleTypeEnum.Debug);
                        return string.Empty;
                    }

                    objOutlookItems = mapiFolder.Items;

                    // An empty folder returns at once after a text-log line, before any
                    // enumeration.
                    if (objOutlookItems.Count == 0)
                    {
                        ZendaRex.Helper.Logger.TxtFileLogger.Log("not items found");
                        return string.Empty;
                    }

                    olObj = objOutlookItems.GetFirst();
                    while (olObj != null)
                    {
                        // The type name is only written to the text log by
                        // GetOutlookObjectTypeName; nothing below depends on it.
                        string t = GetOutlookObjectTypeName(olObj);
                        string entryid = string.Empty;
                        // A failure reading one item's ID is logged and leaves entryid empty, so
                        // that item is skipped and the walk continues with the next.
                        try
                        {
                            entryid = GetOutlookEntryId_2010Plus(olObj);
                        }
                        catch (Exception exp)
                        {
                            ((SessionBase)DesktopContextBase.CurrentSession).UiController.Log(exp.Message, ConsoleTypeEnum.Debug);
                        }
                        ZendaRex.Helper.Logger.TxtFileLogger.Log("entry id: " + entryid);
                        // Unrecognised types return an empty ID and are therefore left out of the
                        // list, which keeps it free of empty entries such as "A,,B".
                        if (!string.IsNullOrWhiteSpace(entryid))
                        {
                            idList += entryid + ",";
                        }

                        olObj = objOutlookItems.GetNext();
                    }
                }
                catch (Exception exp)
                {
                    //Note exception catching here to prevent error being caught higher up the chain. Have found some objects
                    //are corrupted, but there's no way of checking their type
                    ZendaRex.Helper.Logger.TxtFileLogger.Log(exp.Message);
                    // The item held when enumeration failed gets the error category. The IDs
                    // gathered up to that point are still trimmed and returned.
                    OutlookMeltaRexUtility.AddCategoryToObject(olObj, OutlookMeltaRexUtility.MELTAREX_ERROR_CATEGORY);
                }
                finally
                {
                    // Releases the COM reference to the item held when the loop stopped.
                    if (olObj != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(olObj);
                }
                return idList.TrimEnd(new char[] { ',' });
            }
        }

        /// <summary>
        /// Returns a comma delimitated list of outlook items in entry id format
        /// in the specified folder id format - 2010+
        /// </summary>
        /// <param name="folderId"></param>
        /// <returns></returns>
        private static string GetIdsFromFolderId_2010Plus(string folderId)
        {
            ((SessionBase)DesktopContextBase.CurrentSession).UiController.Log("GetIdsFromFolderId_2010Plus", ConsoleTypeEnum.Debug);

            Microsoft.Office.Interop.Outlook.NameSpace  objNameSpace = null;
            Microsoft.Office.Interop.Outlook.Stores     objStores = null;
            Microsoft.Office.Interop.Outlook.Store      objStore = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder mapiFolder = null;
            Microsoft.Office.Interop.Outlook.Items      objOutlookItems = null;
            
            string idList = string.Empty;
            object olObj = null;
           
            try
            {
                //Retrieve the MAPIFolder to start with
                objNameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
                     
                // The folder is resolved from its ID across the whole session, so no store has to
                // be chosen first.
                mapiFolder = objNameSpace.GetFolderFromID(folderId);

                if (mapiFolder == null)
                {
                    ((SessionBase)DesktopContextBase.CurrentSession).UiController.Log("cannot find outlook folder to process " + folderId, ConsoleTypeEnum.Debug);
                    return string.Empty;
                }

                objOutlookItems = mapiFolder.Items;

                if (objOutlookItems.Count == 0)
                {
                    ZendaRex.Helper.Logger.TxtFileLogger.Log("not items found");
                    return string.Empty;
                }

                // Items are walked with GetFirst and GetNext on the one objOutlookItems reference,
                // as in the pre-2013 branch.
                olObj = objOutlookItems.GetFirst();
                while (olObj != null)
                {
                    string t = GetOutlookObjectTypeName(olObj);
                    string entryid = string.Empty;
                    try
                    {
                        // A per-item error is logged to the session console and that item is
                        // skipped. Other failures reach the outer catch.
                        entryid = GetOutlookEntryId_2010Plus(olObj);
                    }
                    catch (Exception exp)
                    {
                        ((SessionBase)DesktopContextBase.CurrentSession).UiController.Log(exp.Message, ConsoleTypeEnum.Debug);
                    }
                    ZendaRex.Helper.Logger.TxtFileLogger.Log("entry id: " + entryid);
                    if (!string.IsNullOrWhiteSpace(entryid))
                    {
                        idList += entryid + ",";
                    }

                    olObj = objOutlookItems.GetNext();
                }
            }
            catch (Exception exp)
            {
                //Note exception catching here to prevent error being caught higher up the chain. Have found some objects
                //are corrupted, but there's no way of checking their type
                ((SessionBase)DesktopContextBase.CurrentSession).UiController.Log(exp.Message, ConsoleTypeEnum.Debug);
                // The item held at failure gets the error category. Enumeration stops there, but
                // the IDs gathered so far are still returned after trimming.
                OutlookMeltaRexUtility.AddCategoryToObject(olObj, OutlookMeltaRexUtility.MELTAREX_ERROR_CATEGORY);
            }
            finally
    {
        if (olObj != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(olObj);
    }
            return idList.TrimEnd(new char[] { ',' });
        }


        /// <summary>
        /// Adds rootFolder and then, depth first, each subfolder and its descendants to folderList.
        /// A root with children A (holding A1) and B yields root, A, A1, B. Nothing is added when
        /// either argument is null, and exceptions from Outlook are rethrown to the caller.
        /// </summary>
        public static void Get_All_Outlook_Folders(Microsoft.Office.Interop.Outlook.MAPIFolder rootFolder, List<Microsoft.Office.Interop.Outlook.MAPIFolder> folderList)
        {
            Microsoft.Office.Interop.Outlook.Folders subFolders = null;

            try
            {
                if (rootFolder != null & folderList != null)
                {
                    subFolders = rootFolder.Folders;

                    // Count is read once before the loop, and each child is fetched by its
                    // one-based index from rootFolder.Folders.
                    int count = subFolders.Count;
                    folderList.Add(rootFolder);

                    for (int i = 1; i <= count; i++)
                    {
                        Microsoft.Office.Interop.Outlook.MAPIFolder subFolder = rootFolder.Folders[i];

                        //recursive call
                        Get_All_Outlook_Folders(subFolder, folderList);

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

            }
        }



        /// <summary>
        /// Searches the default store for the folder by name, through the two-argument overload.
        /// </summary>
        public static string GetFolderId_2010Plus(string folderName)
        {
            string defaultStoreName = GetDefaultStoreName_2010Plus();

            return GetFolderId_2010Plus(defaultStoreName, folderName);
        }

        /// <summary>
        /// Compares store and folder names case-insensitively via ToUpper, so both names must be
        /// non-null. Each matching store's whole tree is collected and scanned, and a later match
        /// overwrites entrId, so the last same-named folder in depth-first order wins. If the tree
        /// lists Inbox, then Projects with its own Inbox child, the nested one is returned. No
        /// match gives an empty string.
        /// </summary>
        public static string GetFolderId_2010Plus(string storeName, string folderName)
        {
            Microsoft.Office.Interop.Outlook.NameSpace objNameSpace = null;
            Microsoft.Office.Interop.Outlook.Stores objStores = null;
            Microsoft.Office.Interop.Outlook.Store objStore = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder mapiRootFolder = null;
            Microsoft.Office.Interop.Outlook.Folders mapiFolders = null;
            
            string entrId = string.Empty;
            try
            {

                objNameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
                // Get the collection of stores in the default profile.
                objStores = objNameSpace.Stores;

                for (int i = 1; i <= objStores.Count; i++)
                {

                    //retrieve each store
                    objStore = objStores[i];

                    //Match store name
                    if (objStore.DisplayName.ToUpper() == storeName.ToUpper())
                    {
                        //Got root folder
                        mapiRootFolder = objStore.GetRootFolder();

                        //Get all folders in the root folder
                        List<Microsoft.Office.Interop.Outlook.MAPIFolder> mapiFolderList = new List<Microsoft.Office.Interop.Outlook.MAPIFolder>();
                        // The store's root folder is itself in the list, so a folderName equal to
                        // the root's name also matches.
                        Get_All_Outlook_Folders(mapiRootFolder, mapiFolderList);

                        //For each folder against the required name
                        foreach (Microsoft.Office.Interop.Outlook.MAPIFolder mpFolder in mapiFolderList)
                        {
                            //found!
                            if (mpFolder.Name.ToUpper() == folderName.ToUpper())
                            {
                                entrId = mpFolder.EntryID;
                            }
                        }
                    }

                }
            }
            finally
            {
        if (mapiFolders != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(mapiFolders);
        if (mapiFolders != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(mapiFolders);
       
        // The root released here is from the last matching store, and the store is the last one
        // visited in the loop.
        if (mapiRootFolder != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(mapiRootFolder);
        if (objStore != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objStore);
        if (objStores != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objStores);
        if (objNameSpace != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(objNameSpace);
            }

            return entrId;
        }

        /// <summary>
        /// List the folders in the supplied store
        /// 2010+ 
        /// </summary>
        /// <param name="store">The store to process</param>
        public static void ListFolders_2010Plus(Microsoft.Office.Interop.Outlook.Store store)
        {
            Microsoft.Office.Interop.Outlook.NameSpace objNameSpace = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder rootFolder = null;
            Microsoft.Office.Interop.Outlook.Folders objFolders = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder objFolder = null;
            string results = string.Empty;
            try
            {
                objNameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
                // Get the Root Folder of this store's hierarchy.
                rootFolder = store.GetRootFolder();
                // Get the collection of folders within the Root Folder.
                objFolders = rootFolder.Folders;
                
                // The Folders collection is one-based, so indexing starts at 1.
                for (int i = 1; i < objFolders.Count; i++)
                {   
                                   
                    objFolder  = objFolders[i];
                    results += objFolder.Name + System.Environment.NewLine;
                }
            }
            finally
            {
            }
        }


        /// <summary>
        /// Creates a folder with the given name directly under the default Inbox, typed as a mail
        /// folder through olFolderInbox. A COMException with the error code tested below shows its
        /// message in a message box. Any other COMException is swallowed, and other exceptions are
        /// rethrown.
        /// </summary>
        internal static void CreateInboxSubFolder(string name)
        {

            Outlook.NameSpace nameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
            Outlook.MAPIFolder inbox = nameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.Folders folders = inbox.Folders;
            Outlook.MAPIFolder folder = null;
            try
            {
                folder = folders.Add(name, Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
            }
            //adding folder then quickly writing to it cause error
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (ex.ErrorCode == -2147352567)
                    System.Windows.Forms.MessageBox.Show(ex.Message);

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }


        /// <summary>
        /// Uses Visual Basic's TypeName to get the runtime type name of the object, which also
        /// works for COM objects. The name is written to the text log before it is returned.
        /// </summary>
        internal static string GetOutlookObjectTypeName(object objCurrent)
        {
            string name = $"{Microsoft.VisualBasic.Information.TypeName(objCurrent)}";
            ZendaRex.Helper.Logger.TxtFileLogger.Log(name);
            return name;
        }


    }
}
