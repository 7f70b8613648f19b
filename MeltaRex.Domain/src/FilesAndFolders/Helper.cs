/*
 * Static helpers that find or create temp folders, write a document's stored content to a file
 * there inside a data transaction, and fill "[Category].[SystemName]" placeholders in text with a
 * document's property values. They also build hidden HTML input fields that carry those values to
 * eform pages. Folder lookups go through CheckDirectoryExists, which creates a missing folder and
 * turns a failure to create it into an exception. TryMoveFile moves a file by copying it under a
 * byte-range lock and then deleting the source, and it only logs a failure. The hidden-field
 * output adds selected values and a user display name only where the document lacks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.Managers;
using System.IO;
using MeltaRex.Domain.EFormReports.Helpers;
using System.Diagnostics;
using MeltaRex.Domain.ErrorMessages;

namespace MeltaRex.Domain.FilesAndFolders
{
    public class Helper
    {
        /// <summary>
        /// System name of the EForm property that holds the user display name; it is used both to
        /// write that field and to check whether the document already has it.
        /// </summary>
        private static string USER_DISPLAY_NAME_SYSTEM_NAME = "UserDisplayName";

        /// <summary>
        /// Loads the document's info by id, then hands it to the Doc overload.
        /// </summary>
        public static string SaveFileOutToOpenFilePath(MeltaRex.Domain.Context.SessionBase session, int docId, bool isUseDisplayFileName, bool useDateTimeSubFolders)
        {
            // change working path to transaction path
            BLDocumentManager docManTrans = new BLDocumentManager(session);
            Doc docInfo = docManTrans.Read_Document_Info_ByID(docId, null);

            return SaveFileOutToOpenFilePath(session, docInfo, isUseDisplayFileName, useDateTimeSubFolders);
        }

        public static string SaveFileOutToOpenFilePath(Context.SessionBase session, Doc docInfo, bool isUseDisplayFileName, bool useDateTimeSubFolders)
        {
            // The path is worked out before the transaction starts; when no temp folder can be
            // had, it is null.
            string openFilePath = GetFileNameOutOpenFile(docInfo, isUseDisplayFileName, useDateTimeSubFolders);

            Transactions.Transaction trans = new Transaction(session);
            BLDocumentManager man = new BLDocumentManager(trans);

            trans.Start_Transaction();
            {
                // Returns the path that the read reports, which replaces the requested one, so
                // callers should use this return value.
                openFilePath = man.Read_Document_Data_ToDisk_AcceptsTemplates(docInfo, openFilePath, 0, null, null);
            }
            trans.Commit_Transaction();
            return openFilePath;
        }

        /// <summary>
        /// Same as the overload below, with no prefix in front of the placeholders.
        /// </summary>
        public static StringBuilder ReplaceTextWithProperties(MeltaRex.Domain.Context.SessionBase session, List<PropValues.Entities.PropValueAndType> propValueAndTypes, string text, string Default_Display_DateTime_Format)
        {
            return ReplaceTextWithProperties(session, propValueAndTypes, text, string.Empty, Default_Display_DateTime_Format);
        }

        /// <summary>
        /// For each property type the user may view, replaces
        /// "preText[CategoryDescription].[SystemName]" with that type's values from the list,
        /// joined by ", ". A type with no values, or only empty dates, has its placeholder replaced
        /// with an empty string, so placeholders of every known type are removed. Placeholders of
        /// unknown types are left in place.
        /// </summary>
        public static StringBuilder ReplaceTextWithProperties(MeltaRex.Domain.Context.SessionBase session, List<PropValues.Entities.PropValueAndType> propValueAndTypes, string text, string preText, string Default_Display_DateTime_Format)
        {
            BLDocumentManager docManTrans = new BLDocumentManager(session);
            List<PropTypes.PropType> propTypeList = docManTrans.SelectPropTypesFromCache(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropTypes.PropType.Static_Type_Enum.ALL, null, null, null, true);

            StringBuilder stb = new StringBuilder(text);

            foreach (MeltaRex.Domain.PropTypes.PropType type in propTypeList)
            {
                // Matches values to the current type by Property_Type_ID, so one type can give
                // several values.
                List<PropValues.Entities.PropValueAndType> propValueAndTypeFiltered = propValueAndTypes.FindAll(val => val.Property_Type_ID == type.Type_ID);

                string propValues = string.Empty;
                foreach (MeltaRex.Domain.PropValues.Entities.PropValueAndType prop in propValueAndTypeFiltered)
                {
                    // Dates use the given display format; a DATETIME value with no date is skipped
                    // rather than written as empty.
                    if (prop.Property_Type_Data_Type == PropTypes.PropType.PropertyDataTypeEnum.DATETIME)
                    {
                        if (prop.Value_DateTime.HasValue)
                            propValues += prop.Value_DateTime.Value.ToString(Default_Display_DateTime_Format) + ", ";
                    }
                    else
                    {
                        propValues += prop.Value_Display_Name + ", ";
                    }
                }
                // Worked example: values "A" and "B" build "A, B, "; Trim gives "A, B," and
                // TrimEnd(',') gives "A, B".
                if (propValues.Length > 0)
                    propValues = propValues.Trim().TrimEnd(',');

                // The first bracket holds the text of the category's Description attribute, not
                // the enum name.
                string property = ZendaRex.Helper.Enums.Helper.GetEnumDescriptionAttributeValue(type.Type_Category);
                stb.Replace(preText + "[" + property + "].[" + type.Type_System_Name + "]", propValues);
            }

            return stb;
        }

        // Added here for eform printing
        public static StringBuilder ReplaceTextWithProperties(MeltaRex.Domain.Context.SessionBase session, MeltaRex.Domain.Docs.Entities.Doc doc, string text, string loginUserName, string Default_Display_DateTime_Format, string customWorkflow)
        {
            return ReplaceTextWithProperties(session, doc, text, string.Empty, loginUserName, Default_Display_DateTime_Format, customWorkflow);
        }

        /// <summary>
        /// Runs the property pass first, then the fixed "[Other Headers]" placeholders, each with
        /// the same preText prefix.
        /// </summary>
        public static StringBuilder ReplaceTextWithProperties(MeltaRex.Domain.Context.SessionBase session, MeltaRex.Domain.Docs.Entities.Doc doc, string text, string preText, string loginUserName, string Default_Display_DateTime_Format, string customWorkflow)
        {
            StringBuilder stb = new StringBuilder(text);

            // Replace property placeholders
            stb = ReplaceTextWithProperties(session, doc.PropValueAndTypes, text, preText, Default_Display_DateTime_Format);

            // Other Headers
            if (stb.ToString().Contains("[Other Headers].[Date]"))
                stb.Replace(preText + "[Other Headers].[Date]", DateTime.Today.ToString(Default_Display_DateTime_Format));
            // Each header check below looks for the text without preText. That text is also found
            // inside any prefixed form, so the replace runs whenever the prefixed placeholder is
            // present. Only the file name part of Original_File_Name is inserted, without its
            // folder.
            if (stb.ToString().Contains("[Other Headers].[File Name]"))
                stb.Replace(preText + "[Other Headers].[File Name]", System.IO.Path.GetFileName(doc.Original_File_Name));
            if (stb.ToString().Contains("[Other Headers].[Login Name]"))
                stb.Replace(preText + "[Other Headers].[Login Name]", loginUserName);
            if (stb.ToString().Contains("[Other Headers].[Custom Workflow]"))
                stb.Replace(preText + "[Other Headers].[Custom Workflow]", customWorkflow);
            // The link maker runs only when its placeholder is present, so text without it never
            // builds a link.
            if (stb.ToString().Contains("[Other Headers].[IoCloud Doc Link]"))
            {
                MeltaRex.Domain.IoErrorHandling.IoCloud.IoCloudDocLinkMaker makeLink = new IoErrorHandling.IoCloud.IoCloudDocLinkMaker(session, doc);
                makeLink.Execute();
                string ioCloudLink = makeLink.GetHtmlLink();
                stb.Replace(preText + "[Other Headers].[IoCloud Doc Link]", ioCloudLink);
            }
            if (stb.ToString().Contains("[Other Headers].[Desktop Doc Link]"))
            {
                // This link is built from the document id alone and needs no session.
                MeltaRex.Domain.CustomUrlProtocol.DesktopDocLinkMaker makeLink = new CustomUrlProtocol.DesktopDocLinkMaker(doc.Document_ID);
                makeLink.Execute();
                string ioCloudLink = makeLink.GetHtmlLink();
                stb.Replace(preText + "[Other Headers].[Desktop Doc Link]", ioCloudLink);
            }

            return stb;
        }

        /// <summary>
        /// Makes a new ShortGuid-named subfolder on each call, so files with the same name never
        /// share a folder. Example: folder "C:\T" and original "D:\in\a.pdf" give "C:\T\&lt;new
        /// guid&gt;\a.pdf", joined with a Windows backslash.
        /// </summary>
        public static string GetTempPathInGuidFolderFromFolder(string folder, Doc docInfo)
        {
            DirectoryInfo folderDir = new DirectoryInfo(folder);
            folderDir = folderDir.CreateSubdirectory(ZendaRex.Helper.Guids.ShortGuid.NewGuid().ToString());

            return folderDir.FullName + @"\" + Path.GetFileName(docInfo.Original_File_Name);
        }

        // Returns a temp directory path using the domainurl param
        public static string GetTempPathFromUrl(string url, Doc docInfo)
        {
            // The web address is first turned into a local folder path, and the GUID subfolder is
            // made under it.
            string localPath = ZendaRex.Helper.Web.Conversion.GetLocalPathFromWebAddress(url);
            DirectoryInfo folderDir = new DirectoryInfo(localPath);
            folderDir = folderDir.CreateSubdirectory(ZendaRex.Helper.Guids.ShortGuid.NewGuid().ToString());

            return folderDir.FullName + @"\" + Path.GetFileName(docInfo.Original_File_Name);
        }

        // Returns a temp directory path using the common eform temp folder
        public static string GetTempPathInGuidFolder(Doc docInfo)
        {
            // Returns null only when the configured temp folder path is null or empty; a folder
            // that cannot be created throws instead.
            string tempOpenFileFolder;
            if (!GetTempOpenFileFolder(out tempOpenFileFolder))
                return null;

            DirectoryInfo folderDir = new DirectoryInfo(tempOpenFileFolder);
            folderDir = folderDir.CreateSubdirectory(ZendaRex.Helper.Guids.ShortGuid.NewGuid().ToString());

            return folderDir.FullName + @"\" + Path.GetFileName(docInfo.Original_File_Name);
        }

        /// <summary>
        /// Chooses the folder (the plain temp folder, or a new timestamped subfolder), then a file
        /// name, and joins them with GetSafePath. Returns null when the folder path is null or
        /// empty.
        /// </summary>
        public static string GetFileNameOutOpenFile(MeltaRex.Domain.Docs.Entities.Doc document, bool isUseDisplayFileName, bool useDateTimeSubFolder)
        {
                string tempOpenFileFolder;
            // get folder name based on the MeltaRex Temp Open file folder
            if (useDateTimeSubFolder)
            {
                if (!GetTempOpenFileFolder_WithDateTimeSubFolder(out tempOpenFileFolder))
                    return null;
            }
            else
            {
                if (!GetTempOpenFileFolder(out tempOpenFileFolder))
                    return null;
            }

            // Set up out open filename property
            string openFilePath = string.Empty;
            // With isUseDisplayFileName, the cleaned FileDescription plus File_Extension is used.
            // Example: "Q1 report" and ".docx" give "Q1 report.docx" if GetSafeFilename leaves the
            // name unchanged.
            if (isUseDisplayFileName)
            {
                // Remove chars invalid for the underlying os filesystem
                string cleanFileName = ZendaRex.Helper.Folder.FolderUtility.GetSafeFilename(document.FileDescription);

                // If cleaning leaves nothing, for example a description made only of invalid
                // characters, the name falls back to the file name of Output_File_Name.
                if (cleanFileName != string.Empty)
                    openFilePath = cleanFileName + document.File_Extension;
                else
                    openFilePath = Path.GetFileName(document.Output_File_Name);
            }
            else
            {
                // Output_File_Name and File_Description should be identical
                // But Output_File_Name is the more definitively correct name for the file that was stored
                openFilePath = Path.GetFileName(document.Output_File_Name);
            }

            return ZendaRex.Helper.Folder.FolderUtility.GetSafePath(openFilePath, tempOpenFileFolder);
        }

        /// <summary>
        /// Creates the configured folder without asking if it is missing. Returns false only for a
        /// null or empty path; a failed creation throws.
        /// </summary>
        public static bool GetTempOpenFileFolder(out string tempPath)
        {
            tempPath = ConstsToRefactor.GetTempOpenFileFolder();

            if (CheckDirectoryExists(tempPath, "Temp open file folder", false))
                return true;
            else
                return false;
        }

        public static bool GetTempOpenFileFolder_WithDateTimeSubFolder(out string tempPath)
        {
            tempPath = ConstsToRefactor.GetTempOpenFileFolder();
            // The subfolder name uses dots instead of colons, which Windows folder names cannot
            // contain. Calls within the same millisecond get the same folder, because
            // CreateSubdirectory returns a folder that already exists.
            DirectoryInfo tempFolder = new DirectoryInfo(tempPath);
            // use a folder name that isnt too long
            tempFolder = tempFolder.CreateSubdirectory(DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss.fff"));
            tempPath = tempFolder.FullName;

            if (CheckDirectoryExists(tempPath, "Temp open file folder", false))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true when the folder exists or has just been created. Returns false for a null
        /// or empty path, or when the user answers No at the prompt. The function text appears only
        /// in the prompt.
        /// </summary>
        public static bool CheckDirectoryExists(string path, string function, bool askToCreate)
        {
            if ((string.IsNullOrEmpty(path)))
                return false;

            if (Directory.Exists(path) == false)
            {
                try
                {
                    // The prompt appears only when askToCreate is set; MessageBox.Show waits until
                    // the user answers.
                    if (askToCreate)
                        if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Path: " + path + " needed for " + function + " does not exist. Would you like to create it?", "", System.Windows.Forms.MessageBoxButtons.YesNo))
                            return false;

                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    // A failure at the prompt or during creation is rethrown as a plain Exception
                    // whose message holds the path and the original message.
                    throw new Exception("Cannot create directory needed for MeltaRex: " + path + ". " + ex.Message);
                }
            }

            return true;
        }

        public static bool IsFileClosed(string path)
        {
            return ZendaRex.Helper.Files.FilesUtility.IsFileClosed( path , 30.0);
        }
        
        // Same as this http://stackoverflow.com/a/30809288
        public static void TryMoveFile(string path, string destFolder)
        {
            // Opens the source read-only with FileShare.Delete, so the same handle can stay open
            // while File.Delete removes the file. Copies it to an available name in destFolder,
            // then deletes the source.
            try
            {
                using (System.IO.FileStream inputStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Delete))
                {
                    // Lock length: 0 for an empty file, otherwise Length - 1; a 10-byte file gives
                    // Lock(0, 9).
                    long fileLockOffset = 0;
                    if (inputStream.Length > 0)
                        fileLockOffset = inputStream.Length - 1;
                    inputStream.Lock(0, fileLockOffset);

                    // Create DestFilepath
                    string filename = Path.GetFileName(path);
                    // The destination name comes from GetAvailablePath for this file name in
                    // destFolder.
                    string destFilePath = ZendaRex.Helper.Folder.FolderUtility.GetAvailablePath(filename, destFolder, false);
                    
                    // read locked file
                    using (Stream streamWriter = File.OpenWrite(destFilePath))
                    {
                        // The stream was just opened, so copying starts at byte 0 and runs in
                        // Default_Buffer_Size chunks.
                        inputStream.CopyTo(streamWriter, ConstsToRefactor.Default_Buffer_Size);
                    }

                    // write to dest folder and delete original
                    File.Delete(path);

                    // Unlock comes after the delete; on Windows the deleted file goes away when
                    // the last handle is closed.
                    inputStream.Unlock(0, fileLockOffset);
                }
            }
            catch (Exception ex)
            {
               // Any failure at any step is only written to debug output. If it happens after the
               // copy, the copy stays in destFolder and the source stays where it was.
               Debug.WriteLine("FILE LOCKED: " + ex.Message);
            }
        }
        /// <summary>
        /// First saves the template's associated files next to tempFilePath, then builds the hidden
        /// fields in this order: the document's own values, selected values it lacks, then the user
        /// display name. Every class, name and value is HTML-encoded before it goes into the
        /// single-quoted attributes.
        /// </summary>
        internal static StringBuilder GetPropertiesAsHiddenHtmlInputFields(MeltaRex.Domain.Context.SessionBase session, string tempFilePath, Doc docInfo, string className, string url, List<KeyValuePair<int, string>> selectedPropValues, string userDisplayName)
        {
            StringBuilder stb = new StringBuilder();

            // add my associated docs to desktop - only works for eforms not pdfs
            EFormReportHelper.SaveOutTemplateAssociatedFilesToDisk(Path.GetDirectoryName(tempFilePath), docInfo, url);

            // Values with a blank display name get no field.
            foreach (PropValues.Entities.PropValueAndType prop in docInfo.PropValueAndTypes)
            {
                if(string.IsNullOrWhiteSpace(prop.Value_Display_Name))
                    continue;

                stb.AppendLine("<input class='" + System.Net.WebUtility.HtmlEncode(className) + "' type='hidden' name='" + System.Net.WebUtility.HtmlEncode("[" + ZendaRex.Helper.Enums.Helper.GetEnumDescriptionAttributeValue(prop.Property_Type_Category) + "].[" + prop.Property_Type_System_Name + "]") + "' value='" + System.Net.WebUtility.HtmlEncode(prop.Value_Display_Name) + "'/>");
            }

            AddSelectedValuesIfDontExist(session, docInfo, className, selectedPropValues, stb);

            AddUserDisplayNameAsEFormPropValue(docInfo, className, userDisplayName, stb);

            return stb;
        }

        /// <summary>
        /// Adds the display-name field only when the document has no EForm "UserDisplayName" value,
        /// so the field is not written twice.
        /// </summary>
        private static void AddUserDisplayNameAsEFormPropValue(Doc docInfo, string className, string userDisplayName, StringBuilder builder)
        {
            // Account for more than one of this event being triggered (whether file is updated etc.)
            if (IfUserDisplayNameIndexAlreadyExists(docInfo))
                return;

            AddUserDisplayNameIndex(className, userDisplayName, builder);
        }

        private static void AddUserDisplayNameIndex(string className, string userDisplayName, StringBuilder builder)
        {
            builder.AppendLine("<input class='" + System.Net.WebUtility.HtmlEncode(className) + "' type='hidden' name='" + System.Net.WebUtility.HtmlEncode("[" + ZendaRex.Helper.Enums.Helper.GetEnumDescriptionAttributeValue(PropTypes.PropType.EnumPropertyCategory.EForm) + "].[" + USER_DISPLAY_NAME_SYSTEM_NAME + "]") + "' value='" + System.Net.WebUtility.HtmlEncode(userDisplayName) + "'/>");
        }

        /// <summary>
        /// Both the system name and the EForm category must match; the same name under another
        /// category does not count.
        /// </summary>
        private static bool IfUserDisplayNameIndexAlreadyExists(Doc docInfo)
        {
            if (docInfo.PropValueAndTypes.Exists(val => val.Property_Type_System_Name == USER_DISPLAY_NAME_SYSTEM_NAME && val.Property_Type_Category == PropTypes.PropType.EnumPropertyCategory.EForm))
                return true;

            return false;
        }

        /// <summary>
        /// Writes a field for each (property type id, value) pair, unless the document's
        /// user-defined values already hold a non-blank value for that type or the selected value
        /// is blank. Example: with (12, "Open") selected and type 12 already holding "Closed", no
        /// field is added for 12. A null or empty list adds nothing.
        /// </summary>
        private static void AddSelectedValuesIfDontExist(MeltaRex.Domain.Context.SessionBase session, Doc docInfo, string className, List<KeyValuePair<int, string>> selectedPropValues, StringBuilder builder)
        {
            if (selectedPropValues == null || selectedPropValues.Count == 0)
                return;

            foreach (KeyValuePair<int, string> val in selectedPropValues)
            {
                if (docInfo.PropValueAndTypeUserDefined.Exists(val2 => val2.Property_Type_ID == val.Key && !string.IsNullOrWhiteSpace(val2.Value_Display_Name)))
                    continue;

                // Dont add these if they are empty
                if(string.IsNullOrWhiteSpace(val.Value))
                {
                    continue;
                }

                // The type's category and system name come from the session cache by id, and they
                // form the field name.
                PropTypes.PropType propType = session.SqlDataCache.GetPropTypeById(val.Key);
                string enumDescriptionValue = ZendaRex.Helper.Enums.Helper.GetEnumDescriptionAttributeValue(propType.Type_Category);
                string inputName = "[" + enumDescriptionValue + "].[" + propType.Type_System_Name + "]";

                builder.AppendLine("<input class='" + System.Net.WebUtility.HtmlEncode(className) + "' type='hidden' name='" + System.Net.WebUtility.HtmlEncode(inputName) + "' value='" + System.Net.WebUtility.HtmlEncode(val.Value) + "'/>");
            }
        }
    }
}
