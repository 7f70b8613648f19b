/*
 * Runs the screen where users queue files before saving them as documents into a chosen node. The
 * presenter gets its view by casting View to UcAddDocView, and works through that view's list box,
 * dialogs and buttons. Files come from file or folder dialogs, paper documents or TakeUp items.
 * Background workers build Doc objects, add them to the list on the UI thread, and step a status
 * control for each file. SaveDocs_Async then checks the target node, owner and indexes before
 * handing the selected docs to an insert worker. Calls from worker threads are marshalled to the
 * UI thread through InvokeRequired and Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.IoXml;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Views.Status;
using WeifenLuo.WinFormsUI.Docking;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.SelectedReference;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.AddDoc
{
    /// <summary>
    /// Serves both the shared menu and toolbar commands and document selection commands for the add
    /// screen, so many interface members here have empty bodies or return null.
    /// </summary>
    public class AddDocPresenter : MeltaRexAbstractPresenter, IMenuAndToolbarConnectable, IDocOrNodeSelectable
    {
        /// <summary>
        /// Created anew on each InitalizeControl call; used here only to set what super admins can
        /// see.
        /// </summary>
        AddDocInternals _internals;

        #region IMenuAndToolbarConnectable Implementation

        //
        // Summary:
        //     Used for the Forwards button in the browser
        public void NextObject()
        {
            // SelectedIndex is -1 when nothing is selected, so the step below then selects item 0
            // if the list has any items.
            int intSelectedIndex = GetAddDocView().addList.SelectedIndex;

            // Moves only when a next item exists: with 5 items and index 4 selected, 4 + 1 equals
            // Count 5 and the selection stays; with an empty list, -1 + 1 equals 0 and nothing
            // happens.
            if (intSelectedIndex + 1 != GetAddDocView().addList.Items.Count)
            {
                // Clearing first matters because the list allows multiple selection; setting
                // SelectedIndex alone would add to the existing selection.
                GetAddDocView().addList.ClearSelected();
                GetAddDocView().addList.SelectedIndex = intSelectedIndex + 1;
            }

            // Runs even when the selection did not move, so the property pane always matches the
            // list after the command.
            RefreshPropertyView();
        }

        //
        // Summary:
        //     Used for delete key to remove one or more selected objects
        public void DeleteObject()
        {
            GetAddDocView().DeleteSelectedItemsFromListBox();
        }

        //
        // Summary:
        //     Opens Security screen for selected object
        public void OpenSecurity()
        {
            // Permissions are edited for exactly one document; zero or several selected items end
            // the command.
            if (GetAddDocView().addList.SelectedItems.Count != 1)
                return;

            BLSecurityManager blSecurityService = new BLSecurityManager(DesktopContextBase.CurrentSession);
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // The false argument is passed through to the node getter; an invalid id means no
            // target node, and the command stops.
            long lngAddingNodeid = addFileManager.AddDocsToNodeGetter.GetNodeToAddDocuments(false);

            if (lngAddingNodeid == InvalidValueConsts.InvalidValueInt64)
                return;

            Doc selectedDoc = (Doc)GetAddDocView().addList.SelectedItems[0];

            // Starts the document's temporary permissions from the target node's access list only
            // the first time, so edits made in an earlier permissions session are kept on the
            // unsaved Doc.
            if(selectedDoc.Special_Temp_Security_Permissions == null)
                selectedDoc.Special_Temp_Security_Permissions = blSecurityService.Select_Security_Access_List(lngAddingNodeid, SecurityAccess.Object_Type_Enum.NODE);

            FormManager.OpenPermissionsForm(selectedDoc);
        }

        //
        // Summary:
        //     Previous button in the browser
        public void PreviousObject()
        {
            // Mirrors NextObject, but with no selection (-1) or with the first item selected it
            // does not move.
            int intSelectedIndex = GetAddDocView().addList.SelectedIndex;

            if (intSelectedIndex > 0)
            {
                GetAddDocView().addList.ClearSelected();
                GetAddDocView().addList.SelectedIndex = intSelectedIndex - 1;
            }

            RefreshPropertyView();
        }
       
        # endregion

        //
        // Summary:
        //     Retrieve the view control that associates with this presenter
        internal UcAddDocView GetAddDocView()
        {
            // Every other method reaches the controls through this cast, so View must be a
            // UcAddDocView before any of them run.
            return (UcAddDocView)View;
        }

        #region IMeltarexPresenter Implementation

        //
        // Summary:
        //     Initialize the content/design of the view
        public override void InitalizeControl()
        {
            // A new internals object and timer are made on each call, so ReInitalizeControl starts
            // from fresh objects rather than reusing the old ones.
            _internals = new AddDocInternals(this);

            // The timer is created and wired but not started here; its Tick handler lives in the
            // view.
            GetAddDocView()._timerDocumentSelected = new Timer();
            // 700 milliseconds between ticks.
            GetAddDocView()._timerDocumentSelected.Interval = 700;
            GetAddDocView()._timerDocumentSelected.Tick += new EventHandler(GetAddDocView()._timerDocumentSelected_Tick);

            _internals.ChangeSuperAdminVisibility();

            // Closing the host form hides the property view and updates TakeUp items; activating
            // it refreshes the property pane (see the two handlers below).
            GetAddDocView().ParentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed1);
            GetAddDocView().ParentForm.Activated += new EventHandler(Form_DockContent_AddDocument_Activated);
        }

        //
        // Summary:
        //     Retrieving data from repository and bind with the view/user control
        public override void RefreshControl()
        {
        }

        //
        // Summary:
        //     Clean up the control
        public override void ReInitalizeControl()
        {
            // Reinitialising reruns the whole setup, including attaching the form event handlers.
            InitalizeControl();
        }

        #endregion

        //
        // Summary:
        //     AddFile with a asynchronous threaded call
        public void AddFilesToSaveQueueAsync(string[] filenames, bool isWithIndexXmlFile, bool isEFormMaster)
        {
            //Delegate used to update the UI in the Background worker
            UcAddDocView.LoadDocumentToListUpdateUIDelegate loadDocumentToListUpdateUIInvoker = null;
            // The delegate lets the worker thread call back into this presenter to add each new
            // Doc to the list box.
            loadDocumentToListUpdateUIInvoker = new UcAddDocView.LoadDocumentToListUpdateUIDelegate(LoadDocumentToListUpdateUIChanged);

            //Disable the Form and buttons
            GetAddDocView().SetButtonsToDisabled();

            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // The node is resolved once on the UI thread and carried by the worker, so every file
            // in this batch gets the same node's group owner.
            long lngAddingNodeid = addFileManager.AddDocsToNodeGetter.GetNodeToAddDocuments(false);

            // The status control's total equals the number of files; the progress handler steps it
            // by one per file.
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Loading Files", filenames.Length);

            //pass the delegate method into the multi-threaded parameter class instance
            LoadDocumentsBackgroundWorker loadDocumentBackgroundWorker = new LoadDocumentsBackgroundWorker();
            // All inputs ride on the worker object itself, which is also passed as the DoWork
            // argument, so the background thread reads them from e.Argument instead of from the
            // UI.
            loadDocumentBackgroundWorker.LoadDocumentToListUpdateUIDelegate = loadDocumentToListUpdateUIInvoker;
            loadDocumentBackgroundWorker.UserControlStatus = userControlStatus;
            loadDocumentBackgroundWorker.WorkerReportsProgress = true;
            loadDocumentBackgroundWorker.List = filenames;
            loadDocumentBackgroundWorker.NodeId = lngAddingNodeid;
            loadDocumentBackgroundWorker.WithIoXmlFile = isWithIndexXmlFile;
            // DocumentToAdd is reset here and set again for each file inside DoWork before the UI
            // callback reads it.
            loadDocumentBackgroundWorker.DocumentToAdd = null;
            loadDocumentBackgroundWorker.IsEFormMaster = isEFormMaster;

            loadDocumentBackgroundWorker.DoWork += new DoWorkEventHandler(loadDocumentBackgroundWorker_DoWork);
            loadDocumentBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadDocumentBackgroundWorker_RunWorkerCompleted);
            loadDocumentBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(loadDocumentBackgroundWorker_ProgressChanged);
            // Buttons disabled above are enabled again only in the completed handler's finally
            // block.
            loadDocumentBackgroundWorker.RunWorkerAsync(loadDocumentBackgroundWorker);
        }

        //
        // Summary:
        //     SaveDoc with a asynchronous threaded call
        internal void SaveDocs_Async(List<Doc> list)
        {
            // Pending edits in the property window must save first; if that fails, nothing is
            // disabled or changed.
            if (!FormManager.Form_ToolWindow_DocumentProperty_Save_Properties())
                return;

            FormManager.ClearFormToolWindowDocumentPropertyForAddingFiles();

            // From here every early return must call Form_DockContent_AddDocument_EnableAll,
            // otherwise the add screen stays disabled.
            FormManager.Form_DockContent_AddDocument_DisableAll();

            BLDocumentManager blDoc = new BLDocumentManager(DesktopContextBase.CurrentSession);
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // Here the node getter is called with true, unlike the other callers in this class,
            // which pass false.
            int lngAddingNodeid = addFileManager.AddDocsToNodeGetter.GetNodeToAddDocuments(true);
            string strGroupingOwner = string.Empty;
            bool blSendAnEmail = false;

            //Allows adding into smart nodes
            DocNode smartNode = blDoc.Read_Document_Group_Node_ByID(lngAddingNodeid);
            // A null node means the target folder cannot be read, and the save stops quietly.
            if (smartNode == null)
            {
                FormManager.Form_DockContent_AddDocument_EnableAll();
                return;
            }

            strGroupingOwner = blDoc.Read_Group_Owner_Name_From_NodeID(lngAddingNodeid);

            // An empty owner name means the node does not accept files; the user is told the
            // folder's display name.
            if (strGroupingOwner == string.Empty)
            {
                MessageManager.Show_Warning("You cannot add files to the folder: " + smartNode.Node_Display_Name);
                FormManager.Form_DockContent_AddDocument_EnableAll();
                return;
            }

            // The owner is stamped on every queued item, not only on the selected docs passed in
            // as list.
            foreach (var item in GetAddDocView().addList.Items)
            {
                ((Doc)item).Special_Group_Owner = strGroupingOwner;
            }


            // Stays -1 unless a check reports a failing document; SelectDocumentByDocumentId then
            // uses it as a list position.
            int intIndexWithFormatError = -1;
            // Fails when a required index is empty and reports which document, so that document
            // can be selected for the user to fill in.
            if (!Doc.Is_Required_Indexes_Filled(DesktopContextBase.CurrentSession, list, out intIndexWithFormatError))
            {
                MessageManager.Show_Warning(string.Format(Domain.MessageStrings.Message_Required_Indexes_Not_Filled_Out));
                FormManager.Form_DockContent_AddDocument_EnableAll();

                SelectDocumentByDocumentId(intIndexWithFormatError);
                return;
            }

            // Unlike the required check, no message is shown here; the failing document is only
            // selected.
            if (!UcAddDocView.AreLockedIndexesInListForDocumentList(list, out intIndexWithFormatError))
            {
                FormManager.Form_DockContent_AddDocument_EnableAll();

                SelectDocumentByDocumentId(intIndexWithFormatError);
                return;
            }

            if (lngAddingNodeid == InvalidValueConsts.InvalidValueInt64)
            {
                FormManager.Form_DockContent_AddDocument_EnableAll();
                return;
            }

            // Turns previews off during the save; SaveSelectedDocs sets this flag back to true in
            // its finally block once this method returns.
            UcAddDocView._allowPreview = false;

            FormManager.ClearFormDockControlPreview();

            IAddFileManager addFileManager2 = DesktopContext.UiGateway.CreateAddFileManager();

            List<int> selectedIndexes = new List<int>();
            // Positions are copied out of SelectedIndices before the worker starts, so later
            // selection changes in the list do not alter what the worker receives.
            foreach (int idx in GetAddDocView().addList.SelectedIndices)
                selectedIndexes.Add(idx);

            // Both this flag and blSendAnEmail are passed as false to the insert worker.
            bool blEnterAdditionalPages = false;

            //Add the documents in a background worker
            AddDocumentBackgroundWorker addDocumentBackgroundWorker = addFileManager2.InsertDocsToNode_WithAsync(list, lngAddingNodeid, blSendAnEmail, "Saving Files", GetAddDocView().AddDocumentsCompleted, GetAddDocView().AddDocumentsUpdateUIChanged, null, selectedIndexes, true, blEnterAdditionalPages);
        }

        private void Form_DockContent_AddDocument_Activated(object sender, EventArgs e)
        {
            // Each time the form becomes active, the shared property pane is reloaded from this
            // list's selection, because other screens may have changed it.
            RefreshPropertyView();
        }

        private void ParentForm_FormClosed1(object sender, FormClosedEventArgs e)
        {
            FormManager.HidePropView();

            // On close, every TakeUp document in the current session is marked Inserted, including
            // ones not yet saved from this screen.
            foreach (ComDocumentIn comdi in DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn)
                comdi.StatusEnum = ComDocumentIn.Status_Enum.Inserted;
        }

        //
        // Summary:
        //     Add a folder dialog instance to select a folder/s of files
        public void AddFolder(UcAddDocView.OpenAddDocumentTypeEnum type)
        {
            // The user profile setting alone decides recursion; the type argument passed in is
            // overwritten either way.
            bool blIncludeSubFolders = bool.Parse(DesktopContextBase.CurrentSession.UserProfileSettings.IncludSubFoldersWhenAdding.ToString());

            if (blIncludeSubFolders)
                type = UcAddDocView.OpenAddDocumentTypeEnum.FolderAndSubFolders;
            else
                type = UcAddDocView.OpenAddDocumentTypeEnum.Folder;

            if (FormManager.OpenCommonDialogInCenterOfMainForm(GetAddDocView().folderBrowserDialog) == DialogResult.OK)
            {
                string[] dirs;

                // FolderAndSubFolders maps to AllDirectories, so every file under the chosen
                // folder at any depth is queued; otherwise only files directly in it.
                SearchOption searchOption = type == UcAddDocView.OpenAddDocumentTypeEnum.FolderAndSubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                dirs = Directory.GetFiles(GetAddDocView().folderBrowserDialog.SelectedPath, "*", searchOption);

                // Folder adds pass false for index files, so no .ioxml file is read, unlike
                // AddDocument.
                AddFilesToSaveQueueAsync(dirs, false, false);
            }
        }

        //
        // Summary:
        //     Show one or more document properties in the FormDocProperty
        internal void RefreshPropertyView()
        {
            // The list is disabled while an operation runs, and the pane is then left as it is.
            if (!GetAddDocView().addList.Enabled)
                return;

            // An empty queue hides the property view and clears the preview instead of showing
            // stale values.
            if (GetAddDocView().addList.Items.Count == 0)
            {
                FormManager.HidePropView();
                FormManager.ClearFormDockControlPreview();
            }
            else
            {
                IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
                long lngNodeId = addFileManager.AddDocsToNodeGetter.GetNodeToAddDocuments(false);

                BLDocumentManager blDoc = new BLDocumentManager(DesktopContextBase.CurrentSession);
                // The owner is reread from the current target node on every refresh, so a node
                // change since loading is reflected in all queued docs.
                string strGroupingOwner = blDoc.Read_Group_Owner_Name_From_NodeID(lngNodeId);

                for (int i = 0; i < GetAddDocView().addList.Items.Count; i++)
                    ((Doc)GetAddDocView().addList.Items[i]).Special_Group_Owner = strGroupingOwner;
                
                // When the index view is the active selector, each queued doc takes the currently
                // selected smart folder values.
                if (GetAddDocView().IndexViewSelected())
                {
                    for (int i = 0; i < GetAddDocView().addList.Items.Count; i++)
                        ((Doc)GetAddDocView().addList.Items[i]).PropValueAndTypeAddedFromIndexView = FormManager.GetSmartFoldersSelected();
                }

                List<Doc> selectedDocs = GetSelectedDocs_WithThreadSafety();
                // Only the selected docs are shown; the count lets the property form tell single
                // from multiple selection.
                FormManager.RefreshProps(selectedDocs, this, selectedDocs.Count);
            }
        }

        // utility method to get the doc list from a thread
        private List<Doc> GetSelectedDocs_WithThreadSafety()
        {
            List<Doc> selectedDocs = new List<Doc>();

            // From a worker thread the method calls itself through Invoke; the second call runs on
            // the UI thread, takes the else branch and returns the list.
            if (GetAddDocView().addList.InvokeRequired)
                selectedDocs = (List<Doc>)GetAddDocView().addList.Invoke(new Func<List<Doc>>(GetSelectedDocs_WithThreadSafety));
            else
            {
                for (int i = 0; i < GetAddDocView().addList.SelectedItems.Count; i++)
                    selectedDocs.Add((Doc)GetAddDocView().addList.SelectedItems[i]);
            }

            return selectedDocs;
        }

        internal int GetNoOfItems_WithThreadSafety()
        {
            int noOfItems = 0;

            // Same marshalling pattern as above; the value returned is the number of selected
            // items, not the total in the list.
            if (GetAddDocView().addList.InvokeRequired)
                noOfItems = (int)GetAddDocView().addList.Invoke(new Func<int>(GetNoOfItems_WithThreadSafety));
            else
                noOfItems = GetAddDocView().addList.SelectedIndices.Count;

            return noOfItems;
        }

        //
        // Summary:
        //     Load TakeUp documents into DocAddPresenter
        internal void LoadComDocuments(List<ComDocumentIn> itemsToAdd, List<PropValueAndType> indexValueListToadd, List<SecurityAccess> securityAccessListToAdd, bool allowIndexPopulatingFromIndexFolders)
        {
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // Resolves the target node once; the TakeUp worker uses it for the whole batch.
            int lngNodeId = addFileManager.AddDocsToNodeGetter.GetNodeToAddDocuments(false);

            // Total steps equal the number of TakeUp items.
            UserControlStatus userControlStatus = FormManager.AddUserControlStatusToFormDockControlStatus("Loading TakeUp Files", itemsToAdd.Count);

            //pass the delegate method into the multi-threaded parameter class instance
            LoadComFilesBackgroundWorker loadComFilesBackgroundWorker = new LoadComFilesBackgroundWorker();
            loadComFilesBackgroundWorker.UserControlStatus = userControlStatus;
            loadComFilesBackgroundWorker.WorkerReportsProgress = true;
            loadComFilesBackgroundWorker.ComDocuments = itemsToAdd;
            loadComFilesBackgroundWorker.NodeId = lngNodeId;
            loadComFilesBackgroundWorker.SecurityAccessListToAdd = securityAccessListToAdd;
            loadComFilesBackgroundWorker.IndexValueListToAdd = indexValueListToadd;
            loadComFilesBackgroundWorker.AllowIndexPopulatingFromIndexFolders = allowIndexPopulatingFromIndexFolders;

            // Unlike file loading, the DoWork, progress and completion handlers for TakeUp items
            // live in the view, and the add buttons are not disabled here.
            loadComFilesBackgroundWorker.DoWork += new DoWorkEventHandler(GetAddDocView().loadComFilesBackgroundWorker_DoWork);
            loadComFilesBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetAddDocView().loadComFilesBackgroundWorker_RunWorkerCompleted);
            loadComFilesBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(GetAddDocView().loadComFilesBackgroundWorker_ProgressChanged);
            loadComFilesBackgroundWorker.RunWorkerAsync(loadComFilesBackgroundWorker);
        }

        //
        // Summary:
        //     Read from IOxml file and populate the props in the preview pane
        internal void LoadPropertiesFromFile()
        {
            // Every queued document is sent to the index file dialog, whether selected or not.
            List<Doc> itemsToAdd = new List<Doc>();

            foreach (Doc doc in GetAddDocView().addList.Items)
                itemsToAdd.Add(doc);

            if (itemsToAdd.Count == 0)
            {
                MessageManager.Show_Warning("No documents to process.");
                return;
            }

            LoadIndexesFromFileView form = new LoadIndexesFromFileView();
            form.DocumentList = itemsToAdd;

            // The property pane is reloaded only when the dialog returns Yes.
            if (DialogResult.Yes == FormManager.OpenFormDialogInCenterOfMainForm(form))
                RefreshPropertyView();
        }

        // utility method to select a doc in the list box by its index
        private void SelectDocumentByDocumentId(int documentIndexWithError)
        {
            // Clears first so the failing document ends up as the only selection.
            GetAddDocView().addList.ClearSelected();

            // Skips the selection when the position is past the end of the list, leaving nothing
            // selected.
            if (documentIndexWithError < GetAddDocView().addList.Items.Count)
                GetAddDocView().addList.SelectedItem = GetAddDocView().addList.Items[documentIndexWithError];
        }

        # region loadDocumentBackgroundWorker

        // gets called when the loadDocumentBackgroundWorker thread starts
        private void loadDocumentBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the background thread; all inputs come from the worker object passed to
            // RunWorkerAsync.
            LoadDocumentsBackgroundWorker loadDocumentsBackgroundWorker = (LoadDocumentsBackgroundWorker)e.Argument;
            e.Result = loadDocumentsBackgroundWorker;
            string[] filenames = loadDocumentsBackgroundWorker.List;

            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The ignore list and group owner are read once per batch, not once per file.
            string[] ignoreTypes = CommonFunction.Get_File_Index_Type_Ignore_List();
            string addStrGroupingOwner = blDocumentManager.Read_Group_Owner_Name_From_NodeID(loadDocumentsBackgroundWorker.NodeId);

            for (int i = 0; i < filenames.Length; i++)
            {

                // The file path is used for both path arguments, and the owner comes from the
                // batch's node.
                Doc newDoc = Doc.CreateDoc(DesktopContextBase.CurrentSession, filenames[i], filenames[i], addStrGroupingOwner, DesktopContextBase.CurrentSession.Current_User_ID, ignoreTypes, null, null,null,
                    DesktopContextBase.CurrentSession.Current_User_Login_Name);

                // E-form masters wrap the newly built Doc, so later steps work on the wrapper.
                if (loadDocumentsBackgroundWorker.IsEFormMaster)
                    newDoc = new EFormMasterDoc(DesktopContextBase.CurrentSession, newDoc);

                if (loadDocumentsBackgroundWorker.WithIoXmlFile)
                {
                    // Index data sits beside the file with the same base name: a file at
                    // C:\in\a.pdf reads C:\in\a.ioxml.
                    string strIoXmlPath = System.IO.Path.GetDirectoryName(filenames[i]) + @"\" + System.IO.Path.GetFileNameWithoutExtension(filenames[i]) + ".ioxml";

                    IoxmlManager.LoadIndexXmlFile(DesktopContextBase.CurrentSession, strIoXmlPath, newDoc);
                }

                // The callback below reads DocumentToAdd; it runs through a synchronous Invoke, so
                // the value has not yet been replaced by the next file when the list reads it.
                loadDocumentsBackgroundWorker.DocumentToAdd = newDoc;
                // Collects every doc created in this run so the completion handler can run
                // workflow triggers for each one.
                loadDocumentsBackgroundWorker.DocumentToAddList.Add(newDoc);

                //calls LoadDocumentToListUpdateUIChanged
                loadDocumentsBackgroundWorker.LoadDocumentToListUpdateUIDelegate(loadDocumentsBackgroundWorker);
                // The percentage is always 0; the progress handler only steps the status control
                // by one.
                loadDocumentsBackgroundWorker.ReportProgress(0, loadDocumentsBackgroundWorker);

                //Stop when the user cancelled the backgroundworker
                if (loadDocumentsBackgroundWorker.UserControlStatus != null)
                    if (loadDocumentsBackgroundWorker.UserControlStatus.Cancelled)
                        return;
            }
        }

        // gets called when the loadDocumentBackgroundWorker thread needs to update the UI
        private void loadDocumentBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker object is sent as UserState, which gives the handler access to its status
            // control.
            LoadDocumentsBackgroundWorker loadDocumentBackgroundWorker = (LoadDocumentsBackgroundWorker)e.UserState;

            if (loadDocumentBackgroundWorker.UserControlStatus != null)
                if (loadDocumentBackgroundWorker.UserControlStatus.InvokeRequired)
                    loadDocumentBackgroundWorker.UserControlStatus.Invoke(new System.Action(() => loadDocumentBackgroundWorker.UserControlStatus.Step(null, 1)));
                else
                    loadDocumentBackgroundWorker.UserControlStatus.Step(null, 1);
        }

        // gets called when the loadDocumentBackgroundWorker thread finishes
        private void loadDocumentBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The worker is taken from sender rather than e.Result; both refer to the same
                // object.
                LoadDocumentsBackgroundWorker loadDocumentBackgroundWorker = (LoadDocumentsBackgroundWorker)sender;

                // The status control is removed first, even when the run failed or was cancelled.
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(loadDocumentBackgroundWorker.UserControlStatus);

                // An exception from DoWork is only shown as a warning; the docs added before it
                // stay in the list.
                if (e.Error != null)
                    MessageManager.Show_Warning(e.Error.Message);

                // The label shows the total list count, including items queued by earlier loads.
                if (GetAddDocView().statusStrip1.InvokeRequired)
                    GetAddDocView().statusStrip1.BeginInvoke(new System.Action(() => GetAddDocView().toolStripTxtItemsFound.Text = "Items found: " + GetAddDocView().addList.Items.Count));
                else
                    GetAddDocView().toolStripTxtItemsFound.Text = "Items found: " + GetAddDocView().addList.Items.Count;

                // A fresh workflow engine runs the after-loading trigger once per doc created in
                // this run.
                foreach (Doc doc in loadDocumentBackgroundWorker.DocumentToAddList)
                {
                    WorkflowEngineManagerUiCore wfManager = new WorkflowEngineManagerUiCore();

                    AfterLoadingADocumentToAddFileScreenTriggerClass trigger = new AfterLoadingADocumentToAddFileScreenTriggerClass(DesktopContextBase.CurrentSession, doc);
                    wfManager.RunWorkflowByTrigger(trigger);
                }
            }

            finally
            {
                // Placed in finally so the buttons disabled by AddFilesToSaveQueueAsync come back
                // even when a trigger or message throws.
                GetAddDocView().SetButtonsToEnabled();
            }
        }

        #endregion

        //
        // Summary:
        //     Return the documents in the Add list
        internal List<Doc> GetDocsInQueue()
        {
            // Returns all queued docs in list order, regardless of selection.
            List<Doc> dic = new List<Doc>();

            foreach (Doc doc in GetAddDocView().addList.Items)
                dic.Add(doc);

            return dic; ;
        }

        //
        // Summary:
        //     Callback from the background worker
        internal void LoadDocumentToListUpdateUIChanged(LoadDocumentsBackgroundWorker loadDocumentsBackgroundWorker)
        {
            // Invoke blocks the worker until the item is in the list, which keeps DocumentToAdd
            // stable while it is read.
            if (GetAddDocView().addList.InvokeRequired)
            {
                GetAddDocView().addList.Invoke((MethodInvoker)(() => GetAddDocView().addList.Items.Add(loadDocumentsBackgroundWorker.DocumentToAdd)));
            }
            else
                GetAddDocView().addList.Items.Add(loadDocumentsBackgroundWorker.DocumentToAdd);
        }

        # region Enabling/Disabling the ListBox and AddFiles

        public bool IsListBoxDocumentsToAddEnabled()
        {
            return GetAddDocView().addList.Enabled;
        }

        internal void DisableFormForRunningOperation()
        {
            // Sets the controls directly without the InvokeRequired checks used by
            // EnableAllRunningOperationComplete, so it is called from the UI thread.
            GetAddDocView().addList.Enabled = false;
            GetAddDocView().toolStripAdd.Enabled = false;
        }

        internal void EnableAllRunningOperationComplete()
        {
            // Each control is checked separately, so this can be called from a worker thread.
            if (GetAddDocView().addList.InvokeRequired)
                GetAddDocView().addList.Invoke(new System.Action(() => GetAddDocView().addList.Enabled = true));
            else
                GetAddDocView().addList.Enabled = true;

            if (GetAddDocView().toolStripAdd.InvokeRequired)
                GetAddDocView().toolStripAdd.Invoke(new System.Action(() => GetAddDocView().toolStripAdd.Enabled = true));
            else
                GetAddDocView().toolStripAdd.Enabled = true;
        }

        #endregion

        #region IDocOrNodeSelectable Implementation

        //
        // Summary:
        //     Open a dialog for the add file types
        public void OpenAddFiles(UcAddDocView.OpenAddDocumentTypeEnum openTypeEnum)
        {
            // Any enum value without a case here does nothing.
            switch (openTypeEnum)
            {
                case UcAddDocView.OpenAddDocumentTypeEnum.Document:
                    AddDocument();
                    break;
                case UcAddDocView.OpenAddDocumentTypeEnum.Folder:
                    AddFolder(UcAddDocView.OpenAddDocumentTypeEnum.Folder);
                    break;
                case UcAddDocView.OpenAddDocumentTypeEnum.FolderAndSubFolders:
                    AddFolder(UcAddDocView.OpenAddDocumentTypeEnum.FolderAndSubFolders);
                    break;
                case UcAddDocView.OpenAddDocumentTypeEnum.PaperDocument:
                    AddPaperDocument();
                    break;
                case UcAddDocView.OpenAddDocumentTypeEnum.EFormMaster:
                    AddEFormMaster();
                    break;
            }
        }

        public void AddDocument()
        {
            // An empty filter lets the dialog show files of every type.
            GetAddDocView().openFileDialog.DefaultExt = string.Empty;
            GetAddDocView().openFileDialog.Filter = string.Empty;

            if (FormManager.OpenCommonDialogInCenterOfMainForm(GetAddDocView().openFileDialog) == DialogResult.OK)
                AddFilesToSaveQueueAsync(GetAddDocView().openFileDialog.FileNames, true, false);
        }

        //
        // Summary:
        //     Copy the paper document html to a local folder on the client station. Then
        //     perform the add documet logic on the file
        //
        // Returns:
        //     void
        public void AddPaperDocument()
        {
            // The paper document file is written to a local path first and then handled like any
            // other TakeUp item.
            string filePath = PaperDocument.WritePaperDocumentToPath();
            ComDocumentIn comDocumentIn = new ComDocumentIn();
            comDocumentIn.EnumDocumentSender = ComDocumentIn.Enum_Document_Sender.PaperDocument;
            // Marked as TakeUp from the paper document sender so the TakeUp loading path accepts
            // it.
            comDocumentIn.SendingTypeEnum = ComDocumentIn.Sending_Type_Enum.TakeUp;
            comDocumentIn.StatusEnum = ComDocumentIn.Status_Enum.Inserted;
            comDocumentIn.Path = filePath;
            comDocumentIn.IsPaperDocument = true;

            List<ComDocumentIn> comDocuments = new List<ComDocumentIn>();
            comDocuments.Add(comDocumentIn);

            // No preset index or security lists are given, and index values may be filled from
            // index folders.
            LoadComDocuments(comDocuments, null, null, true);
        }

        public void AddEFormMaster()
        {
            GetAddDocView().openFileDialog.DefaultExt = string.Empty;
            GetAddDocView().openFileDialog.Filter = string.Empty;

            if (FormManager.OpenCommonDialogInCenterOfMainForm(GetAddDocView().openFileDialog) == DialogResult.OK)
                AddFilesToSaveQueueAsync(GetAddDocView().openFileDialog.FileNames, true, true);
        }

        //
        // Summary:
        //     Save thc current selected docs list into the database and document folders
        public void SaveSelectedDocs()
        {
            try
            {
                // An empty queue shows a warning; a non-empty queue with no selection still
                // reaches SaveDocs_Async with an empty list.
                if(GetAddDocView().addList.Items.Count == 0)
                {
                    MessageManager.Show_Warning(string.Format(Domain.MessageStrings.Message_AddDocument_NoFileSelected));
                    return;
                }

                // Only the selected docs are saved, gathered with the thread-safe helper.
                SaveDocs_Async(GetSelectedDocs_WithThreadSafety());
            }

            finally
            {
                UcAddDocView._allowPreview = true;
            }
        }

        //
        // Summary:
        //     Double clicks an item to do a ShellExecute on the file
        public bool OpenObjects()
        {
            // Returns true even when nothing was opened because the view is disabled.
            if (!GetAddDocView().Enabled)
                return true;

            foreach (Doc doc in GetAddDocView().addList.SelectedItems)
                CommonFunction.Run_File_Process(doc.Original_File_Name, null, null, false, false, null);

            if (GetAddDocView().addList.SelectedItems.Count > 0)
                FormManager.Refresh_Form_DockContent_DocumentView(true);

            return true;
        }

        //
        // Summary:
        //     Select the first object of the list
        public void SelectFirstObject()
        {
            if (!GetAddDocView().Enabled)
                return;

            // Each pass selects index 0, so the result is only the first item selected, added to
            // any current selection.
            for (int i = 0; i < GetAddDocView().addList.Items.Count; i++)
                GetAddDocView().addList.SetSelected(0, true);
        }

        //
        // Summary:
        //     Select all items in the object list
        public void SelectAllObjects()
        {
            if (!GetAddDocView().Enabled)
                return;

            // Adds every item to the selection, one index at a time.
            for (int i = 0; i < GetAddDocView().addList.Items.Count; i++)
                GetAddDocView().addList.SetSelected(i, true);
        }

        //
        // Summary:
        //     Clear the selected objects properties
        public void ClearProperties()
        {
            DesktopContext.PropsUiGateway.BtnClearClick();
        }

        //
        // Summary:
        //     Copy object file/document column values
        public void CopyObjectText()
        {
            string error = string.Empty;
            // Builds one line per selected item from its ToString text; with no selection the
            // string stays empty and nothing is copied.
            foreach (object itemText in GetAddDocView().addList.SelectedItems)
                error += itemText.ToString() + Environment.NewLine;

            if (!string.IsNullOrWhiteSpace(error))
                GetAddDocView().CopyDocumentIrlLinksToClipboard(error);
        }

        //
        // Summary:
        //     Password Protect a document or docusments
        public void PasswordProtect()
        {
        }

        //
        // Summary:
        //     Sent the filepath to the printer hardware
        public void PrintDocument()
        {
            if (!GetAddDocView().Enabled)
                return;

            foreach (Doc doc in GetAddDocView().addList.SelectedItems)
                CommonFunction.Run_File_Process(doc.Original_File_Name, "print", null, false, false, null);

            if (GetAddDocView().addList.SelectedItems.Count > 0)
                FormManager.Refresh_Form_DockContent_DocumentView(true);
        }

        //
        // Summary:
        //     Send The Filepath to the windows sendto location
        public void SendDocumentTo(string sendToFilename)
        {
            if (string.IsNullOrWhiteSpace(sendToFilename))
                return;

            int intObjectCount = GetAddDocView().addList.SelectedIndices.Count;

            if (intObjectCount == 0)
                return;

            // Asks for confirmation only above the configured limit: with a limit of 10, sending
            // 11 files prompts and 10 does not.
            if (intObjectCount > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
                if (MessageManager.Show_Question_YesNo("Do you wish to send " + intObjectCount + " documents?") == DialogResult.No)
                    return;

            List<string> filenames = new List<string>();
            foreach (Doc doc in GetAddDocView().addList.SelectedItems)
                filenames.Add(doc.Original_File_Name);

            // All selected originals go to the chosen SendTo target in one call.
            CommonFunction.SendTo_Process_Objects(sendToFilename, filenames);
        }

        //
        // Summary:
        //     Send the selected files to the mail recipient of the windows sendto location
        public void EmailDocument()
        {
            string windowsSendToLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.SendTo);
            // Uses the standard Mail Recipient shortcut in the user's SendTo folder.
            string sendToName = windowsSendToLocation + @"\Mail Recipient.MAPIMail";

            // If the SendTo folder or the mail shortcut is missing, the command ends without a
            // message.
            if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.SendTo)))
                return;

            if (File.Exists(sendToName))
            {
                List<string> filePaths = new List<string>();

                foreach (Doc doc in GetAddDocView().addList.SelectedItems)
                    filePaths.Add(doc.Original_File_Name);

                // The same confirmation limit as SendDocumentTo applies, based on the number of
                // selected files.
                if (filePaths.Count > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
                    if (MessageManager.Show_Question_YesNo("You are sending " + filePaths.Count + " files. Do you wish to continue?") == DialogResult.No)
                            return;

                CommonFunction.SendTo_Process_Objects(sendToName, filePaths);
            }
        }

        //
        // Summary:
        //     Open the property view backed with the object
        public void Properties()
        {
            FormManager.OpenFrmDocumentProperties();
            // Reloads the pane right after opening so the newly shown form holds the current
            // selection.
            RefreshPropertyView();
        }

        //
        // Summary:
        //     Populate the index encapsulated in the property object a screen for reuse
        public void ReuseProperties()
        {
            DesktopContext.PropsUiGateway.BtnReuseClick();
        }

        //
        // Summary:
        //     Open a view in thumbnail view type
        public void DocumentIconView(string iconViewType)
        {
        }

        //
        // Summary:
        //     Export document to RecordVeo VirtualLegRoom in items view
        public void ExportRecordVeo()
        {
        }

        //
        // Summary:
        //     A user is selecting files on another screen and requires the clear of the
        //     current selected objects
        public void OtherCommonFormIsSelectingItems()
        {
            // Only clears this list's selection; the property pane is not refreshed here.
            GetAddDocView().addList.ClearSelected();
        }

        //
        // Summary:
        //     Send the user to a specified email template
        public void BulkEmail(short templateId, int templateCount)
        {
        }

        //
        // Summary:
        //     Open a notes form for selected doc
        public void OpenNotesForm()
        {
            List<Doc> selectedDocs = GetSelectedDocs_WithThreadSafety();

            // A single selected doc gets its own notes form; zero or several selections open it
            // with null.
            if(selectedDocs.Count == 1)
                FormManager.Open_Notes_Form(selectedDocs[0]);
            else
                FormManager.Open_Notes_Form(null);
        }

        public void RecoverFiles()
        {
        }

        public void CheckInOut()
        {
        }

        public void CopyDocumentLegacyId()
        {
        }

        public void CopyObjectId()
        {
        }

        public void History()
        {
        }

        public void DocumentVersions()
        {
        }

        public void SaveDocumentOutWithXml()
        {
        }

        public void SaveDocumentOut()
        {
        }

        /// <summary>
        /// Callers receive null, not an empty list, from this presenter for both selection queries.
        /// </summary>
        public List<SelectedReferenceBase> GetSelectedReferences()
        {
            return null;
        }

        public List<CacheObject> GetSelectedItems()
        {
            return null;
        }
        #endregion
    }
}
