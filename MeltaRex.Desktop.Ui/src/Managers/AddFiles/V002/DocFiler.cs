/*
 * Turns incoming file paths into Doc objects and inserts batches of them into a folder node,
 * either on a BackgroundWorker or on the calling thread. GetDocInfoFromPath builds each Doc and,
 * for Outlook, FormStorm and SmartSoft senders, pulls extra index values from a sidecar XML file.
 * Both insert methods load an AddDocumentBackgroundWorker with the batch and empty result lists,
 * then run insertDocsBackgroundWorker_DoWork followed by
 * addDocumentBackgroundWorker_RunWorkerCompleted. That worker is the state shared by DoWork, the
 * caller's UI delegate and the completion handler. DoWork validates the target node, filters out
 * unusable files, inserts each remaining file and runs workflow triggers; the completed handler
 * clears the status panel, calls back and may refresh views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using ZendaRex.Helper.Files;
using ZendaRex.Helper.Folder;
using MeltaRex.DataInterface;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.FormStorm;
using MeltaRex.Desktop.Ui.Managers.SmartSoft;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain;
using MeltaRex.Domain.AddEmailInfo;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    internal class DocFiler : IDocFiler_DocInsertable
    {
        #region Fields

        /// <summary>
        /// Supplies the session (user, profile settings, security flag) and the add-in helper for
        /// Outlook attachments; every method here reads through it.
        /// </summary>
        internal DocFilerInteractor _interactor; 

        #endregion

        #region Construtors        

        public DocFiler(DocFilerInteractor interactor)
        {
            _interactor = interactor;
        } 
        #endregion

        #region Private Methods        

        private void addDocumentBackgroundWorker_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
        } 
        /// <summary>
        /// Runs after the batch ends: raised by the BackgroundWorker on the async path, or called
        /// directly on the synchronous path. e.Result is the worker itself, set first thing in
        /// DoWork, so its lists and callbacks are readable here. Order matters: the status panel is
        /// removed and the caller's completion callback runs before any view refresh.
        /// </summary>
        private void addDocumentBackgroundWorker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            var results = ((AddDocumentBackgroundWorker)e.Result);

            if (results.UserControlStatus != null)
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(results.UserControlStatus);
               
            if (results.AddDocumentsCompletedDelegate != null)
                results.AddDocumentsCompletedDelegate(results);

            // When this profile setting is true, the file version history, document view, smart
            // folders and every search window are refreshed so the new documents appear.
            bool refreshViewsAfterAddDocuments =
                Convert.ToBoolean(_interactor._session.User_Profile.UserProfileSettings.RefreshViewsAfterAddDocuments);

            if (refreshViewsAfterAddDocuments == true)
            {
                FormManager.Refresh_Form_ToolWindow_FileVersionHistory();
                FormManager.Full_Refresh_Form_DockContent_DocumentView(true, true);
                FormManager.RefreshSmartFolders();
                FormManager.Full_Refresh_All_Form_DockContent_Search();
            }
        } 
        #endregion

        #region Public Methods        

        /// <summary>
        /// Builds an unsaved Doc for the file at path, owned by the group that owns nodeId and
        /// created by the current user, skipping index types on the ignore list. The sender decides
        /// where extra index values come from; any other sender gets only what CreateDoc fills.
        /// valueListToAdd is merged in last.
        /// </summary>
        public Doc GetDocInfoFromPath(string path, int nodeId, ComDocumentIn.Enum_Document_Sender enumDocumentSender,
            List<PropValueAndType> valueListToAdd)
        {
            var blDocumentManager = new BLDocumentManager(_interactor._session);
           
                string groupOwner = blDocumentManager.Read_Group_Owner_Name_From_NodeID(nodeId);

            string[] propTypesToIgnore = CommonFunction.Get_File_Index_Type_Ignore_List();

            Doc docInfo = Doc.CreateDoc(_interactor._session, path, path, 
                groupOwner, 
                _interactor._session.Current_User_ID, 
                propTypesToIgnore, null, null, null, 
                _interactor._session.Current_User_Login_Name);

            if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.Outlook) //xComAddin sender is email        
            {
                // Email properties on the profile's ignore list are not copied; the list is split
                // on every character of SessionBase.Delimiter, so each of those characters acts as
                // a separator.
                List<string> metaDataIgnoreList = new List<string>(
                    _interactor._session.UserProfileSettings.Email_Metadata_Ignore_List.ToString().Split(
                        SessionBase.Delimiter.ToCharArray()));
                // The email's metadata is expected in an XML file beside the message with the same
                // base name, e.g. C:\In\mail.msg gives C:\In\mail.xml.
                string fileNameNoExtension = Path.GetDirectoryName(path) + "\\" + Path.GetFileNameWithoutExtension(path);
                string xmlPath = fileNameNoExtension + ".xml";
                // The File.Exists check below still covers an XML that never appears: the user is
                // told and the Doc keeps only the values CreateDoc gave it.
                FilesUtility.WaitTillFileIsCreated(xmlPath);

                if (File.Exists(xmlPath) == true)
                {
                    docInfo.FillEmailMetaDataFromXml(xmlPath, metaDataIgnoreList,
                        _interactor._session.DbConnSettings.SqlDataCache);
                    // The title is the full path with its short GUID removed, not just the file
                    // name.
                    docInfo.Document_Title = FolderUtility.Remove_ShortGuid_FromPath(path);
                }
                else
                {
                    MessageManager.Show_Information("cannot find xml for outlook message");
                }
            }
            else if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.FormStorm) //xComAddin sender is formStorm        
            {
                FormStormManager formStormManager = new FormStormManager();
                // FormStorm and SmartSoft each locate their own XML for the file and copy its
                // values into docInfo; their title is the full path.
                string xmlPath = formStormManager.GetXmlInfoFilePath(path);
                FilesUtility.WaitTillFileIsCreated(xmlPath);
                formStormManager.PopulateDocumentInfoIndexes(path, docInfo, xmlPath);
                docInfo.Document_Title = path;
            }
            else if (enumDocumentSender == ComDocumentIn.Enum_Document_Sender.SmartSoft)
            {
                SmartSoftManager smartsoftManager = new SmartSoftManager();
                string xmlPath = smartsoftManager.GetXmlPath(path);
                FilesUtility.WaitTillFileIsCreated(xmlPath);
                smartsoftManager.PopulateDocInfoIndexes(docInfo, xmlPath, path);

                docInfo.Document_Title = path;
            }
           

            // Extra values are merged by Value_ID: one already on the Doc, or added earlier in
            // this loop, is skipped, so no Value_ID is added twice. A null or empty list leaves
            // the Doc unchanged.
            if (valueListToAdd != null && valueListToAdd.Count > 0)
            {
                foreach (PropValueAndType value in valueListToAdd)
                {
                    if (docInfo.PropValueAndTypes.Exists(val => val.Value_ID == value.Value_ID) == false)
                        docInfo.PropValueAndTypes.Add(value);
                }
            }

            return docInfo;
        }

        /// <summary>
        /// Starts inserting list into nodeId on a background thread and returns the running worker
        /// at once. A status panel captioned progressBarCaption is shown first. The worker carries
        /// every input and output of the batch and is passed as its own argument, so DoWork reads
        /// it from e.Argument. Callback, panel removal and refresh happen later through
        /// RunWorkerCompleted.
        /// </summary>
        public AddDocumentBackgroundWorker InsertDocsToNode_WithAsync(List<Doc> list, int nodeId,
            bool sendToSelectedNodeIndexQueue,
            string progressBarCaption,
            UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate,
            UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate,
            AddEmailsInfo addEmailInfo,
            List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction)
        {
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus(
                   progressBarCaption, list);

            // The delegate given to the worker re-enables the add-document form and removes the
            // status panel.
            var backgroundWorker = new AddDocumentBackgroundWorker(EnableUiControlsOnErrorDelegate);

            backgroundWorker.UserControlStatus = userControlStatus;
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.List = list;
            backgroundWorker.NodeId = nodeId;
            // Result collections start empty so DoWork and the callbacks can add to them without
            // null checks.
            backgroundWorker.Error = string.Empty;
            backgroundWorker.WarningList = new List<string>();
            backgroundWorker.SendToSelectedNodeIndexQueue = sendToSelectedNodeIndexQueue;
            backgroundWorker.Errors = new List<Doc>();
            backgroundWorker.documentsSuccessfullyAdded = new List<Doc>();
            backgroundWorker.ListRemoveFromAddFileList = new List<Doc>();
            // Copies the caller's selected indexes so later changes to the caller's list do not
            // reach the worker; null stays null.
            backgroundWorker.SelectedListBoxIndexes = (selectedListBoxIndexes == null) ? null : new List<int>(selectedListBoxIndexes);
			backgroundWorker.AddEmailInfo = addEmailInfo;
            backgroundWorker.IsUseTransaction = isUseTransaction;

            // A null completion delegate leaves the worker's delegate unset, and the completed
            // handler then skips the call.
            if (addDocumentsCompletedDelegate != null)
                backgroundWorker.AddDocumentsCompletedDelegate = addDocumentsCompletedDelegate;

            backgroundWorker.AddDocumentsUpdateUiDelegate = addDocumentsUpdateUiDelegate;

            backgroundWorker.RunWorkerCompleted += addDocumentBackgroundWorker_RunWorkerCompleted;
            backgroundWorker.ProgressChanged += addDocumentBackgroundWorker_ProgressChanged;
            backgroundWorker.DoWork += insertDocsBackgroundWorker_DoWork;
            backgroundWorker.RunWorkflowTriggers = runTriggers;
            // Handlers and RunWorkflowTriggers are set before this call because DoWork can start
            // as soon as it is made.
            backgroundWorker.RunWorkerAsync(backgroundWorker);
            return backgroundWorker;
        }

        /// <summary>
        /// Passed to each worker's constructor; re-enables the add-document form and removes the
        /// given status panel, if there is one.
        /// </summary>
        private void EnableUiControlsOnErrorDelegate(UserControlStatus ucStatus)
        {
            FormManager.Form_DockContent_AddDocument_EnableAll();
            if (ucStatus != null)
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(ucStatus);
        }

        /// <summary>
        /// Same setup as InsertDocsToNode_WithAsync, but the batch runs on the calling thread and
        /// the method returns only when every file is handled and the completion handler has run.
        /// </summary>
        public void InsertDocsToNode(List<Doc> list, int nodeId, 
            bool sendToSelectedNodeIndexQueue, string progressBarCaption,
            UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate,
            UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate,
            AddEmailsInfo addEmailInfo, List<int> selectedListBoxIndexes, bool runTriggers, bool isUseTransaction)
        {
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus(
                progressBarCaption, list);

            var backgroundWorker = new AddDocumentBackgroundWorker(EnableUiControlsOnErrorDelegate);

            backgroundWorker.UserControlStatus = userControlStatus;
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.List = list;
            backgroundWorker.NodeId = nodeId;
            backgroundWorker.Error = string.Empty;
            backgroundWorker.WarningList = new List<string>();
            backgroundWorker.SendToSelectedNodeIndexQueue = sendToSelectedNodeIndexQueue;
            backgroundWorker.Errors = new List<Doc>();
            backgroundWorker.documentsSuccessfullyAdded = new List<Doc>();
            backgroundWorker.ListRemoveFromAddFileList = new List<Doc>();
            backgroundWorker.SelectedListBoxIndexes = (selectedListBoxIndexes == null) ? null : new List<int>(selectedListBoxIndexes);
			backgroundWorker.AddEmailInfo = addEmailInfo;
            backgroundWorker.IsUseTransaction = isUseTransaction;

            if (addDocumentsCompletedDelegate != null)
                backgroundWorker.AddDocumentsCompletedDelegate = addDocumentsCompletedDelegate;

            backgroundWorker.AddDocumentsUpdateUiDelegate = addDocumentsUpdateUiDelegate;

            backgroundWorker.RunWorkerCompleted += addDocumentBackgroundWorker_RunWorkerCompleted;
            backgroundWorker.ProgressChanged += addDocumentBackgroundWorker_ProgressChanged;
            backgroundWorker.DoWork += insertDocsBackgroundWorker_DoWork;
            backgroundWorker.RunWorkflowTriggers = runTriggers;
            // DoWork is called directly rather than through RunWorkerAsync, so an exception it
            // rethrows reaches this method's caller and the completion handler below is not
            // reached.
            insertDocsBackgroundWorker_DoWork(backgroundWorker, new DoWorkEventArgs(backgroundWorker));
            // The event args carry the worker as the result, no error and not cancelled, which is
            // what the handler reads.
            addDocumentBackgroundWorker_RunWorkerCompleted(backgroundWorker, new RunWorkerCompletedEventArgs(backgroundWorker, null, false));
        }

        /// <summary>
        /// Inserts each Doc of the worker's list into its node. The whole batch stops early,
        /// setting conn.Error instead of throwing, when any Doc is already stored, the node is gone
        /// or a recycler, or the user lacks Add_Items on it; an empty list also returns, with no
        /// error. Files that vanished, are locked or lack permission are skipped with a warning. A
        /// failed property rule throws and aborts the rest of the batch.
        /// </summary>
        private void insertDocsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Tracks whether the Doc being processed came from auto takeup so the catch block
            // knows to stop it; stays false when failure happens before the loop.
            bool isAutotakup = false;
            var conn = (AddDocumentBackgroundWorker) e.Argument;
            
            try
            {
                // Set before any check so every early return still hands the worker to the
                // completed handler.
                e.Result = conn;
                
                var blDocumentManager = new BLDocumentManager(_interactor._session);

                if (conn.List.Count == 0)
                {
                    return;
                }

                // A Document_ID above zero means a Doc is already stored; one such Doc cancels the
                // whole batch.
                if (conn.List.Exists(val => val.Document_ID > 0) == true)
                {
                    conn.Error = "Document has already been added. Informing MeltaRex.";
                    return;
                }

                DocNode docNode = blDocumentManager.Read_Document_Group_Node_ByID(conn.NodeId);

                if (docNode == null)
                {
                    conn.Error = "The folder you are tying to add to no longer exists. Please check if 'Use last location' is enabled and the folder exists.";
                    return;
                }

                // Nodes whose system name ends with Recycler cannot receive documents.
                if (docNode.Node_System_Name.EndsWith("Recycler"))
                {
                    conn.Error = string.Format(MessageStrings.Message_Cannot_Add_Document_To_Recycler);
                    return;
                }

                var securityManagerBl = new BLSecurityManager(_interactor._session);
                // Node access is checked only when security is enabled for the session.
                if (_interactor._session.IsSecurityEnabled)
                {
                    if (securityManagerBl.User_Has_Access_To_Node((int)_interactor._session.Current_User_ID,
                                                                 docNode.Node_ID,
                                                                 SecurityAccess.EnumBitAccessMaskNode.Add_Items) == false)
                    {
                        conn.Error = string.Format(MessageStrings.Message_Access_Denied_Cannot_Add_To_Node,
                                                    docNode.Node_Display_Name);
                        return;
                    }
                }

                bool prefix_Added_Files_By_DocumentID = Convert.ToBoolean(_interactor._session.User_Profile.UserProfileSettings.Prefix_Added_Files_By_DocumentID);

                bool saveOutlookAttachmentsAsSeperateFiles = Convert.ToBoolean(_interactor._session.User_Profile.UserProfileSettings.Save_Outlook_Attachments_As_Seperate_Files);

                // With this setting on, the add-in helper handles Outlook attachments for the
                // whole list before any insert, and after each insert the parent email's metadata
                // is copied onto the Doc.
                if (saveOutlookAttachmentsAsSeperateFiles)
                {
                    _interactor._docFilerXComAddin.SaveOutlookAttachmentsAsSeparateFiles(conn.List,conn.NodeId);
                }
                

                foreach (Doc info in conn.List)
                {
                    isAutotakup = info.IsAutoTakeup();
                    // Each skipped file gets a warning, its incoming record is removed from the
                    // take-up manager of the static current session, and it is queued in
                    // ListRemoveFromAddFileList so the UI can drop it; the loop then moves on.
                    if (File.Exists(info.InsertFromPath) == false)
                    {
                        conn.WarningList.Add("File: " + info.InsertFromPath + " no longer exists. Removing from add file list.");
                        if (info.ComDocumentInfo != null)
                            DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Remove(info.ComDocumentInfo);
                        
                        conn.ListRemoveFromAddFileList.Add(info);
                        continue;
                    }

                    if (CommonFunction.Have_Read_File_Access(info.InsertFromPath) == false)
                    {
                        conn.WarningList.Add("File: " + info.InsertFromPath + " is locked by another process. Removing from add file list.");

                        if (info.ComDocumentInfo != null)
                            DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Remove(info.ComDocumentInfo);
                        
                        conn.ListRemoveFromAddFileList.Add(info);
                        continue;
                    }

                    if (CommonFunction.Have_Security_Access(info.InsertFromPath) == false)
                    {
                        conn.WarningList.Add("You do not have enough permissions on the file: " + info.InsertFromPath + ". Please ask your system administrator to change this. Removing file from add file list.");
                        
                        if (info.ComDocumentInfo != null)
                            DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Remove(info.ComDocumentInfo);
                        
                        conn.ListRemoveFromAddFileList.Add(info);
                        continue;
                    }

                    // A Doc holding exactly one property value is treated as carrying only its
                    // legacy ID and stops the batch with an exception.
                    if (info.PropValueAndTypes.Count == 1)
                        throw new Exception("Error when adding, legacy id only set.");

                    // A user-defined Group_Owner value with no display name throws, which ends the
                    // loop and goes to the catch below; the Root_Folder_Name check after it works
                    // the same way.
                    if (info.PropValueAndTypes.Exists(
                        val =>
                        val.Property_Type_System_Name == "Group_Owner" &&
                        val.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined &&
                        String.IsNullOrEmpty(val.Value_Display_Name)))
                    {
                        throw new Exception("Error no group owner set.");
                    }

                    if (
                        info.PropValueAndTypes.Exists(
                        val =>
                        val.Property_Type_System_Name == "Root_Folder_Name" &&
                        val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo &&
                        String.IsNullOrEmpty(val.Value_Display_Name)))
                    {
                        throw new Exception("Error no group owner set.");
                    }

                    // With SendToSelectedNodeIndexQueue the Doc goes to the index queue node
                    // looked up from the chosen node instead of the node itself.
                    int nodeIdToAdd = docNode.Node_ID;
                    if (conn.SendToSelectedNodeIndexQueue)
                        nodeIdToAdd = blDocumentManager.GetIndexQueueNodeIdByNodeId(nodeIdToAdd);

                    bool aclAccessFromParent = false;

                    // Writes the file and its first version into the target node, reading with the
                    // default buffer size, prefixing by document ID when the profile says so, and
                    // reporting to the status panel.
                    var updater = new DocInserter_InitalVersion(_interactor._session, info.InsertFromPath, info,
                                                           nodeIdToAdd, ConstsToRefactor.Default_Buffer_Size,
                                                           info.Original_File_Name,
                                                           conn.UserControlStatus, true, prefix_Added_Files_By_DocumentID, aclAccessFromParent, _interactor._session.File_Description_PropTypes);
                    updater.Execute();

                    DesktopContext.DesktopUiController.Log("Document added by: " + _interactor._session.Current_User_Login_Name, Domain.ConsoleDisplay.ConsoleTypeEnum.Checkout);

                    // Cancellation is checked only after the current file has been inserted; that
                    // Doc then gets -10000 as Document_ID and Legacy_ID and the loop stops before
                    // it is recorded as added or any trigger runs for it.
                    if (conn.UserControlStatus != null)
                    {
                        if (conn.UserControlStatus.Cancelled)
                        {                            
                            info.Document_ID = -10000;
                            info.Legacy_ID = -10000;   
                            break;
                        }
                    }

                    // FormStorm and SmartSoft documents both store their extra XML through
                    // FormStormManager.
                    if (info.ComDocumentInfo != null &&
                        (info.ComDocumentInfo.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.FormStorm || info.ComDocumentInfo.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.SmartSoft))
                    {
                        var formStormManager = new FormStormManager();
                        formStormManager.AddAdditionalXmlForDocumentToDb(info);
                    }


                    if (conn.RunWorkflowTriggers)
                        DoWorkflow(_interactor._session, info);

                    if (saveOutlookAttachmentsAsSeperateFiles)
                    {
                        _interactor._docFilerXComAddin.CopyEmailMetadataFromParentEmailToAttachment(new List<Doc>{info});
                    }

                    // Only Docs that reach this point are in documentsSuccessfullyAdded;
                    // DocumentAdded points the UI delegate at the latest one.
                    conn.documentsSuccessfullyAdded.Add(info);
   
                    conn.DocumentAdded = info;
                    if (conn.AddDocumentsUpdateUiDelegate != null)
                    {
                        //Invoke will lock and wait for the method to complete i.e synchronous.
                        conn.AddDocumentsUpdateUiDelegate.Invoke(conn);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the status panel is removed; if the Doc being processed came
                // from auto takeup, its timers are stopped and its files deleted. throw; rethrows
                // and keeps the exception's stack trace.
                if (conn.UserControlStatus != null)
                    FormManager.RemoveUserControlStatusFromFormDockControlStatus(conn.UserControlStatus);

                if (isAutotakup == true)
                {
                    MessageManager.Show_Information("Stopping autotakeup");
                    _interactor._session.TakeUpManager.StopTimers();
                    _interactor._session.TakeUpManager.DeleteFiles();
                }
                throw;
            }
        }

        /// <summary>
        /// Runs the after-saving trigger for each inserted Doc, then also the after-auto-takeup
        /// trigger when the Doc came from auto takeup, each through its own engine manager.
        /// </summary>
        private static void DoWorkflow(DesktopSession session,Doc item)
        {
            var engineMgr = new WorkflowEngineManagerUiCore();
            var trigger = new AfterSavingADocumentIntoPelsaRioTrigger(item, session);
            engineMgr.RunWorkflowByTrigger(trigger);


            if (item.IsAutoTakeup() == true)
            {
                var engineManager = new WorkflowEngineManagerUiCore();
                var triggerAfterTakup = new AfterAutoTakeupDocumentIntoPelsaRioTriggerClass(session, item);
                engineManager.RunWorkflowByTrigger(triggerAfterTakup);
            }
        } 
        #endregion
    }


}
