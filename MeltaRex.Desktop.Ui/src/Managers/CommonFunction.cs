/*
 * Static helpers used by the desktop UI to open, print and send documents, delete or permanently
 * remove documents and folders, check file access and locks, and set up folders and registry keys.
 * Opening flows from Open_Files through openFileBackgroundWorker_DoWork and OpenDocument into
 * Run_File_Process and StartProcess, either on a BackgroundWorker thread or inline on the caller's
 * thread. Most helpers share state through DesktopContextBase.CurrentSession. That includes the
 * OpenFileManager list, which Create_File_Process adds to and
 * ClearOpenFilesAndPreviewFilesFromTempDirectories prunes. Long batch operations show a
 * UiProgressBar, check its Cancelled flag after each item and close it in a finally block. When
 * the session is VERS compliant, deletes also record change details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.DataInterface;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocData.UseCases;
using MeltaRex.Domain.DocGroupTrees;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.DocLocks;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Vers;
using MeltaRex.Domain.Nodes;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.IoErrorHandling.IoCloud;
using MeltaRex.Domain.OpenFile;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.Sequence;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using ZendaRex.Helper.UnManagedCode;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ComponentModel;
using System.Security.Permissions;

namespace MeltaRex.Desktop.Ui.Managers
{
    using System.Collections;

    using ZendaRex.Helper.Desktop.Controls;
    using ZendaRex.Helper.List;
    using ZendaRex.Helper.Registry;
    using ZendaRex.Helper.Sql;
    using ZendaRex.Helper.Xml;

    using MeltaRex.Domain.SecurityAccess.Entities;
    using MeltaRex.Domain.Sequence;
    using MeltaRex.Domain.SystemInfo;
    using MeltaRex.NetTiers.Data;
    using MeltaRex.NetTiers.Entities;
    using MeltaRex.NetTiers.Services;


    using Microsoft.Win32;

    /// <summary>
    /// Holds only static members plus one nested class. Shared state lives in the session, in the
    /// static _printerName cache and in the static flag below.
    /// </summary>
    public class CommonFunction
    {
        

        public static bool ComLoadFileBackgroundWorkerRunning { get; set; }

        /// <summary>
        /// Colours a list cell's text for one property column. A row whose Tag is not a Doc falls
        /// back to black, and so does a Doc with zero or several values of that property type.
        /// Otherwise the Doc's sub-property values whose parent detail type equals that type are
        /// handed to the styling workflow. Example: a Doc with one value of type 14 and
        /// sub-properties with parents 14 and 20 passes only the parent-14 entry.
        /// </summary>
        public static Color GetStylingForeColourForListViewItem(ListViewItem item, int propTypeId)
        {
            if (!(item.Tag is MeltaRex.Domain.Docs.Entities.Doc)) return Color.Black;

            MeltaRex.Domain.Docs.Entities.Doc indexes = (MeltaRex.Domain.Docs.Entities.Doc)item.Tag;
            List<PropValueAndType> subItemPropValues =
                indexes.PropValueAndTypes.FindAll(val => val.Property_Type_ID == propTypeId);

            if (subItemPropValues.Count != 1) return Color.Black;

            var indexesForSubProperties =
                indexes.PropValueAndTypeSubProperty.FindAll(val => (val.ParentTypeIdForDetailTypes ?? (int?)null) == (subItemPropValues[0].Property_Type_ID));

            return GetStylingColourForListViewItem(indexesForSubProperties);
        }

        /// <summary>
        /// The row background comes from the Doc's DocumentInfo property named Highlight_Colour.
        /// Its display text is used as a colour name, so a value of Yellow gives that named colour.
        /// Rows without a Doc tag, or without that property, stay white.
        /// </summary>
        public static Color GetStylingBackColourForListViewItem(ListViewItem item)
        {
            if (!(item.Tag is MeltaRex.Domain.Docs.Entities.Doc)) return Color.White;

            MeltaRex.Domain.Docs.Entities.Doc indexes = (MeltaRex.Domain.Docs.Entities.Doc)item.Tag;

            var indexForStyling = (from val in indexes.PropValueAndTypes
                                   where val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo
                                         && val.Property_Type_System_Name == "Highlight_Colour"
                                   select val).FirstOrDefault();

            return indexForStyling == null ? Color.White : Color.FromName(indexForStyling.Value_Display_Name);
        }

        /// <summary>
        /// Builds a new workflow engine and styling trigger on every call. The sub-property values
        /// must be set on the trigger before RunWorkflowByTrigger. The colour returned is whatever
        /// the workflows leave on the trigger once the run returns.
        /// </summary>
        public static Color GetStylingColourForListViewItem(List<PropValueAndType> subPropValues)
        {
            WorkflowEngineManagerUiCore workflowManager = new WorkflowEngineManagerUiCore();
            OnStylingPropertyLookupListsTrigger trigger = new OnStylingPropertyLookupListsTrigger(DesktopContextBase.CurrentSession);

            trigger.SubPropValuesForProperty = subPropValues;

            workflowManager.RunWorkflowByTrigger(trigger);

            return trigger.GetStylingColour;
        }

        /// <summary>
        /// Sets up the timer-based workflow triggers before the application-start triggers. Each
        /// uses its own newly created manager.
        /// </summary>
        internal static void InitalizeOnLoginWorkflowTriggers()
        {
            TimerTriggersManager manager = new TimerTriggersManager();
            manager.InitalizeTimerTriggers();

            ApplicationStartsTriggersManager applicationStartsTriggersManager = new ApplicationStartsTriggersManager();
            applicationStartsTriggersManager.InitalizeWhenApplicationStartsWorkflowTriggers();
        }

        /// <summary>
        /// Parses a property path of the form [Category].[Name] or [Category].[Parent].[Sub] and
        /// returns only the system name. Text without a dot returns null. Brackets and surrounding
        /// spaces are stripped from each part. With three parts and a non-blank third part, the
        /// third part is returned, so "[Document Info].[Parent].[Code]" gives Code. Otherwise the
        /// second part is returned, so "[Document Info].[Document_Title]" gives Document_Title.
        /// </summary>
        internal static string GetUserDefinedPropTypeSystemNameFromText(string text)
        {
            PropType.EnumPropertyCategory cat = PropType.EnumPropertyCategory.UserDefined;

            // Every dot splits the text, so a name that itself contains a dot produces extra
            // parts. With four or more parts, the second part is returned.
            string[] arr = text.Trim().Split(new[] { "." }, StringSplitOptions.None);

            if (arr.Length < 2) return null;

            string displayCategory = arr[0].Replace("[", "").Replace("]", "").Trim();
            string propTypeSystemName = arr[1].Replace("[", "").Replace("]", "").Trim();

            if (arr.Length == 3 && !string.IsNullOrWhiteSpace(arr[2].Replace("[", "").Replace("]", "").Trim()))
            {
                propTypeSystemName = arr[2].Replace("[", "").Replace("]", "").Trim();
                cat = PropType.EnumPropertyCategory.SubProperty;
            }

            else
            {
                // I am using litterals here because they should not be constants... the word cannot be changed in the product therefore only the litberal should be changed here
                switch (displayCategory)
                {
                    // Category labels must match exactly, including case. An unlisted label keeps
                    // the UserDefined default set at the top.
                    case "User Defined":
                        cat = PropType.EnumPropertyCategory.UserDefined;
                        break;
                    case "Document Info":
                        cat = PropType.EnumPropertyCategory.DocumentInfo;
                        break;
                    case "File Metadata":
                        cat = PropType.EnumPropertyCategory.FileMetaData;
                        break;
                    case "Email Metadata":
                        cat = PropType.EnumPropertyCategory.EmailMetaData;
                        break;

                    case "External Metadata":
                        cat = PropType.EnumPropertyCategory.ExternalMetaData;
                        break;
                    case "Formstorm Metadata":
                        cat = PropType.EnumPropertyCategory.FormStormMetaData;
                        break;
                    case "Property Details":
                        cat = PropType.EnumPropertyCategory.SubProperty;
                        break;
                    case "SubProperty":
                        cat = PropType.EnumPropertyCategory.SubProperty;
                        break;
                    case "Workflow":
                        cat = PropType.EnumPropertyCategory.Workflow;
                        break;
                }
            }
           
            return propTypeSystemName;
        }
        /// <summary>
        /// Copies one set of property values onto every Doc in the list. Values with blank display
        /// text are skipped. Non-static UserDefined values are attached through AddProperty. The
        /// DocumentInfo values Document_Title and Document_Summary overwrite the Doc's own fields.
        /// All other values are ignored. Example: two docs and three usable values leave each doc
        /// with all three applied.
        /// </summary>
        public static void AddPropertyListToDocumentList(List<PropValueAndType> propertyList, List<MeltaRex.Domain.Docs.Entities.Doc> docInfoList)
        {
            foreach (MeltaRex.Domain.Docs.Entities.Doc indexes in docInfoList)
            {
                foreach (PropValueAndType property in propertyList)
                {
                    if (string.IsNullOrWhiteSpace(property.Value_Display_Name))
                    {
                        continue;
                    }

                    if ((property.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined) && (!property.Property_Type_Static))
                    {
                        indexes.AddProperty(property, true);
                        continue;
                    }

                    if ((property.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo) && (property.Property_Type_System_Name == "Document_Title"))
                    {
                        indexes.Document_Title = property.Value_Display_Name;
                        continue;
                    }

                    if ((property.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo)
                        && (property.Property_Type_System_Name == "Document_Summary"))
                    {
                        indexes.Document_Summary = property.Value_Display_Name;
                    }
                }
            }
        }

        /// <summary>
        /// Downloads a plain-text reply from a fixed external service and returns it only if it
        /// parses as an IP address. Any network, decoding or parsing failure is swallowed and the
        /// placeholder text is returned, so the caller always gets a string.
        /// </summary>
        public static string GetExternalIp()
        {
            string ip = "Cannot resolve IP";

            try
            {
                string uriString = "http://www.whatismyip.com/automation/n09230945.asp";
                WebClient webClient = new WebClient();

                UTF8Encoding utf8 = new UTF8Encoding();

                string response = utf8.GetString(webClient.DownloadData(uriString));
                IPAddress tempAddressIgnore = IPAddress.Parse(response);

                ip = tempAddressIgnore.ToString();
            }
            catch (Exception)
            {
            }

            return ip;
        }

        /// <summary>
        /// Gets the session's tracking record for path, or creates one, and binds it to the Doc.
        /// Can_Save is reset to false and the file's current write time on disk is stored.
        /// File.GetLastWriteTime does not throw for a missing file; it returns a fixed early date
        /// instead. The record goes into the OpenedFiles list, which the temp cleanup later
        /// searches by FullPath.
        /// </summary>
        internal static OpenFile Create_File_Process(MeltaRex.Domain.Docs.Entities.Doc docInfo, string path)
        {
            
            OpenFile findFile =
                DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles.Find(g => g.FullPath == path);

            // New record so file must be created
            if (findFile == null)
            {

                findFile = new Domain.OpenFile.OpenFile(path);
            }

            findFile.Document_Info = docInfo;
            findFile.Can_Save = false;
            findFile.Accurate_Last_Write_Time = File.GetLastWriteTime(path);

            DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles.Add(findFile);

            return findFile;

        }

        /// <summary>
        /// Shorthand for opening with the default verb: no action or argument, no cover sheet, no
        /// browser printing, the latest version of each document and an empty eForm item list.
        /// </summary>
        internal static bool Open_Files(List<int> documentIdList, bool isAsync)
        {
            return Open_Files(documentIdList, (string)null, (string)null, false, false, true, new ZendaRexList<KeyValuePair<string, string>>(), isAsync);
        }

        /// <summary>
        /// Open the selected documents with the default viewer.
        /// </summary>
        internal static bool Open_Files(List<int> documentIdList, string action, string addtionalArgument,
            bool printCoverSheet, bool printByWebBrowserControl, bool getLatestVersion, List<KeyValuePair<string,string>> ioTemplateAdditionalPropItems, bool isAsync)
        {
            // More documents than the configured limit trigger a Yes/No prompt. Answering No
            // returns false before any status control or worker exists. Example: with a limit of
            // 10, opening 11 asks and opening 10 does not.
            if (documentIdList.Count > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
                if (DialogResult.No ==
                    MessageManager.Show_Question_YesNo("You are opening " + documentIdList.Count + " files. Do you wish to continue?"))
                    return false;

            string title = "Opening Files";
            // The action is compared in lower case, so "Print" and "PRINTTO" both switch the
            // status title to printing.
            if (action != null && (action.ToLower() == "print" || action.ToLower() == "printto"))
            {
                title = "Printing Files";
            }

            // The status control is added before work starts and removed in the completion
            // handler. It also carries the Cancelled flag that DoWork checks after each document.
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus(title, documentIdList.Count);

            OpenFileBackgroundWorker openFileBackgroundWorker = new OpenFileBackgroundWorker();
            openFileBackgroundWorker.EFormAdditionalPropItems = ioTemplateAdditionalPropItems;
            openFileBackgroundWorker.UserControlStatus = userControlStatus;
            openFileBackgroundWorker.WorkerReportsProgress = true;
            openFileBackgroundWorker.DocumentIdList = documentIdList;
            openFileBackgroundWorker.Action = action;
            openFileBackgroundWorker.AddtionalArgument = addtionalArgument;
            openFileBackgroundWorker.PrintCoverSheet = printCoverSheet;
            openFileBackgroundWorker.PrintByWebBrowserControl = printByWebBrowserControl;
            openFileBackgroundWorker.GetLatestVersion = getLatestVersion;

            // Async mode runs DoWork on a worker thread and returns at once. The completion
            // handler runs when the work ends.
            if (isAsync)
            {
                openFileBackgroundWorker.DoWork += openFileBackgroundWorker_DoWork;
                openFileBackgroundWorker.RunWorkerCompleted += openFileBackgroundWorker_RunWorkerCompleted;
                openFileBackgroundWorker.RunWorkerAsync(openFileBackgroundWorker);
            }
            else
            {
                // Sync mode calls the same two handlers directly on the calling thread with
                // hand-built event args. The completion args carry the worker as the result, with
                // no error and no cancellation, matching what DoWork hands back on the async path.
                DoWorkEventArgs doWorkEventArgs = new DoWorkEventArgs(openFileBackgroundWorker);
                openFileBackgroundWorker_DoWork(null, doWorkEventArgs);

                RunWorkerCompletedEventArgs runWorkerCompletedEventArgs = new RunWorkerCompletedEventArgs(openFileBackgroundWorker, null, false);
                openFileBackgroundWorker_RunWorkerCompleted(null, runWorkerCompletedEventArgs);
            }

            // True is returned whenever the prompt was not declined and no exception escaped. It
            // does not report whether each document opened.
            return true;
        }



        /// <summary>
        /// Completion handler for both modes. It relies on DoWork having set e.Result to the
        /// worker, and uses that to remove the status control from the dock.
        /// </summary>
        internal static void openFileBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OpenFileBackgroundWorker fileBackgroundWorker = (OpenFileBackgroundWorker)e.Result;

            if (fileBackgroundWorker.UserControlStatus != null)
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(fileBackgroundWorker.UserControlStatus);
        }

        internal static void openFileBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            OpenFileBackgroundWorker openFileBackgroundWorker = (OpenFileBackgroundWorker)e.Argument;
            // The result is set before any work is done, so an early return for a missing temp
            // folder or a cancel still lets the completion handler find and remove the status
            // control.
            e.Result = openFileBackgroundWorker;

            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            string tempFolder;

            // Without a usable temp open-file folder nothing opens at all. The folder path itself
            // is not used further here.
            if (!Helper.GetTempOpenFileFolder(out tempFolder)) return;

            // Documents are handled one at a time in list order. Cancel is checked only after a
            // document finishes, so the one in progress always completes.
            foreach (int documenttId in openFileBackgroundWorker.DocumentIdList)
            {
                MeltaRex.Domain.Docs.Entities.Doc docInfo = docManager.Read_Document_Info_ByID(documenttId, null);

                OpenDocument(docInfo, openFileBackgroundWorker);

                if (openFileBackgroundWorker.UserControlStatus != null && openFileBackgroundWorker.UserControlStatus.Cancelled)
                    return;
            }
        }

        /// <summary>
        /// Opens or prints one Doc. It may first swap in the latest version, then runs access and
        /// sequence checks for stored documents. It then writes the file out, records the download
        /// on the Doc and launches the file NumberOfCopies times. eForm documents skip the disk
        /// copy and are opened through a link URL instead.
        /// </summary>
        private static void OpenDocument(MeltaRex.Domain.Docs.Entities.Doc docInfo, OpenFileBackgroundWorker openFileBackgroundWorker)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            BLSecurityManager securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            if (openFileBackgroundWorker.GetLatestVersion)
            {
                // When the latest version has a different ID, the Doc is reloaded under that ID,
                // so every later step works on the newest version.
                DocVersion latestVersionDoc = docManager.ReadLatestVersionByID(docInfo.Document_ID);

                if (docInfo.Document_ID != latestVersionDoc.Document_ID)
                    docInfo = docManager.Read_Document_Info_ByID(latestVersionDoc.Document_ID, null);
            }

            // Negative IDs skip the access and sequence checks here, and also the download
            // bookkeeping further down.
            if (docInfo.Document_ID >= 0)
            {
                // Access is checked only when security is on for the session. A denied document
                // shows a warning naming its ID and returns, and the rest of the list still goes
                // ahead.
                if (DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                    (!securityManager.User_Has_Access_To_Document(DesktopContextBase.CurrentSession.Current_Login_User.User_ID, docInfo.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Open)))
                {
                    MessageManager.Show_Warning(
                        string.Format(MeltaRex.Domain.MessageStrings.Message_Access_Denied_Cannot_Open_Document,
                                      docInfo.Document_ID));
                    return;
                }

                // A document with a sequence code must pass FormManager's sequence check before it
                // opens. A document without one opens without that check.
                NetTiers.Entities.Sequence sequence = SequenceUtility.GetDocumentSequenceCode(docInfo.Document_ID);

                if (sequence != null)
                {
                    if (!FormManager.CheckSequenceOnDocument(sequence))
                    {
                        return;
                    }
                }
            }

            // The profile setting chooses whether the saved-out file uses the display name or the
            // stored file name.
            bool bUseDisplayFileName = Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);

            string path = Helper.GetFileNameOutOpenFile(docInfo, bUseDisplayFileName, true);
            int onlyIfNotCachedByteSize = 0;

            try
            {
                // eForm documents and eForm masters never touch disk. A link is built and its URL
                // is launched through the shell, and the method returns, so copies and print
                // actions do not apply to them.
                if (docInfo.IsEForm() || docInfo.IsEFormMaster())
                {
                    IoCloudDocLinkMaker eformdocLinkMaker = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, docInfo);
                    eformdocLinkMaker.Execute();

                    Run_File_Process(eformdocLinkMaker.GetUrl(), null, null, false, false, docInfo);
                    return;
                }

                // Writes the document content to path, passing the status control and an empty
                // list of key/value items to the reader.
                DocDataReader_ToDisk docDataReader = new DocDataReader_ToDisk(DesktopContextBase.CurrentSession, docInfo, path, onlyIfNotCachedByteSize, openFileBackgroundWorker.UserControlStatus, new List<KeyValuePair<int, string>>());
                docDataReader.Execute();

                if (path == null)
                    return;

                // Only save once we have success in reading file
                if (!(docInfo.Document_ID < 0))
                {
                    // The write time is read back from the file just written, so the stored value
                    // matches what is on disk now.
                    docInfo.Date_Last_Write_Time = File.GetLastWriteTime(path);
                    docInfo.Date_Last_Downloaded = DateTime.Now;
                    docInfo.User_ID_Last_Downloaded = DesktopContextBase.CurrentSession.Current_Login_User.User_ID;

                    DocPropsAndInfoSaver docSaver = new DocPropsAndInfoSaver(DesktopContextBase.CurrentSession, docInfo, false, false, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                    
                    docSaver.Execute();
                }

                // Runs once per copy. Print actions launch the print verb each time; plain opens
                // register an OpenFile record and start the viewer each time. A NumberOfCopies of
                // 0 or less launches nothing.
                for (int copyRun = 1; copyRun <= openFileBackgroundWorker.NumberOfCopies; copyRun++)
                {
                    if (openFileBackgroundWorker.Action != null && (openFileBackgroundWorker.Action.ToLower() == "printto" || openFileBackgroundWorker.Action.ToLower() == "print"))
                    {
                        Run_File_Process(path, openFileBackgroundWorker.Action, openFileBackgroundWorker.AddtionalArgument,
                                         openFileBackgroundWorker.PrintCoverSheet, openFileBackgroundWorker.PrintByWebBrowserControl, docInfo);
                    }
                    else
                    {
                        // Plain opens get their tracking record first, and the started process is
                        // then stored on it. The empty action string takes the non-print branch in
                        // Run_File_Process.
                        OpenFile openFile = Create_File_Process(docInfo, path);
                        openFile.File_Process = Run_File_Process(path, "", "", false, false, null);
                    }
                }

            }
            finally
            {
            }

        }

        /// <summary>
        /// Starts path through the shell, optionally as a print job. For print actions it swaps
        /// between print and printto when the file type registers only the other verb, and shows a
        /// message when it registers neither. It may print a cover sheet first, or print through a
        /// browser control instead of the shell. It returns the process, or null when printing was
        /// handed off, cancelled or unsupported. Example: "print" on a type with only printto
        /// becomes printto and asks for a printer.
        /// </summary>
        public static System.Diagnostics.Process Run_File_Process(string path, string action, string additionalArgument, bool printCoverSheet, bool printByWebBrowserControl, MeltaRex.Domain.Docs.Entities.Doc documentInfo)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = path;

            if (action != null && (action.ToLower() == "print" || action.ToLower() == "printto"))
            {
                // The verb list comes from the registered type of path's extension, so the outcome
                // depends only on that extension.
                if (action.ToLower() == "print" &&
                    (!PrintManager.DoesActionExistInVerbs(action, proc.StartInfo.Verbs)))
                {
                    action = "printto";
                }

                else if (action.ToLower() == "printto" &&
                    (!PrintManager.DoesActionExistInVerbs(action, proc.StartInfo.Verbs)))
                {
                    action = "print";
                }

                // Checked again after the swap, so this fires only when the type registers neither
                // verb.
                if (!PrintManager.DoesActionExistInVerbs(action, proc.StartInfo.Verbs))
                {
                    MessageManager.Show_Information("You cannot print this type of document from meltarex. Associate a different program in windows to the type of file and try again.");
                    return null;
                }

                // The cover sheet is rendered to its own rtf file and sent to print in a hidden
                // window before the document. StartProcess then waits after that print.
                if (printCoverSheet)
                {
                    PrintManager printManager = new PrintManager(DesktopContextBase.CurrentSession);
                    string coverPath = printManager.PrintCoverSheetRtf(documentInfo, path, "rtf");

                    System.Diagnostics.Process procHidden = new System.Diagnostics.Process();
                    procHidden.StartInfo.FileName = coverPath;
                    procHidden.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    procHidden.StartInfo.CreateNoWindow = true;
                    procHidden.StartInfo.Verb = "print";

                    StartProcess(procHidden, coverPath, "print");
                }

                // Browser-control printing replaces the shell print entirely. It waits five
                // seconds and returns null, so no process is handed back.
                if (printByWebBrowserControl)
                {
                    PrintManager printManager = new PrintManager(DesktopContextBase.CurrentSession);
                    printManager.PrintPath(path, false);
                    Thread.Sleep(5000);
                    return null;
                }

                // When the associated program's path ends with the reader executable named below,
                // that executable is launched directly with /t prefixed to the path as its
                // arguments. Every other program goes through the verb loop.
                string association = UnManagedCodeManager.GetAssociation(proc.StartInfo.FileName);

                if (association.EndsWith("AcroRd32.exe"))
                {
                    proc.StartInfo.FileName = "AcroRd32.exe";
                    proc.StartInfo.Arguments = "/t" + path;
                    proc.StartInfo.CreateNoWindow = true;
                }

                else
                {
                    proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    proc.StartInfo.FileName = path;
                    proc.StartInfo.ErrorDialog = false;

                    // The first registered verb matching the action is used and ends the loop.
                    // With no match, Verb stays unset and the default verb applies.
                    foreach (string s in proc.StartInfo.Verbs)
                    {
                        if (action == "print" && s.ToLower() == "print")
                        {
                            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                            proc.StartInfo.CreateNoWindow = true;
                            proc.StartInfo.Verb = s;
                            break;
                        }

                        if (action == "printto" && s.ToLower() == "printto")
                        {
                            proc.StartInfo.Verb = s;
                            proc.StartInfo.UseShellExecute = true;

                            // The printer is asked for only on the first printto of the process
                            // lifetime and reused from _printerName for every later job.
                            // Cancelling the dialog returns null and leaves the cache empty, so
                            // the next job asks again.
                            if (_printerName == null)
                            {
                                PrintDialog printDialog = new PrintDialog();

                                if (DialogResult.OK != FormManager.OpenCommonDialogInCenterOfMainForm(printDialog)) return null;

                                _printerName = printDialog.PrinterSettings.PrinterName;
                            }

                            // The printer name is quoted so a name with spaces reaches the printto
                            // verb as a single argument.
                            proc.StartInfo.Arguments = "\"" + _printerName + "\"";
                            break;
                        }
                    }
                }
            }
            else
            {
                // Non-print opens show a normal window and turn off the system error dialog, so a
                // failure to start comes back to StartProcess as an exception.
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                proc.StartInfo.ErrorDialog = false;
            }

            return StartProcess(proc, path, action);
        }

        /// <summary>
        /// Printer chosen for printto jobs, shared by every caller for the life of the process. It
        /// stays null until a printer dialog is accepted.
        /// </summary>
        private static string _printerName = null;

        /// <summary>
        /// Starts proc and, for print actions, blocks the calling thread for five seconds
        /// afterwards. A Win32Exception with the error code tested below shows a message for print
        /// actions; other actions instead open the shell's open-as routine for the file's
        /// extension. Win32Exceptions with other codes are swallowed. proc is returned on every
        /// path, even when it never started.
        /// </summary>
        internal static System.Diagnostics.Process StartProcess(System.Diagnostics.Process proc, string path, string action)
        {
            try
            {
                proc.Start();

                // Having Enterprise Signature (e2) with "Printing Helper" tool installed the start of a new thread
                // does not finish (Stays at the top of this process until print completely finishes) this means that the a new thread cannot
                // be started until this current print has finished. Therefore adding a 5 second delay after print seems to work...
                // Strange but I suppose its a bug with that printing tool.

                if (action != null && (action.ToLower() == "print" || action.ToLower() == "printto"))
                    Thread.Sleep(5000);
            }
            catch (Win32Exception ex)
            {
                // Only this one error code gets special handling. Any other Win32 failure falls
                // through, and proc is returned unstarted.
                if (ex.ErrorCode == -2147467259)
                {
                    if (action != null && (action.ToLower() == "print" || action.ToLower() == "printto"))
                    {
                        MessageManager.Show_Information("Cannot print file: " + path);
                        return proc;
                    }

                    // The fallback uses fixed system paths and passes only the extension, so
                    // report.xyz gives ".xyz" as the argument.
                    ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(@"C:\WINDOWS\system32\rundll32.exe");
                    startInfo.Arguments = @"C:\WINDOWS\system32\shell32.dll, OpenAs_RunDLL ." + Path.GetExtension(path);
                    Process.Start(startInfo);
                }
            }

            return proc;
        }

        public static bool Roll_Back_From_Log(int userID)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            return true;
        }

        /// <summary>
        /// Selects every item in the document view, but only when both the folder view and document
        /// view presenters exist. The folder presenter is fetched only to test that it exists.
        /// </summary>
        internal static void SelectAllFilesInFolder()
        {
            SmartFoldersPresenter foldersPresenter =
                        (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            if (foldersPresenter == null) return;

            SmartDocsPresenter smartDocsPresenter =
                (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (smartDocsPresenter == null) return;

            smartDocsPresenter.SelectAllObjects();
        }

        /// <summary>
        /// Soft-deletes folders and documents behind a progress dialog. A folder entry expands
        /// recursively into nodes, and each node's home-folder documents are deactivated before the
        /// node itself. A document entry is deactivated directly. In VERS mode the user must first
        /// enter change details, and every touched node and document ID is written to the history
        /// after the loop. The views are refreshed whatever the outcome.
        /// </summary>
        internal static void DeleteObjects(List<CacheObject> list)
        {
            // An empty list returns before any prompt or dialog.
            if (list.Count == 0) return;

            string changeDetailsHistory = null;
            List<KeyValuePair<UserLogObjectTypeEnumList, int>> changedFiles = new List<KeyValuePair<UserLogObjectTypeEnumList, int>>();

            if (DesktopContextBase.CurrentSession.IsVersCompliant)
            {
                // A null UI controller or a blank answer cancels the whole delete before anything
                // changes.
                changeDetailsHistory = DesktopContextBase.CurrentSession.UiController?.OpenFormChangeDetailsHistory();

                if (string.IsNullOrWhiteSpace(changeDetailsHistory)) return;
            }

            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            UiProgressBar uiProgressBar = new UiProgressBar();
            uiProgressBar.ShowLoadingDialog(list.Count, " Deleting folders/files...");
            try
            {
                foreach (CacheObject cacheObj in list)
                {
                    uiProgressBar.Step(string.Empty);
                    if (cacheObj.CacheItemType == CacheItemStructEnum.DocGroupNode)
                    {
                        // The recursive node list is limited to nodes the current user has View
                        // access to.
                        List<DocNode> nodelist = docManager.Select_Document_Group_Node_List_ByNodeID_Recursively(cacheObj.Id, SecurityAccess.EnumBitAccessMaskDocument.View, null, true);

                        foreach (DocNode node in nodelist)
                        {
                            changedFiles.Add(new KeyValuePair<UserLogObjectTypeEnumList, int>(UserLogObjectTypeEnumList.DocGroupNode, node.Node_ID));

                            List<int> retList = docManager.Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(
                                    DesktopContextBase.CurrentSession.Current_User_ID,
                                    node.Node_ID,
                                    SecurityAccess.EnumBitAccessMaskDocument.View,
                                    ConstsToRefactor.FolderStructureTreeId, true, false, (int)EnumSystemPropertyType.NodeFolderPosition, (int)NodeFolderPosition.EnumDocGroupNodeFolderPosition.HomeFolder,
                                    PropType.PropertyDataTypeEnum.INT, false);

                            foreach (int docInfoID in retList)
                            {
                                changedFiles.Add(new KeyValuePair<UserLogObjectTypeEnumList, int>(UserLogObjectTypeEnumList.Doc, docInfoID));
                                
                                DocDeactivator docDeactivator = new DocDeactivator(DesktopContextBase.CurrentSession, docInfoID);
                                docDeactivator.Execute();
                            }

                            NodeDeactivator nodeDeactivator = new NodeDeactivator(DesktopContextBase.CurrentSession, node, false);
                            nodeDeactivator.Execute();

                            // A failed node deactivation returns at once. Later nodes and objects
                            // are left alone and no change history is saved, although the finally
                            // block still closes the dialog and refreshes the views.
                            if (!nodeDeactivator.IsSuccessful()) return;
                        }
                    }

                    else if (cacheObj.CacheItemType == CacheItemStructEnum.DocInfoItem)
                    {
                        changedFiles.Add(new KeyValuePair<UserLogObjectTypeEnumList, int>(UserLogObjectTypeEnumList.Doc, cacheObj.Id));

                        DocDeactivator docDeactivator = new DocDeactivator(DesktopContextBase.CurrentSession, cacheObj.Id);
                        docDeactivator.Execute();
                    }

                    // Cancel is checked after each list entry, so a folder already started is
                    // finished first. History is still saved for the entries done before the
                    // break.
                    if (uiProgressBar.Cancelled)
                    {
                        break;
                    }
                }

                // Change history is written once for the whole batch, as DELETE_CHANGE_DETAILS,
                // using the text entered at the start.
                if (DesktopContextBase.CurrentSession.IsVersCompliant)
                {
                    VersManager versManager = new VersManager();
                    versManager.SaveChangeDetailsHistoryToObjectList(changedFiles, changeDetailsHistory, UserLogOperationTypeEnumList.DELETE_CHANGE_DETAILS);
                }

            }

            finally
            {
                uiProgressBar.Close();

                FormManager.Refresh_Form_ToolWindow_FileVersionHistory();

                FormManager.Full_Refresh_Form_DockContent_DocumentView(true, true);

                FormManager.Full_Refresh_All_Form_DockContent_Search();
            }
        }

        /// <summary>
        /// Copies the list view as tab-separated text with a header row. It takes every row when
        /// isSelectAll is true, otherwise only the selected rows in SelectedIndices order. Each
        /// cell is followed by a tab and each row ends with a newline, so a row A, B becomes "A",
        /// tab, "B", tab, newline. Every item needs at least as many sub-items as there are
        /// columns, or indexing throws. The dialog is closed even on failure.
        /// </summary>
        internal static void CopyListViewToClipboard(ListView lv, bool isSelectAll)
        {
            UiProgressBar uiProgressBar = new UiProgressBar();
            uiProgressBar.ShowLoadingDialog(null, "Copying text to clipboard...");

            try
            {
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < lv.Columns.Count; i++)
                {
                    sb.Append(lv.Columns[i].Text);
                    sb.Append("\t");
                }

                sb.Append("\n");

                if (isSelectAll)
                {
                    for (int i = 0; i < lv.Items.Count; i++)
                    {
                        for (int j = 0; j < lv.Columns.Count; j++)
                        {
                            sb.Append(lv.Items[i].SubItems[j].Text);
                            sb.Append("\t");

                        }

                        sb.Append("\n");
                    }
                }
                else
                {
                    for (int i = 0; i < lv.SelectedIndices.Count; i++)
                    {
                        for (int j = 0; j < lv.Columns.Count; j++)
                        {
                            sb.Append(lv.Items[lv.SelectedIndices[i]].SubItems[j].Text);
                            sb.Append("\t");

                        }

                        sb.Append("\n");
                    }
                }

                // Clipboard.SetText rejects an empty string and needs an STA thread. The header
                // row alone keeps the text non-empty.
                Clipboard.SetText(sb.ToString());
            }
            finally
            {
                uiProgressBar.Close();
            }
        }

        /// <summary>
        /// Gives the same output as CopyListViewToClipboard with isSelectAll set to false: the
        /// header plus the selected rows.
        /// </summary>
        internal static void CopyListViewSelectedRowsToClipboard(ListView lv)
        {
            UiProgressBar uiProgressBar = new UiProgressBar();
            uiProgressBar.ShowLoadingDialog(null, "Copying text to clipboard...");
            try
            {
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < lv.Columns.Count; i++)
                {
                    sb.Append(lv.Columns[i].Text);
                    sb.Append("\t");
                }

                sb.Append("\n");

                for (int i = 0; i < lv.SelectedIndices.Count; i++)
                {
                    for (int j = 0; j < lv.Columns.Count; j++)
                    {
                        sb.Append(lv.Items[lv.SelectedIndices[i]].SubItems[j].Text);
                        sb.Append("\t");

                    }

                    sb.Append("\n");
                }

                Clipboard.SetText(sb.ToString());
            }
            finally
            {
                uiProgressBar.Close();
            }
        }

        public static void Delete_Object_Thread(object state)
        {
        }

        /// <summary>
        /// Reads property values from an XML file whose first table has Value and TypeId columns.
        /// Each row's trimmed value is added to the Doc, with the type ID passed as text. A missing
        /// file does nothing. A data set with no tables, or without those columns, throws.
        /// </summary>
        internal static void LoadIndexesFromIoxmlFile(string xmlPath, MeltaRex.Domain.Docs.Entities.Doc doc)
        {
            if (!File.Exists(xmlPath)) return;

            DataSet ds = ZendaRex.Helper.Xml.Utility.GetDataSetFromXmlFile(xmlPath);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string value = row["Value"].ToString().Trim();
                string typeId = row["TypeId"].ToString();

                doc.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession, value, typeId, true, false);
            }
        }


        /// <summary>
        /// Maps columns of an XML file onto property types. Each mapping entry pairs a property
        /// type ID (the Key, as text) with a column name (the Value). For every row, each non-blank
        /// cell whose column is mapped and whose key parses as an integer is added to the Doc.
        /// Example: mapping ("12", "Invoice") with an Invoice cell of " 100 " adds "100" to type
        /// 12. A key of "abc" is skipped.
        /// </summary>
        internal static void LoadIndexesFromXmlFile(string xmlPath, MeltaRex.Domain.Docs.Entities.Doc document, List<KeyValuePair<string, string>> mapping, bool deleteAfteRead)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(xmlPath) || !File.Exists(xmlPath)) return;

                string xml = File.ReadAllText(xmlPath);
                // The escaped text is written back over the source file before parsing, so the
                // file on disk changes even if the load then fails.
                xml = xml.Replace("&", "&amp;");
                xml = xml.Replace("'", "&apos;");
                xml = xml.Replace("\"", "&quot;");
                File.WriteAllText(xmlPath, xml);

                DataSet ds = ZendaRex.Helper.Xml.Utility.GetDataSetFromXmlFile(xmlPath);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    foreach (object column in ds.Tables[0].Columns)
                    {
                        string value = dr[column.ToString()].ToString().Trim();

                        if (string.IsNullOrEmpty(value))
                        {
                            continue;
                        }

                        // Only the first mapping entry for a column is used. If two IDs map to the
                        // same column, the second one is ignored.
                        if (!mapping.Exists(val => val.Value == column.ToString()))
                        {
                            continue;
                        }

                        string columnName = mapping.Find(val => val.Value == column.ToString()).Key;

                        int id = -1;

                        if (!int.TryParse(columnName, out id))
                        {
                            continue;
                        }

                        document.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession, value, id, false, false);
                    }
                }

                // A failed delete is ignored, so a file still in use does not undo an import that
                // already succeeded.
                if (deleteAfteRead)
                {
                    try
                    {
                        File.Delete(xmlPath);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Formats a method as its reflected type's full name, a dot, then MethodBase.ToString, for
        /// example "Namespace.Type.Void Save(Int32)".
        /// </summary>
        internal static string Get_Method_Name(System.Reflection.MethodBase methodBase)
        {
            return methodBase.ReflectedType + "." + methodBase;
        }

        /// <summary>
        /// Check if the file is locked. Can only be used when the file needs to be completely locked.
        /// Not just checking if it exists and can be read as this will return true even though it has
        /// partially downloaded.
        /// </summary>
        internal static bool IsFileLocked(string fileName)
        {
            // Opening for read-write with no sharing fails with an IOException while any other
            // handle is open, and that counts as locked. FileNotFoundException is an IOException
            // too, so a missing file also reads as locked. Access-denied and other non-IO errors
            // read as not locked.
            try
            {
                FileStream fileStream = null;
                try
                {
                    FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    fileStream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                catch (System.IO.IOException)
                {
                    return true;
                }
                finally
                {
                    // The probe handle is closed at once so the check itself leaves no lock
                    // behind.
                    if (fileStream != null) fileStream.Close();
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens for read with no sharing. Any failure at all, including a missing file or denied
        /// access, gives false, so false cannot tell a locked file from an absent one.
        /// </summary>
        internal static bool IsFileReady(String sFilename)
        {
            // If the file can be opened for exclusive access it means that the file
            // is no longer locked by another process.
            try
            {
                using (System.IO.FileStream inputStream = System.IO.File.Open(sFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Check we have access to read the file.
        /// </summary>
        internal static bool Have_Read_File_Access(string fileName)
        {
            // Null returns false without throwing. ReadWrite sharing lets the open succeed while
            // another process holds the file for writing, so this tests permission, not locking.
            if (fileName == null) return false;

            try
            {
                FileStream fStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                fStream.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reading Length forces the file's attributes to be fetched. A missing file or denied
        /// access throws there and gives false.
        /// </summary>
        internal static bool Have_Security_Access(string fileName)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(fileName);
                long length = fileInfo.Length;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes data to path, creating the folder first and replacing any existing file. The path
        /// must include a directory part, since an empty directory name cannot be created. Errors
        /// go back to the caller.
        /// </summary>
        internal static void Write_FileStream_To_Disk(byte[] data, string path)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                    Directory.CreateDirectory(Path.GetDirectoryName(path));

                using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                    {
                        binaryWriter.Write(data);
                        binaryWriter.Close();
                    }

                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal static string[] Get_Preview_File_Exclude_Filter_List()
        {
            // The setting is split on each delimiter character, and empty pieces from doubled or
            // trailing delimiters are dropped.
            List<string> retList = new List<string>(DesktopContextBase.CurrentSession.UserProfileSettings.Preview_File_Exclude_Filter.ToString().Split(SessionBase.Delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            return retList.ToArray();
        }

        internal static string[] Get_File_Index_Type_Ignore_List()
        {
            // Same split as the preview exclude list, applied to the document metadata ignore
            // setting.
            List<string> retList = new List<string>(DesktopContextBase.CurrentSession.UserProfileSettings.Document_Metadata_Ignore_List.ToString().Split(SessionBase.Delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            return retList.ToArray();
        }

        internal static string[] Get_Email_Index_Type_Ignore_List()
        {
            // Same split, applied to the email metadata ignore setting.
            List<string> retList = new List<string>(DesktopContextBase.CurrentSession.UserProfileSettings.Email_Metadata_Ignore_List.ToString().Split(SessionBase.Delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            return retList.ToArray();
        }

        /// <summary>
        /// Every entry must be an integer string. A single non-numeric entry makes Convert.ToInt32
        /// throw, and no list is returned.
        /// </summary>
        internal static int[] Get_Cover_Sheet_Index_Type_List()
        {
            List<string> retList = new List<string>(DesktopContextBase.CurrentSession.UserProfileSettings.Cover_Sheet_Index_Type_List.ToString().Split(SessionBase.Delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            List<int> retEnumList = new List<int>();

            foreach (string enumString in retList)
                retEnumList.Add(Convert.ToInt32(enumString));

            return retEnumList.ToArray();
        }

        

        /// <summary>
        /// Cleans the two temp folders. In the open-file folder, each closed file loses its
        /// tracking record and is deleted only when older than the configured age. In the preview
        /// folder, every closed file is deleted regardless of age. A failed delete is rethrown,
        /// which stops the rest of the cleanup.
        /// </summary>
        internal static void ClearOpenFilesAndPreviewFilesFromTempDirectories()
        {
            string tempOpenFileFolder;

            if (Helper.GetTempOpenFileFolder(out tempOpenFileFolder))
            {
                string[] filePaths = Directory.GetFiles(tempOpenFileFolder);

                foreach (string fileName in filePaths)
                {
                    // Files still open in another program are left alone and keep their tracking
                    // record.
                    if (Helper.IsFileClosed(fileName))
                    {
                        // The tracking record is removed even when the file is too new to delete,
                        // so such a file stays on disk but is no longer tracked.
                        if (DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles != null)
                        {
                            OpenFile file = DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles.Find(
                                o => o.FullPath == fileName);

                            if (file != null)
                                DesktopContextBase.CurrentSession.OpenFileManager.OpenedFiles.Remove(file);
                        }

                        try
                        {
                            // Files are deleted when their last write time is earlier than today
                            // minus the configured number of days. With 0 that means anything
                            // written before midnight today. A setting that does not parse throws
                            // and stops the cleanup.
                            int deleteTempFileAfterXDays = int.Parse(DesktopContextBase.CurrentSession.UserProfileSettings.Delete_Temp_Files_After_Days.ToString());

                            if (File.GetLastWriteTime(fileName) < DateTime.Today.AddDays(-deleteTempFileAfterXDays))
                                File.Delete(fileName);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }
            }

            string tempFolder = String.Empty;
            if (SettingsManager.GetTempPreviewFileFolder(out tempFolder))
            {
                string[] filePaths = Directory.GetFiles(tempFolder);

                foreach (string fileName in filePaths)
                {
                    if (Helper.IsFileClosed(fileName))
                    {
                        try
                        {
                            File.Delete(fileName);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Permanently removes each listed document together with every version in its version
        /// relationship. The call is refused outright in VERS mode. With security on, versions the
        /// user may not delete are skipped with a warning. The first failed delete returns at once
        /// and leaves the remaining IDs untouched. Cancel is checked after each listed ID.
        /// </summary>
        internal static void PermanentlyDeleteFiles(List<int> documentIdList )
        {
            // Null or empty input returns before the VERS check and before any dialog.
            if (documentIdList == null || documentIdList.Count == 0) return;

            string changeDetailsHistory = null;
            List<KeyValuePair<UserLogObjectTypeEnumList, int>> changedFiles = new List<KeyValuePair<UserLogObjectTypeEnumList, int>>();

            if (DesktopContextBase.CurrentSession.IsVersCompliant)
            {
                MessageManager.Show_Information("You cannot permanently delete documents when VERS is enabled");
                return;
            }

            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            BLSecurityManager securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            UiProgressBar uiProgressBar = new UiProgressBar();
            uiProgressBar.ShowLoadingDialog(documentIdList.Count, "Permanently deleting files...");
            try
            {
                foreach (int docId in documentIdList)
                {
                    uiProgressBar.Step(string.Empty);

                    // Deleting one listed ID reaches all of its related versions, not just the
                    // listed one.
                    List<DocVersion> retList = docManager.SelectDocumentVersionRelationshipListByID(docId);

                    foreach (DocVersion vers in retList)
                    {
                        changedFiles.Add(new KeyValuePair<UserLogObjectTypeEnumList, int>(UserLogObjectTypeEnumList.Doc, vers.Document_ID));

                        if (DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                            (!securityManager.User_Has_Access_To_Document(DesktopContextBase.CurrentSession.Current_User_ID, vers.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Delete)))
                        {
                            MessageManager.Show_Warning(
                                string.Format(MeltaRex.Domain.MessageStrings.Message_Access_Denied_Cannot_Delete_Document,
                                              vers.Document_ID));
                            continue;
                        }

                        if (!docManager.Delete_Document_Permanently(vers.Document_ID))
                            return;
                    }

                    if (uiProgressBar.Cancelled)
                    {
                        break;
                    }
                }

                if (DesktopContextBase.CurrentSession.IsVersCompliant)
                {
                    VersManager versManager = new VersManager();
                    versManager.SaveChangeDetailsHistoryToObjectList(changedFiles, changeDetailsHistory, UserLogOperationTypeEnumList.DELETED_PERMANENTLY_CHANGE_DETAILS);
                }

            }
            finally
            {
                uiProgressBar.Close();
            }
        }

        /// <summary>
        /// Collects the IDs of documents in the given node's home folder that the user can view,
        /// then passes them to PermanentlyDeleteFiles. That method refuses in VERS mode and asks
        /// for no confirmation of its own.
        /// </summary>
        internal static void EmptyRecyclerBin(DocNode recyclerBinNode)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<int> retList = docManager.Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(
                    DesktopContextBase.CurrentSession.Current_User_ID,
                    recyclerBinNode.Node_ID,
                    SecurityAccess.EnumBitAccessMaskDocument.View,
                    ConstsToRefactor.FolderStructureTreeId, false, false, (int)EnumSystemPropertyType.NodeFolderPosition, (int)NodeFolderPosition.EnumDocGroupNodeFolderPosition.HomeFolder,
                    PropType.PropertyDataTypeEnum.INT, false);

            PermanentlyDeleteFiles(retList);
        }

        /// <summary>
        /// Hands files to a shell send-to target by name. Only file names are passed, joined with
        /// |, and the temp open-file folder is given as their folder, so every path must already
        /// sit in that folder. Example: C:\T\a.doc and C:\T\b.pdf become "a.doc|b.pdf".
        /// </summary>
        internal static void SendTo_Process_Objects(string sendToName, List<string> listPaths)
        {
            string concatPaths = string.Empty;
            
            if (listPaths.Count == 0) return;

            for (int i = 0; i < listPaths.Count; i++)
                concatPaths = concatPaths + "|" + Path.GetFileName(listPaths[i]);

            // Drops the leading | added before the first name. The empty-list check above keeps
            // this from running on an empty string.
            concatPaths = concatPaths.Substring(1, concatPaths.Length - 1);

            string tempFolder;
            if (!Helper.GetTempOpenFileFolder(out tempFolder)) return;

            string fullTempPath = Path.GetFullPath(tempFolder);

            // The native helper must match the process bitness, because a process can only load a
            // library built for its own bitness.
            if (System.Environment.Is64BitProcess)
                UnManagedCodeManager64.SendToDropTarget(sendToName, Path.GetFullPath(tempFolder), concatPaths);
            else
                UnManagedCodeManager.SendToDropTarget(sendToName, fullTempPath, concatPaths);
        }

        /// <summary>
        /// Writes the cache objects out to temp paths first, then sends those paths. The reader's
        /// TempPaths must lie in the temp open-file folder used above.
        /// </summary>
        internal static void SendTo_Process_Objects(string sendToName, List<CacheObject> listIn)
        {
            DocDataReader_ToDiskAndTempPathWithCacheObjects datReader = new DocDataReader_ToDiskAndTempPathWithCacheObjects(DesktopContextBase.CurrentSession, listIn, false);
            datReader.Execute();

            SendTo_Process_Objects(sendToName, datReader.TempPaths);
        }

        internal static string GetFileNameOutPreview2(MeltaRex.Domain.Docs.Entities.Doc document)
        {
            // A new GUID per call keeps repeated previews of the same document from colliding.
            // Plain concatenation requires the folder value to end with a separator.
            return ConstsToRefactor.GetTempPreviewFolder() + Guid.NewGuid() + document.File_Extension;
        }

        /// <summary>
        /// Builds a preview path that does not clash with an existing file. It uses the file-safe
        /// display name plus the extension when the profile asks for display names and that name is
        /// non-empty. Otherwise it uses the stored output file name. Returns null when the preview
        /// folder is unavailable.
        /// </summary>
        internal static string GetFileNameOutPreview(MeltaRex.Domain.Docs.Entities.Doc document)
        {
            string tempFolder;
            if (!SettingsManager.GetTempPreviewFileFolder(out tempFolder)) return null;

            string tempFileName = string.Empty;
            bool bUseDisplayFileName = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);

            if (bUseDisplayFileName)
                if (FolderUtility.GetSafeFilename(document.FileDescription) != string.Empty)
                    tempFileName = FolderUtility.GetSafeFilename(document.FileDescription) + document.File_Extension;
                else
                    tempFileName = Path.GetFileName(document.Output_File_Name);
            else
                tempFileName = Path.GetFileName(document.Output_File_Name);

            //Find a path for output that is guaranteed to not be in that Dir
            return FolderUtility.GetAvailablePath(tempFileName, tempFolder, false);
        }

        /// <summary>
        /// Appends a counter until no file exists at the path. The suffix is added to the
        /// already-suffixed name, so a.txt becomes a (1).txt, then a (1) (2).txt if that one also
        /// exists.
        /// </summary>
        internal static string Get_Available_Path(string path)
        {
            int iterateCount = 1;

            while (File.Exists(path))
            {
                path = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + " (" + iterateCount + ")" +
                       Path.GetExtension(path));

                iterateCount++;
            }

            return path;
        }

        /// <summary>
        /// Reads every line while letting other processes keep the file open for reading and
        /// writing. File.ReadAllLines would refuse a file that another process holds open for
        /// writing.
        /// </summary>
        internal static List<string> ReadAllLinesWithReadWriteShare(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    List<string> retList = new List<string>();

                    while (!sr.EndOfStream) retList.Add(sr.ReadLine());

                    return retList;
                }
            }
        }

        /// <summary>
        /// Make sure we have the default directories required for the application. Otherwise
        /// the application just crashes with "directory not found" exception
        /// </summary>
        internal static void CreateDefaultDirectories()
        {
            // Each call makes sure one folder exists. The temp preview and temp open-file folders
            // come first, since previewing and opening write into them.
            Helper.CheckDirectoryExists(ConstsToRefactor.GetTempPreviewFolder(), "", false);
            Helper.CheckDirectoryExists(ConstsToRefactor.GetTempOpenFileFolder(), "", false);

            Helper.CheckDirectoryExists(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.MeltaRexLogsFolder, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.MeltaRexIO7ImportFolder, "", false);
            
            // Each integration has a direct folder and a takeup folder, and both are created.
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_Excel_Direct_Folder, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_Excel_Takeup_Folder, "", false);

            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder, "", false);

            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_FormStorm_Direct_Folder, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder, "", false);

            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_SmartSoft_Direct_Folder, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_SmartSoft_TakeUp_Folder, "", false);

            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_SendTo_Direct_Folder, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_SendTo_Takeup_Folder, "", false);

            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_Word_Direct_Folder, "", false);
            Helper.CheckDirectoryExists(FolderPathsConsts.Static_Com_Files_In_Word_Takeup_Folder, "", false);
        }

        /// <summary>
        /// Orders display-name entries by Value, ascending. Once sorted, each Key is used as a
        /// property type ID.
        /// </summary>
        private static int ComparisonDisplayFileNameList(KeyValuePair<short, short> object1, KeyValuePair<short, short> object2)
        {
            return object1.Value.CompareTo(object2.Value);
        }

        /// <summary>
        /// Reads the display-name sequence XML from system information and rebuilds every
        /// document's display file name from it. Nothing happens when that setting is missing.
        /// </summary>
        internal static void UpdateDisplayFileNames()
        {
            BLSystemInformationManager binManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

            SystemInfo info = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.Display_Name_Type_List);
            if (info == null) return;

            string displayFileNameSeqXml = info.Information_Value;

            List<KeyValuePair<short, short>> displayNameList = SystemInfo.Get_DisplayNameList_From_XML(displayFileNameSeqXml);

            UpdateDisplayFileNames(displayNameList);
        }

        /// <summary>
        /// Rebuilds the Display_File_Name property of every returned document. Entries are sorted
        /// by Value and their Keys taken as property type IDs in that order. Each document's
        /// matching values are joined with the file description delimiter D, and a missing property
        /// adds a space. Example: type 5 = "ACME" and type 9 missing give "ACME" + D + " " + D, and
        /// then the last character is dropped.
        /// </summary>
        internal static void UpdateDisplayFileNames(List<KeyValuePair<short, short>> displayNameList)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            UiProgressBar uiProgressBar = new UiProgressBar();
            // The dialog starts with zero items because the document count is known only after the
            // search. SetNoOfItems then sets the real count.
            uiProgressBar.ShowLoadingDialog(0, "Updating file descriptions...");
            try
            {
                displayNameList.Sort(ComparisonDisplayFileNameList);
                List<short> retList = displayNameList.Select(i => i.Key).ToList();

                PropType displayNameProperyType = docManager.Read_Document_Property_Type_BySystemName_FromCache("Display_File_Name", PropType.Static_Type_Enum.STATIC, PropType.EnumPropertyCategory.DocumentInfo);

                // The search uses an empty term, and every ID it returns is processed.
                List<int> docIdList = docManager.Select_Document_Info_Ids_BySearchAnywhere("", null, true, (int)PropType.EnumPropertyCategory.DocumentInfo, 1, PropType.PropertyDataTypeEnum.TEXT,false, SqlEnums.EnumSqlInstalled.Express, false, false, DesktopContextBase.CurrentSession.DateTime_Format);

                uiProgressBar.SetNoOfItems(docIdList.Count);
                foreach (int docId in docIdList)
                {
                    uiProgressBar.Step(string.Format("Document Id:{0}",docId));

                    MeltaRex.Domain.Docs.Entities.Doc info = docManager.Read_Document_Info_ByID(docId, null);

                    string displayName = string.Empty;

                    foreach (short typeId in retList)
                    {
                        PropValueAndType tempPropInfo = info.PropValueAndTypes.Find(val => val.Property_Type_ID == typeId);

                        if (tempPropInfo == null)
                        {
                            displayName += " " + ConstsToRefactor.FILE_DESCRIPTION_DELIMITER;
                        }
                        else
                        {
                            string propValueString = string.Empty;

                            // Dates use the session's date format. A null date or null display
                            // text contributes an empty string, but the delimiter is still
                            // appended.
                            if (tempPropInfo.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                            {
                                if (tempPropInfo.Value_DateTime.HasValue)
                                    propValueString = tempPropInfo.Value_DateTime.Value.ToString(DesktopContextBase.CurrentSession.DateTime_Format);
                            }
                            else
                            {
                                if (tempPropInfo.Value_Display_Name != null)
                                    propValueString = tempPropInfo.Value_Display_Name;
                            }

                            displayName += propValueString + ConstsToRefactor.FILE_DESCRIPTION_DELIMITER;
                        }
                    }

                    if (displayName.Length > 0)
                        displayName = displayName.Substring(0, displayName.Length - 1);


                    // Always attach the name
                    PropValue displayPropValue = docManager.Read_Document_Property_Value_ByDisplayName((int)displayNameProperyType.Type_ID, displayName, true);

                    PropValue passedDisplayPropValue = new PropValue(DesktopContextBase.CurrentSession);
                    passedDisplayPropValue.Value_ID = MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt64;
                    passedDisplayPropValue.Value_Display_Name = displayName;
                    passedDisplayPropValue.Property_Type_ID = displayNameProperyType.Type_ID;

                    // A new value record starting with the invalid ID is inserted. After
                    // insertion, its Value_ID is what the save below links to the document.
                    PropValueInserter propValueInserter = new PropValueInserter(DesktopContextBase.CurrentSession, passedDisplayPropValue, displayNameProperyType.Type_Data_Type);
                    propValueInserter.Execute();

                    displayPropValue = passedDisplayPropValue;

                    //Check if it exists on current document and remove it
                    PropValueAndType tempDisplayPropInfo = info.PropValueAndTypes.Find(val => val.Property_Type_ID == displayNameProperyType.Type_ID);

                    // Any existing display value link is removed first, so the old name does not
                    // stay attached alongside the new one.
                    if (tempDisplayPropInfo != null)
                        docManager.Delete_Document_Property_Record(info.Document_ID, tempDisplayPropInfo.Value_ID, string.Empty);

                    //Now save property which will save the display property type
                    docManager.Save_Document_Property_Record(info.Document_ID, displayPropValue.Value_ID, string.Empty, string.Empty);

                    if (uiProgressBar.Cancelled)
                    {
                        break;
                    }
                }
            }
            finally
            {
                uiProgressBar.Close();
            }
        }

        /// <summary>
        /// Builds a backslash path from the root folder down to the document's folder by following
        /// Parent_Node_ID until it is null or the invalid marker. Example: a document in Invoices
        /// under Finance gives "\Finance\Invoices". Each step up costs one database read.
        /// </summary>
        internal static string GetPelsaRioDocumentPath(MeltaRex.Domain.Docs.Entities.Doc docInfo)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<string> retList = new List<string>();

            DocNode node = docManager.Read_Document_Group_Node_ByDocumentID(docInfo.Document_ID);

            retList.Add(node.Node_Display_Name);

            while ((node.Parent_Node_ID != null) && (node.Parent_Node_ID.Value != MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt32))
            {
                node = docManager.Read_Document_Group_Node_ByID(node.Parent_Node_ID.Value);
                retList.Add(node.Node_Display_Name);
            }

            retList.Reverse();

            string retString = string.Empty;

            foreach (string nodeName in retList)
                retString = retString + "\\" + nodeName;

            return retString;
        }

        /// <summary>
        /// Same walk as GetPelsaRioDocumentPath, but it starts from the given node, whose own name
        /// ends the path.
        /// </summary>
        internal static string GetPelsaRioNodePath(DocNode node)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<string> retList = new List<string>();

            retList.Add(node.Node_Display_Name);

            while ((node.Parent_Node_ID != null) && (node.Parent_Node_ID.Value != MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt32))
            {
                node = docManager.Read_Document_Group_Node_ByID(node.Parent_Node_ID.Value);
                retList.Add(node.Node_Display_Name);
            }

            retList.Reverse();

            string retString = string.Empty;

            foreach (string nodeName in retList)
                retString = retString + "\\" + nodeName;

            return retString;
        }

        /// <summary>
        /// Returns false only when filestream is enabled and the native library cannot be loaded.
        /// The probe passes a null path. Any exception other than DllNotFoundException, such as one
        /// caused by that null path, means the library did load, so it counts as installed.
        /// </summary>
        internal static bool IsSqlNativeClientInstalledIfUsingFileStream(BLSystemInformationManager sysManager)
        {
            // If you use filestream you must install sqlsrvncli10.msi downloaded from the sql site
            if (IsFileStreamInstalled(sysManager))
            {
                try
                {
                    if (System.Environment.Is64BitProcess)
                        UnManagedCodeManager64.GetSqlFilestreamHandle(null, UnManagedCodeManager.DesiredAccess.GenericRead, new byte[] { });
                    else
                        UnManagedCodeManager.GetSqlFilestreamHandle(null, UnManagedCodeManager.DesiredAccess.GenericRead, new byte[] { });
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return true;
                }
            }

            return true;
        }

        private static bool IsFileStreamInstalled(BLSystemInformationManager sysManager)
        {
            // Filestream counts as enabled only when the cached setting exists and equals exactly
            // "1".
            SystemInfo info = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsFileStreamInstalled);

            if (info != null && info.Information_Value == "1") return true;

            return false;
        }

        /// <summary>
        /// Writes BrowserFlags DWORD values under the local machine class keys below: one value for
        /// the first four keys and another for the rest. This needs write access to that hive.
        /// OpenSubKey returns null for a missing key, so the first missing key throws. Keys written
        /// before it stay changed and the rest are skipped, and the error is logged and, unless
        /// silent, shown.
        /// </summary>
        internal static void InstallWindowsXpOffice2007InternetExplorerPreviewerRegistryKeys(bool silent)
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

                key = key.OpenSubKey(@"SOFTWARE\Classes\Word.Document.8", true);
                key.SetValue("BrowserFlags", -2147483612, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\Word.RTF.8", true);
                key.SetValue("BrowserFlags", -2147483612, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\Word.Document.12", true);
                key.SetValue("BrowserFlags", -2147483612, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\Word.DocumentMacroEnabled.12", true);
                key.SetValue("BrowserFlags", -2147483612, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\Excel.Sheet.8", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\Excel.Sheet.12", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\Excel.SheetMacroEnabled.12", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.12", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.Show.8", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.Show.12", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.ShowMacroEnabled.12", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.SlideShow.8", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.SlideShow.12", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.SlideShowMacroEnabled.12", true);
                key.SetValue("BrowserFlags", -2147483488, RegistryValueKind.DWord);
                key.Close();

                if (!silent)
                    MessageManager.Show_Information("Office preview registry keys installed successfully.");
            }
            catch (Exception ex)
            {
                if (!silent)
                    MessageManager.Show_Error(ex.Message);

                MessageManager.Write_Error("Cannot create shortcut. Error:" + ex.Message, "InstallShortcut", "InstallShortcut");
            }
        }

        /// <summary>
        /// Sets a DWORD named after the application executable under the current user's browser
        /// emulation feature key. The success message appears only when the write succeeded and
        /// isSilent is false.
        /// </summary>
        internal static void InstallLatestIEPreviwerCompatibilityRegistryKey(bool isSilent)
        {
            RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser;
            string keyPath = @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION\";
            string keyName = "MeltaRex Desktop.exe";

            if (RegistryUtility.SetRegistryKey(rootKey,
                                       keyPath,
                                       keyName,
                                       0,
                                       RegistryValueKind.DWord, isSilent
                ))
                if (!isSilent)
                    MessageManager.Show_Information("Registry key successfully installed. Restart PelsaRio to see changes in the preview screen.");
        }


        /// <summary>
        /// Registers a preview handler class ID under the shellex key of each listed extension,
        /// using one ID per group of extensions. CreateSubKey creates missing keys, so a missing
        /// extension is added rather than failing as in the method above.
        /// </summary>
        internal static void InstallIPreviewHandlersRegistryKeys(bool silent)
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".txt\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{1531d583-8375-4d3f-b5fb-d23bbd169f22}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".nfo\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{1531d583-8375-4d3f-b5fb-d23bbd169f22}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".avi\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{031EE060-67BC-460d-8847-E4A7C5E45A27}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".mpeg\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{031EE060-67BC-460d-8847-E4A7C5E45A27}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".mp4\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{031EE060-67BC-460d-8847-E4A7C5E45A27}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".mpg\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{031EE060-67BC-460d-8847-E4A7C5E45A27}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".wmv\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{031EE060-67BC-460d-8847-E4A7C5E45A27}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".mp3\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{031EE060-67BC-460d-8847-E4A7C5E45A27}", RegistryValueKind.String);
                key.Close();

                key = Microsoft.Win32.Registry.ClassesRoot;
                key = key.CreateSubKey(@".cs\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                key.SetValue("", "{0e1b4233-aeb5-4c5b-bf31-21766492b301}", RegistryValueKind.String);
                key.Close();

                if (!silent)
                    MessageManager.Show_Information("IPreview registry keys installed successfully.");
            }
            catch (Exception ex)
            {
                if (!silent)
                    MessageManager.Show_Error(ex.Message);

                MessageManager.Write_Error("Cannot create shortcut. Error:" + ex.Message, "InstallPreviewRegistryKeys", "InstallPreviewRegistryKeys");
            }
        }

        /// <summary>
        /// Runs one of two embedded SQL scripts against the given connection, the WithData script
        /// when isWithData is true. Failures are swallowed unless showError is set.
        /// </summary>
        internal static void InstallFullTextForPelsaRio(SessionBase conn, bool isWithData, bool showError)
        {
            BLDocumentManager docManager = new BLDocumentManager(conn);

            StringBuilder sb = new StringBuilder();

            if (isWithData)
                sb.Append(ResourceGetter.GetSqlCreateDatabaseResource("InstallFullTextWithData.sql"));
            else
                sb.Append(ResourceGetter.GetSqlCreateDatabaseResource("InstallFullText.sql"));

            try
            {
                docManager.ExecuteSqlScript_withNoTrans(sb.ToString());
            }
            catch (Exception ex)
            {
                if (showError)
                    MessageManager.Show_Error("Cannot install FullText: " + ex.InnerException.Message);
            }
            finally
            {
            }
        }

        private static void FixSettingValues()
        {
        }

        internal static void TestNetTiersAndIOOutOfSync()
        {
            // Only creates and disposes a provider transaction. An error while creating it
            // propagates to the caller.
            using (TransactionManager trans = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
            }
        }

        /// <summary>
        /// Reads the user's locks inside a short transaction. If any exist, it asks whether to
        /// check them in: Yes unlocks each locked document behind a progress dialog, and No leaves
        /// them locked.
        /// </summary>
        internal static void CheckIfFilesCheckedOutForUserId(short userId)
        {
            TList<DocumentLock> ret = new TList<DocumentLock>();

            using (TransactionManager trans = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                trans.BeginTransaction();

                ret = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentLockProvider.GetByLockingUserId(trans, userId);

                trans.Commit();
            }

            if (ret.Count > 0)
                if (MessageManager.Show_Question_YesNo("You have files checked out. Would you like PelsaRio to check these in before exiting?") == DialogResult.Yes)
                {
                    IEnumerable<int> docIds = ret.Select(doc => doc.DocumentId);
                    CheckInFilesByDocumentIdList(docIds.ToList());
                }
        }

        /// <summary>
        /// Collects every lock in the database, whatever user holds it, and checks all those
        /// documents in. With no locks it only shows a message.
        /// </summary>
        internal static void CheckInAllFiles()
        {
            TList<DocumentLock> ret = new TList<DocumentLock>();

            using (TransactionManager trans = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                trans.BeginTransaction();

                ret = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentLockProvider.GetAll(trans);

                trans.Commit();
            }

            if (ret.Count > 0)
            {
                IEnumerable<int> docIds = ret.Select(doc => doc.DocumentId);
                CheckInFilesByDocumentIdList(docIds.ToList());
            }
            else
            {
                MessageManager.Show_Information("There are no files to check in.");
            }
        }

        /// <summary>
        /// Rereads each document and unlocks it on its own behind a progress dialog. Cancel is
        /// checked after each unlock.
        /// </summary>
        private static void CheckInFilesByDocumentIdList(List<int> docIds)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            UiProgressBar uiProgressBar = new UiProgressBar();
            uiProgressBar.ShowLoadingDialog(docIds.Count, "Checking in files...");
            try
            {
                foreach (int docId in docIds)
                {
                    MeltaRex.Domain.Docs.Entities.Doc info = docManager.Read_Document_Info_ByID(docId, null);
                    uiProgressBar.Step(info.FileDescription);

                    // A document with no locking user is skipped before the cancel check.
                    // Cancelling during a run of unlocked documents therefore takes effect at the
                    // next locked one.
                    if (info.Document_Locked_By_UserID == null) continue;

                    List<MeltaRex.Domain.Docs.Entities.Doc> listOut = new List<Doc>();
                    listOut.Add(info);

                    DocsUnlocker docsUnlocker = new DocsUnlocker(DesktopContextBase.CurrentSession, listOut);

                    docsUnlocker.Execute();

                    if (uiProgressBar.Cancelled)
                    {
                        break;
                    }
                }
            }
            finally
            {
                uiProgressBar.Close();
            }
        }

        /// <summary>
        /// Removes the final available item only when it is a separator. The items are copied into
        /// a list because the item collection has no FindLast. With no available items, nothing is
        /// removed.
        /// </summary>
        internal static void RemoveMenuSeperatorIfLastMenuControl(ContextMenuStrip contextMenuStrip)
        {
            var copy = new ToolStripItem[contextMenuStrip.Items.Count];
            contextMenuStrip.Items.CopyTo(copy, 0);

            var itemToFind = new List<ToolStripItem>(copy);

            var lastItem = itemToFind.FindLast(val => val.Available);

            if (lastItem is ToolStripSeparator)
                contextMenuStrip.Items.Remove(lastItem);
        }

        /// <summary>
        /// Deletes one index value from every document after a Yes/No confirmation. Returns true
        /// only when the delete ran, and false for null input or No.
        /// </summary>
        internal static bool DeleteIndexValueFromDatabase(IoItemIndexValue value)
        {
            if (value == null) return false;

            if (MessageManager.Show_Question_YesNo(
                    "This will delete the index from all documents and the entire database (cannot undo!). Are you sure you want to delete the index: " + value.DisplayName + "? ", "Confirm delete") ==
                DialogResult.Yes)
            {
                var deleter = new PropValueDeleter_WithTrans(DesktopContextBase.CurrentSession, value.ValueId);
                deleter.Execute();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Lets the user pick an icon, then applies it to the selected tree node. The dialog opens
        /// before the node is checked, so with no node the choice is dropped after a message. A
        /// DocNode tag updates the folder icon and keeps its name. A CacheObject tag holding a
        /// property value stores the icon on that value. Other tags are ignored.
        /// </summary>
        internal static void ChangeFolderIcon(TreeNode selectedNode)
        {
            SelectIconView selectIconView = new SelectIconView(new SelectIconArgs() { selectedNode = selectedNode });

            FormManager.OpenFormDialogInCenterOfMainForm(selectIconView);

            // A null image ends here with no change.
            if (selectIconView.SelectedImage == null)
                return;

            if (selectedNode == null || selectedNode.Tag == null)
            {
                MessageManager.Show_Information(MeltaRex.Domain.MessageStrings.Message_Select_A_Folder_To_Add_To);

                return;
            }

            if (selectedNode.Tag is DocNode)
            {
                DocNode tempDocNode = (DocNode)selectedNode.Tag;
                NodeUpdater nodeUpdater = new NodeUpdater(DesktopContextBase.CurrentSession, tempDocNode.Node_Display_Name, tempDocNode, selectIconView.SelectedImage);

                nodeUpdater.Execute();
            }

            else if (selectedNode.Tag is CacheObject)
            {
                CacheObject cachObj = (CacheObject)selectedNode.Tag;

                if (cachObj.Tag is PropValueAndType)
                {
                    BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                    docManager.Save_Document_Property_Value_Icon_FromStream(((PropValue)(PropValueAndType)cachObj.Tag).Value_ID, selectIconView.SelectedImage, string.Empty, ConstsToRefactor.Default_Buffer_Size);
                }
            }
        }

        /// <summary>
        /// Resolves bracketed [Category].[Name] text to a cached static property type. Parsing
        /// matches GetUserDefinedPropTypeSystemNameFromText plus an eForm category, and text with
        /// no dot returns null. Example: "[File Metadata].[Author]" looks up Author in
        /// FileMetaData, and "[A].[B].[C]" looks up C as a SubProperty.
        /// </summary>
        internal static PropType GetPropTypeFromText(string text)
        {
            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PropType.EnumPropertyCategory cat = PropType.EnumPropertyCategory.UserDefined;

            string[] arr = text.Trim().Split(new[] { "." }, StringSplitOptions.None);

            if (arr.Length < 2) return null;

            string displayCategory = arr[0].Replace("[", "").Replace("]", "").Trim();
            string propTypeSystemName = arr[1].Replace("[", "").Replace("]", "").Trim();

            if (arr.Length == 3 && !string.IsNullOrWhiteSpace(arr[2].Replace("[", "").Replace("]", "").Trim()))
            {
                propTypeSystemName = arr[2].Replace("[", "").Replace("]", "").Trim();
                cat = PropType.EnumPropertyCategory.SubProperty;
            }

            else
            {
                // I am using litterals here because they should not be constants... the word cannot be changed in the product therefore only the litberal should be changed here
                switch (displayCategory)
                {
                    case "User Defined":
                        cat = PropType.EnumPropertyCategory.UserDefined;
                        break;
                    case "Document Info":
                        cat = PropType.EnumPropertyCategory.DocumentInfo;
                        break;
                    case "File Metadata":
                        cat = PropType.EnumPropertyCategory.FileMetaData;
                        break;
                    case "Email Metadata":
                        cat = PropType.EnumPropertyCategory.EmailMetaData;
                        break;

                    case "External Metadata":
                        cat = PropType.EnumPropertyCategory.ExternalMetaData;
                        break;
                    case "Formstorm Metadata":
                        cat = PropType.EnumPropertyCategory.FormStormMetaData;
                        break;
                    case "Property Details":
                        cat = PropType.EnumPropertyCategory.SubProperty;
                        break;
                    case "SubProperty":
                        cat = PropType.EnumPropertyCategory.SubProperty;
                        break;
                    case "Workflow":
                        cat = PropType.EnumPropertyCategory.Workflow;
                        break;
                    case "eForm":
                        cat = PropType.EnumPropertyCategory.EForm;
                        break;
                }
            }

	        return docManager.Read_Document_Property_Type_BySystemName_FromCache(propTypeSystemName, PropType.Static_Type_Enum.STATIC,
                                                                         cat);
        }

        /// <summary>
        /// Returns the entries of the given list that belong to the property type named by the
        /// text. Only exact two-part text is accepted; one part or three parts give an empty list.
        /// These labels have no SubProperty or eForm case, so such text falls back to UserDefined.
        /// Matching uses both the resolved type's system name and its category.
        /// </summary>
        internal static List<PropValueAndType> GetPropertyValuesFromText(List<PropValueAndType> indexValueAndTypeList, string text)
        {
            var retprop = new List<PropValueAndType>();

            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            var arr = text.Trim().Split(new[] { "." }, StringSplitOptions.None);

            if (arr.Length != 2) return retprop;

            var displayCategory = arr[0].Replace("[", "").Replace("]", "").Trim();
            var propTypeSystemName = arr[1].Replace("[", "").Replace("]", "").Trim();

            var cat = PropType.EnumPropertyCategory.UserDefined;
            // I am using litterals here because they should not be constants... the word cannot be changed in the product therefore only the litberal should be changed here
            switch (displayCategory)
            {
                case "User Defined":
                    cat = PropType.EnumPropertyCategory.UserDefined;
                    break;
                case "Document Info":
                    cat = PropType.EnumPropertyCategory.DocumentInfo;
                    break;
                case "File Metadata":
                    cat = PropType.EnumPropertyCategory.FileMetaData;
                    break;
                case "Email Metadata":
                    cat = PropType.EnumPropertyCategory.EmailMetaData;
                    break;

                case "External Metadata":
                    cat = PropType.EnumPropertyCategory.ExternalMetaData;
                    break;
                case "Formstorm Metadata":
                    cat = PropType.EnumPropertyCategory.FormStormMetaData;
                    break;
                case "Property Details":
                    cat = PropType.EnumPropertyCategory.SubProperty;
                    break;
                case "Workflow":
                    cat = PropType.EnumPropertyCategory.Workflow;
                    break;
            }

            var type = docManager.Read_Document_Property_Type_BySystemName_FromCache(propTypeSystemName, PropType.Static_Type_Enum.STATIC,
                                                                                     cat);
            if (type == null) return retprop;

            return indexValueAndTypeList.FindAll(val => val.Property_Type_System_Name == type.Type_System_Name && val.Property_Type_Category == type.Type_Category);
        }

        /// <summary>
        /// Checks only the point at the form's left edge and y = 0, and returns true if any
        /// screen's working area contains it. Example: one 1920-wide screen at the origin whose
        /// working area starts at the top; Left = 100 gives true and Left = 2000 gives false.
        /// </summary>
        public static bool IsOnScreen(Form form)
        {
            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                Point formTopLeft = new Point(form.Left, 0);

                if (screen.WorkingArea.Contains(formTopLeft))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the form's right edge lies left of the leftmost screen edge, so the whole form
        /// is off to the left. The search starts at 0, so that edge is never taken as greater than
        /// 0. Example: screens at -1920 and 0; a form ending at -2000 is out of view, and one
        /// ending at -100 is not.
        /// </summary>
        internal static bool IsFormBoundsOutOfView(Form form)
        {
            int furthestPointLeft = 0;

            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
                if (screen.Bounds.Left < furthestPointLeft)
                    furthestPointLeft = screen.Bounds.Left;

            if (form.Bounds.Right < furthestPointLeft)
                return true;

            return false;


        }

        /// <summary>
        /// Lets the user pick a folder for a system setting that stores a node ID. A missing
        /// setting starts from the fixed node ID written in the code, and a non-numeric stored
        /// value makes int.Parse throw. The setting is saved only after OK with a folder selected.
        /// </summary>
        internal static void SelectFolderForSetting(EnumSystemInformationKey key)
        {
            BLSystemInformationManager binManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);

            SystemInfo info = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(key);
            if (info == null)
            {
                info = new MeltaRex.Domain.SystemInfo.SystemInfo(DesktopContextBase.CurrentSession);
                info.Information_Key = key;
                info.Information_Value = 19.ToString();
            }

            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            DocNode tempNode = docManager.Read_Document_Group_Node_ByID(int.Parse(info.Information_Value));

            FolderSelectorView view = new FolderSelectorView(new FolderSelectorArgs() { SelectedTreeObject = tempNode });
            view.Text = "Select Folder:";

            if(FormManager.OpenFormDialogInCenterOfMainForm(view) == DialogResult.OK)
                if (view.GetSelectedFolder() != null)
                {
	                info.Information_Value = view.GetSelectedFolder().Node_ID.ToString();
                    binManager.Save_System_Information(info);
	            }
        }

        /// <summary>
        /// Caches, per file extension, which print verb the shell offers: printto, print or none. A
        /// probe creates an empty temp file with that extension in the open-file temp folder and
        /// reads its registered verbs.
        /// </summary>
        public class DocumentExtensionPrintable
        {
            /// <summary>
            /// Maps an extension to its verb, with null meaning not printable. Keys are
            /// case-sensitive, so .PDF and .pdf are probed separately.
            /// </summary>
            private readonly Dictionary<string, string> _dictExtensions = new Dictionary<string, string>();
            private readonly string _tempPath;

            public DocumentExtensionPrintable()
            {
                Helper.GetTempOpenFileFolder(out _tempPath);
            }

            /// <summary>
            /// Returns the cached answer when there is one. Otherwise it probes once and caches the
            /// result, including null on any failure, so each extension is probed at most once per
            /// instance. printto wins over print whenever both are registered, whatever their
            /// order.
            /// </summary>
            internal string CanDocumentExtensionPrint(MeltaRex.Domain.Docs.Entities.Doc docInfo)
            {
                if (_dictExtensions.ContainsKey(docInfo.File_Extension))
                {
                    return _dictExtensions[docInfo.File_Extension];
                }
                    string tempFileName = FolderUtility.Attach_ShortGuid_ToPath(_tempPath + "\\" + docInfo.File_Extension);

                    try
                    {
                        File.Create(tempFileName);
                        ProcessStartInfo startInfo = new ProcessStartInfo(tempFileName);

                        string result = null;
                        foreach (string s in startInfo.Verbs)
                        {
                            if (s.ToLower() == "printto")
                            {
                                result = "printto";
                                break;
                            }

                            if (s.ToLower() == "print")
                            {
                                result = "print";
                            }
                        }

                        if (result != null)
                        {
                            _dictExtensions.Add(docInfo.File_Extension, result);
                            return result;
                        }

                        _dictExtensions.Add(docInfo.File_Extension, null);
                        return null;
                    }
                    catch (Exception)
                    {
                        _dictExtensions.Add(docInfo.File_Extension, null);
                        return null;
                    }
            }
        }
    }

    
}
