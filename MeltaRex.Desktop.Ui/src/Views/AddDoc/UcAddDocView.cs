/*
 * Manages a queue of documents waiting to be filed: a multi-select list of Doc rows, with toolbar
 * and context-menu commands that mostly forward to AddDocPresenter. In this file, rows are added
 * by a background loader that turns take-up entries into Docs, fills their indexes from email or
 * form XML sidecars and marks each entry InAddQueue. Removing, merging and successful filing all
 * take rows out of the list and drop their preview-cache entries, and the matching take-up entries
 * move to Ignore or Completed. A static _allowPreview flag and a one-shot timer gate the preview
 * so bulk removals don't trigger it. Worker callbacks marshal list and button changes onto the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZendaRex.Helper.Files;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.List;

using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.DragDrop;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormMasters.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;

namespace MeltaRex.Desktop.Ui.Views.AddDoc {
  public partial class UcAddDocView : MeltaRexUserControl, IMergerView {
    /// <summary>
    /// Static, so every instance of this view shares one flag. ChangeSelection only restarts the
    /// preview timer while this is true; deletion clears it so that rows shifting during RemoveAt
    /// don't start previews.
    /// </summary>
    internal static bool _allowPreview = true;
    /// <summary>
    /// Preview cache keyed by ComDocumentInfo.Path for take-up documents and by Original_File_Name
    /// for all others; RemoveDictionaryTempPreviewFile follows the same key choice.
    /// </summary>
    private readonly Dictionary<string, string> _dictionaryTempPreviewFile = new Dictionary<string, string>();
    /// <summary>
    /// Debounces the preview. Each selection change stops and restarts it, so the preview is shown
    /// only once the selection has held for one interval.
    /// </summary>
    internal System.Windows.Forms.Timer _timerDocumentSelected = new System.Windows.Forms.Timer();
    private System.ComponentModel.IContainer components = null;

    public UcAddDocView(MeltaRexAbstractPresenter presenter) : base(presenter) {
      InitializeComponent();
      // The theme is applied after InitializeComponent, because the controls it styles must
      // already exist.
      ThemeState.ThemeSettings.SetThemeForUc(this);
    }

    /// <summary>
    /// The first selected row is the merge target and stays in the list. The other selected rows
    /// are removed from the highest index down. SelectedIndices is ascending, so every removed
    /// index is above the target and the target's index stays valid. With selection 1, 3, 4, rows 4
    /// and 3 go and row 1 is reselected. Callers must ensure at least one row is selected. The
    /// target's Doc takes the size of the merged file that replaced its file.
    /// </summary>
    public void RefreshViewAfterMerge() {
      // The list is ascending, taken from SelectedIndices, so index 0 is the lowest selected row.
      List<int> indices = GetSelectedItemIndicies();
      int mergedFileIndex = indices[0];
      Doc mergedDoc = GetDocInfoByIndex(mergedFileIndex);
      // Reads the file from disk, so the merged file must exist at the target's path when this
      // runs.
      mergedDoc.Document_Size_Bytes = new FileInfo(mergedDoc.Original_File_Name).Length;

      indices.RemoveAt(0);
      indices.Reverse();

      DeleteIndiciesFromListBox(indices, true);

      addList.ClearSelected();
      addList.SetSelected(mergedFileIndex, true);
    }

    /// <summary>
    /// Throws InvalidCastException if the view was built with a presenter of any other type.
    /// </summary>
    public AddDocPresenter GetAddDocPresenter() { return (AddDocPresenter) _presenter; }

    internal bool IndexViewSelected() {
      var smartFoldersPresenter =
        (SmartFolders.SmartFoldersPresenter)
          DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
      // If no SmartFolders presenter is registered, the index view counts as not selected.
      if (smartFoldersPresenter == null) {
        return false;
      }
      return smartFoldersPresenter.IsIndexViewSelected();
    }

    private void propertiesToolStripMenuItem_Click(object sender, EventArgs e) { GetAddDocPresenter().Properties(); }

    private void btnSaveAll_Click(object sender, EventArgs e) {
      try {
        // An empty queue only warns, but the finally block still resets the preview flag.
        if (addList.Items.Count == 0) {
          MessageManager.Show_Warning(string.Format(MessageStrings.Message_AddDocument_NoFileSelected));
          return;
        }

        List<Doc> docsInQueue = GetAddDocPresenter().GetDocsInQueue();
        GetAddDocPresenter().SaveDocs_Async(docsInQueue);
      }
      finally {
        // Runs whether or not the save was started, re-enabling previews that an earlier removal
        // may have left off.
        _allowPreview = true;
      }
    }

    private void removeAllToolStripMenuItem_Click(object sender,
      EventArgs e) {
      DeleteAllItemsFromListBox();
    }

    private void toolStripBtnImportindexes_Click(object sender, EventArgs e) { GetAddDocPresenter().LoadPropertiesFromFile(); }

    private void addDocumentToolStripMenuItem_Click(object sender,
      EventArgs e) {
      GetAddDocPresenter().AddDocument();
    }

    private void selectAllToolStripMenuItem_Click(object sender,
      EventArgs e) {
      GetAddDocPresenter().SelectAllObjects();
    }

    private void btnToolStripAddFolder_Click(object sender, EventArgs e) { GetAddDocPresenter().AddFolder(OpenAddDocumentTypeEnum.Folder); }

    private void btnToolStripAddPaperDocument_Click(object sender, EventArgs e) { GetAddDocPresenter().AddPaperDocument(); }

    private void btnToolStripAddEForm_Click(object sender, EventArgs e) { GetAddDocPresenter().AddEFormMaster(); }

    private void TryMerge(List<int> indices) {
      FormManager.ClearFormDockControlPreview();
      FormManager.ClearWindowsExplorerlPreview();

      // Order follows the selected indexes, so the lowest selected row's file comes first and
      // doubles as the merge target passed as lstDocs[0].
      List<string> lstDocs = new ZendaRexList<string>();
      for (int i = 0; i < indices.Count; i++) {
        Doc doc = GetDocInfoByIndex(indices[i]);
        lstDocs.Add(doc.Original_File_Name);
      }

      var changesPreviewAccepter = new ChangesPreviewAccepter_ForPdfMerging();

      // The target also appears in the source array. This view is handed over as the merger's
      // IMergerView.
      var pdfMerger =
        new PdfMerger_FilesIntoFile(lstDocs.ToArray(), lstDocs[0], changesPreviewAccepter, this);
      pdfMerger.Execute();
    }

    private void mergePdfsToFirstToolStripMenuItem_Click(object sender, EventArgs e) {
      List<int> listIndices = GetSelectedItemIndicies();
      // A merge needs a target and at least one other file, so a selection of zero or one does
      // nothing.
      if (listIndices.Count < 2) {
        return;
      }
      TryMerge(listIndices);
    }

    public void SetButtonsToEnabled() {
      // When called from a worker thread, the method re-enters itself through Invoke on the UI
      // thread. Only these four buttons change; the paper-document and eForm buttons keep their
      // state.
      if (toolStripAdd.InvokeRequired) {
        toolStripAdd.Invoke(new MethodInvoker(() => SetButtonsToEnabled()));
      }
      else {
        btnToolStripAddFolder.Enabled = true;
        btnToolStripAddDocument.Enabled = true;
        btnToolStripSaveAll.Enabled = true;
        btnToolStripImportIndexes.Enabled = true;
      }
    }

    public void SetButtonsToDisabled() {
      // Same marshalling as SetButtonsToEnabled, disabling the same four buttons.
      if (toolStripAdd.InvokeRequired) {
        toolStripAdd.Invoke(new MethodInvoker(() => SetButtonsToDisabled()));
      }
      else {
        btnToolStripAddFolder.Enabled = false;
        btnToolStripAddDocument.Enabled = false;
        btnToolStripSaveAll.Enabled = false;
        btnToolStripImportIndexes.Enabled = false;
      }
    }

    private void saveToolStripMenuItem_Click(object sender, EventArgs e) { GetAddDocPresenter().SaveSelectedDocs(); }

    internal void _timerDocumentSelected_Tick(object sender, EventArgs e) {
      // Stopping first makes the timer one-shot. The preview is shown only when exactly one row is
      // selected and that row holds a Doc.
      _timerDocumentSelected.Stop();
      if ((addList.SelectedItems.Count == 1) && (addList.SelectedItem is Doc)) {
        var doc = (Doc) addList.SelectedItem;
        FormManager.ShowMainPreview(addList, doc);
      }
    }

    private void Form_DockContent_AddDocument_Load(object sender, EventArgs e) {
      SuspendLayout();
      // Each Doc row is displayed by its File_Name property.
      addList.DisplayMember = "File_Name";
      toolStripAdd.ImageList = SettingsManager.Current_Theme_ImageList;

      ResumeLayout();
    }

    private void listBoxDocumentsToAdd_SelectedIndexChanged(object sender, EventArgs e) { ChangeSelection(); }

    private void listBoxDocumentsToAdd_KeyDown(object sender, KeyEventArgs e) {
      // Only a plain Delete press removes rows; any Alt, Ctrl or Shift modifier leaves the list
      // unchanged.
      if ((e.KeyCode == Keys.Delete) && (e.Alt == false) && (e.Control == false) && (e.Shift == false)) {
        DeleteSelectedItemsFromListBox();
      }
    }

    private void chkSendToIndexQueue_CheckedChanged(object sender, EventArgs e) {}

    private void removeToolStripMenuItem_Click(object sender, EventArgs e) { DeleteSelectedItemsFromListBox(); }

    private void listBoxDocumentsToAdd_DragDrop(object sender,
      DragEventArgs e) {
      // The handler detaches itself while it works and reattaches at the end of both branches, so
      // another drop can't start processing in between.
      addList.DragDrop -= listBoxDocumentsToAdd_DragDrop;

      var dragDrop = new DragDropManager();
      string[] filePaths = dragDrop.GetDragDropPaths(e.Data);

      var listDocuments = new List<string>();
      // Only paths that exist as files are kept, so dropped folders are ignored.
      foreach (string filePath in filePaths) {
        if (File.Exists(filePath)) {
          listDocuments.Add(filePath);
        }
      }

      // Drop coordinates arrive in screen space and must be converted before hit-testing.
      // IndexFromPoint gives -1 when no row is under the point.
      Point point = addList.PointToClient(new Point(e.X, e.Y));
      var index = addList.IndexFromPoint(point.X, point.Y);
      if (index > -1) {
        Doc docInfo = GetDocInfoByIndex(index);
        // Dropping onto a row merges into that row's file. Dropping a.pdf and b.pdf onto the row
        // for x.pdf gives sources x, a, b with x as the target.
        listDocuments.Insert(0, docInfo.Original_File_Name);

        var changesPreviewAccepter = new ChangesPreviewAccepter_ForPdfMerging();

        var pdfMerger =
          new PdfMerger_FilesIntoFile(listDocuments.ToArray(), listDocuments[0], changesPreviewAccepter, this);
        pdfMerger.Execute();
        addList.DragDrop += listBoxDocumentsToAdd_DragDrop;
      }
      else {
        // A drop on empty space queues the files through the presenter, and nothing is queued if
        // no dropped path was an existing file.
        if (listDocuments.Any()) {
          GetAddDocPresenter().AddFilesToSaveQueueAsync(listDocuments.ToArray(), false, false);
        }
        addList.DragDrop += listBoxDocumentsToAdd_DragDrop;
      }
    }

    private void listBoxDocumentsToAdd_DragOver(object sender,
      DragEventArgs e) {
      // Move is offered for any dragged data; DragDrop filters the paths afterwards.
      e.Effect = DragDropEffects.Move;
    }

    private void listBoxDocumentsToAdd_DragEnter(object sender,
      DragEventArgs e) {
      e.Effect = DragDropEffects.Move;
    }

    private void chkAddToLastLocation_CheckedChanged(object sender, EventArgs e) {}

    private void ChangeSelection() {
      // Restarting from a stopped timer resets the debounce interval on every selection change.
      _timerDocumentSelected.Stop();
      if (_allowPreview) {
        _timerDocumentSelected.Start();
      }

      // Runs even while previews are suppressed, so the property view always follows the
      // selection.
      GetAddDocPresenter().RefreshPropertyView();
    }

    internal void DeleteAllItemsFromListBox() {
      var indices = new List<int>();
      // Inserting at the front builds the indexes highest first; three rows give 2, 1, 0.
      foreach (object obj in addList.Items) {
        indices.Insert(0, addList.Items.IndexOf(obj));
      }

      DeleteIndiciesFromListBox(indices, true);
    }

    internal void DeleteSelectedItemsFromListBox() {
      List<int> indicies = GetSelectedItemIndexesInReverse();
      DeleteIndiciesFromListBox(indicies, true);
    }

    /// <summary>
    /// Indexes must be in descending order, because each RemoveAt shifts every later row up by one.
    /// Rows are removed one at a time, and the preview is blocked for the whole loop.
    /// </summary>
    private void DeleteIndiciesFromListBox(List<int> indicies, bool isConfirmPermanentDeleteOfTakeupFiles) {
      if (indicies.Count == 0) {
        return;
      }

      try {
        _allowPreview = false;
        FormManager.ClearFormDockControlPreview();
        bool flagPromptPermanentDeleteTakeUpFilesMessageDisplayed = false;

        foreach (int index in indicies) {
          Doc docInfo = GetDocInfoByIndex(index);

          if (docInfo.ComDocumentInfo != null) {
            // Looks up the shared take-up list by file path to find the entry this row came from.
            ComDocumentIn comDocumentIn =
              DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Find(
                item => item.Path == docInfo.ComDocumentInfo.Path);

            if (comDocumentIn != null) {
              if (comDocumentIn.SendingTypeEnum == ComDocumentIn.Sending_Type_Enum.TakeUp) {
                // The warning appears at most once per call, and only when confirmation is
                // requested and a TakeUp-type entry is reached. Answering No returns at once, so
                // rows removed earlier in the loop stay removed and the reselection below is
                // skipped.
                if ((isConfirmPermanentDeleteOfTakeupFiles) && (!flagPromptPermanentDeleteTakeUpFilesMessageDisplayed)) {
                  if (MessageManager.Show_Question_YesNoWithExclamation(
                    "!!!WARNING - Deleting files from takeup will permanently delete them from their location. Are you sure you want to continue?")
                      == DialogResult.No) {
                    return;
                  }
                  flagPromptPermanentDeleteTakeUpFilesMessageDisplayed = true;
                }
              }

              // Every matching entry is set to Ignore, whatever its sending type.
              comDocumentIn.StatusEnum = ComDocumentIn.Status_Enum.Ignore;
            }
          }

          RemoveDictionaryTempPreviewFile(docInfo);

          addList.Items.RemoveAt(index);
        }
      }
      finally {
        _allowPreview = true;
      }

      // After removal the first row is selected and the property view is refreshed for the new
      // selection; an empty list hides the property view instead.
      if (addList.Items.Count > 0) {
        addList.SelectedIndex = 0;
        FormManager.RefreshProps(new List<Doc>(addList.SelectedItems.Cast<Doc>()), GetAddDocPresenter(),
          addList.SelectedItems.Count);
      }
      else {
        FormManager.HidePropView();
      }
    }

    private Doc GetDocInfoByIndex(int i) {
      // Throws if the row at i isn't a Doc or if i is out of range.
      return (Doc) addList.Items[i];
    }

    private List<int> GetSelectedItemIndexesInReverse() {
      List<int> selectedIndices = new ZendaRexList<int>();
      foreach (int index in addList.SelectedIndices) {
        // Inserting each ascending index at the front yields descending order, as
        // DeleteIndiciesFromListBox needs.
        selectedIndices.Insert(0, index);
      }
      return selectedIndices;
    }

    private List<int> GetSelectedItemIndicies() {
      List<int> selectedIndices = new ZendaRexList<int>();
      foreach (int index in addList.SelectedIndices) {
        selectedIndices.Add(index);
      }
      return selectedIndices;
    }

    private void RemoveDictionaryTempPreviewFile(Doc docInfo) {
      if (docInfo.ComDocumentInfo != null) {
        // The key choice must match the one used when the entry was cached: ComDocumentInfo.Path
        // for take-up documents, Original_File_Name otherwise.
        if (_dictionaryTempPreviewFile.ContainsKey(docInfo.ComDocumentInfo.Path)) {
          _dictionaryTempPreviewFile.Remove(docInfo.ComDocumentInfo.Path);
        }
      }
      else {
        if (_dictionaryTempPreviewFile.ContainsKey(docInfo.Original_File_Name)) {
          _dictionaryTempPreviewFile.Remove(docInfo.Original_File_Name);
        }
      }
    }

    /// <summary>
    /// Returns true when every checked document passes. Only documents whose ComDocumentInfo sender
    /// is FormStorm or SmartSoft are checked. A value of a locked property type must already exist
    /// in the database by display name, or the check fails with a warning naming the type and the
    /// value. On false, documentIndexWithError is the failing document's position in the list; on
    /// true it stays -1.
    /// </summary>
    internal static bool AreLockedIndexesInListForDocumentList(List<Doc> list, out int documentIndexWithError) {
      var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
      documentIndexWithError = -1;

      List<PropType> propTypesLocked = DesktopContextBase.CurrentDbConn.SqlDataCache.GetLockedPropTypes();

      foreach (PropType type in propTypesLocked) {
        // Reset for each locked type, so the index always counts positions from the start of the
        // list.
        int index = -1;

        foreach (Doc doc in list) {
          index++;

          if (doc.ComDocumentInfo == null) {
            continue;
          }
          if (((doc.ComDocumentInfo.EnumDocumentSender != ComDocumentIn.Enum_Document_Sender.FormStorm) &&
               (doc.ComDocumentInfo.EnumDocumentSender !=
                ComDocumentIn.Enum_Document_Sender.SmartSoft))) {
            continue;
          }
          // Fails without a warning message; the caller only receives the index.
          if (doc.PropValueAndTypes == null) {
            documentIndexWithError = index;
            return false;
          }

          List<PropValueAndType> metaDataList =
              doc.PropValueAndTypeUserDefined.FindAll(
                val => val.Property_Type_ID == type.Type_ID);

          // A document with no value for this locked type passes for this type.
          if (metaDataList.Count == 0) {
            continue;
          }

          foreach (PropValueAndType propertyValueAndType in metaDataList) {
            PropValueAndType dbValueExist = manager.Read_Document_Property_Value_And_Type_ByDisplayName((int) type.Type_ID,
              propertyValueAndType.Value_Display_Name, true);

            if (dbValueExist == null) {
              documentIndexWithError = index;
              MessageManager.Show_Warning(string.Format(MessageStrings.Message_Index_Locked, type.Type_Display_Name,
                propertyValueAndType.Value_Display_Name));
              return false;
            }
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Matches AddDocumentsUpdateUIDelegate.
    /// </summary>
    public void AddDocumentsUpdateUIChanged(
      AddDocumentBackgroundWorker addDocumentBackgroundWorker) {
      // May be called from the worker thread. The takeup entry of the filed document is marked
      // Completed, so that the take-up timer deletes its file, before the row is removed from the
      // list on the UI thread.
      if (addDocumentBackgroundWorker.DocumentAdded.ComDocumentInfo != null) {
        ComDocumentIn comDocumentIn =
          DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Find(
            val => val.Path == addDocumentBackgroundWorker.DocumentAdded.ComDocumentInfo.Path);

        if (comDocumentIn != null) {
          comDocumentIn.StatusEnum = ComDocumentIn.Status_Enum.Completed;
        }
      }

      RemoveDictionaryTempPreviewFile(addDocumentBackgroundWorker.DocumentAdded);

      if (addList.InvokeRequired) {
        addList.Invoke(
          new MethodInvoker(() => addList.Items.Remove(addDocumentBackgroundWorker.DocumentAdded)));
      }
      else {
        addList.Items.Remove(addDocumentBackgroundWorker.DocumentAdded);
      }
    }

    public void AddDocumentsCompleted(AddDocumentBackgroundWorker addDocumentBackgroundWorker) {
      try {
        // The error, then each warning, is shown before the list is changed.
        if (!string.IsNullOrEmpty(addDocumentBackgroundWorker.Error)) {
          MessageManager.Show_Error(addDocumentBackgroundWorker.Error);
        }

        foreach (string warning in addDocumentBackgroundWorker.WarningList) {
          MessageManager.Show_Information(warning);
        }

        foreach (Doc doc in addDocumentBackgroundWorker.ListRemoveFromAddFileList) {
          // Only documents still in the list are removed, so rows the user has already deleted are
          // skipped.
          if (addList.Items.Contains(doc)) {
            addList.Items.Remove(doc);
            RemoveDictionaryTempPreviewFile(doc);
          }
        }

        _allowPreview = true;
        // Reselects near the first row that was selected when filing started. If it was 5 and 3
        // rows remain, SetDocListIndex clamps it to 2.
        if ((addList.Items.Count > 0) && (addDocumentBackgroundWorker.SelectedListBoxIndexes.Count > 0)) {
          var index = addDocumentBackgroundWorker.SelectedListBoxIndexes[0];
          SetDocListIndex(index);
        }

        string errorList = string.Empty;
        foreach (Doc doc in addDocumentBackgroundWorker.Errors) {
          // Each name is followed by ", ", so two failures give "a.pdf, b.pdf, ".
          errorList += doc.Original_File_Name + ", ";
        }
        if (addDocumentBackgroundWorker.Errors.Count > 0) {
          MessageManager.Show_Warning(
            string.Format(MessageStrings.Message_AddDocument_Failed, errorList));

          MessageManager.Write_Error(
            string.Format(MessageStrings.Message_AddDocument_Failed, errorList),
            CommonFunction.Get_Method_Name(MethodBase.GetCurrentMethod()), "Add Document(s)");
        }
        else {
          // The last-used location is stored only when no document failed.
          DesktopContextBase.CurrentSession.UserProfileSettings.Add_Document_Use_Last_Location_Node =
            addDocumentBackgroundWorker.NodeId;
        }

        // The setting is parsed from its string form, so a value other than True or False throws
        // FormatException; the finally block still runs.
        bool copyLastFileIDAddedToClipboard =
          bool.Parse(
            DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CopyLastFileIDAddedToClipboard.ToString());
          if (copyLastFileIDAddedToClipboard)
          if (addDocumentBackgroundWorker.documentsSuccessfullyAdded.Count > 0)
          {
            string links =
              GetIrlLinksStringFromObjects(
                addDocumentBackgroundWorker.documentsSuccessfullyAdded.Last().Document_ID);
            CopyDocumentIrlLinksToClipboard(links);
          }
      }
      finally {
        // Runs after any exception, so the add controls and the property view are always restored.
        FormManager.Form_DockContent_AddDocument_EnableAll();
        GetAddDocPresenter().RefreshPropertyView();
      }
    }

    private void SetDocListIndex(int index) {
      if (addList.InvokeRequired) {
        addList.Invoke(
          new MethodInvoker(() => SetDocListIndex(index)));
      }
      else {
        // An index past the end selects the last row. With no rows this gives -1, which clears the
        // selection, so the caller checks Count first.
        if (index < addList.Items.Count) {
          addList.SelectedIndex = index;
        }
        else {
          addList.SelectedIndex = addList.Items.Count - 1;
        }
      }
    }

    private string GetIrlLinksStringFromObjects(long id) {
      return "IRL://" + id;
    }

    internal void CopyDocumentIrlLinksToClipboard(string links) {
      // A null link leaves the clipboard untouched.
      if (links == null) {
        return;
      }
      Clipboard.SetText(links);
    }

    internal void loadComFilesBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      // DoWork passes the worker itself as the progress state.
      var loadComFilesBackgroundWorker = (LoadComFilesBackgroundWorker) e.UserState;

      if (loadComFilesBackgroundWorker.UserControlStatus != null) {
        // One step per queued document, since DoWork reports once for each document it adds.
        loadComFilesBackgroundWorker.UserControlStatus.Step(null, -1);
      }
    }

    internal void loadComFilesBackgroundWorker_RunWorkerCompleted(object sender,
      RunWorkerCompletedEventArgs e) {
      try {
        // On a worker exception the error is shown and the workflows are skipped, but the finally
        // block still re-enables the buttons.
        if (e.Error != null) {
          MessageManager.Show_Error(e.Error);
          return;
        }

        // DoWork sets Result before doing any other work, so this is the same worker that was
        // passed in.
        var loadComFilesBackgroundWorker = (LoadComFilesBackgroundWorker) e.Result;

        FormManager.RemoveUserControlStatusFromFormDockControlStatus(
          loadComFilesBackgroundWorker.UserControlStatus);

        foreach (Doc doc in loadComFilesBackgroundWorker.DocumentsToAdd) {
          // A fresh engine runs the after-loading trigger separately for each loaded document, in
          // load order.
          WorkflowEngineManagerUiCore wemUiSC = new WorkflowEngineManagerUiCore();
          AfterLoadingADocumentToAddFileScreenTriggerClass afterLoadingADocInAddFileWorkflowTrigger = new AfterLoadingADocumentToAddFileScreenTriggerClass(DesktopContextBase.CurrentSession, doc);
          wemUiSC.RunWorkflowByTrigger(afterLoadingADocInAddFileWorkflowTrigger);
        }
      } finally {
        SetButtonsToEnabled();
      }
    }

    internal void loadComFilesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
      var loadComFilesBackgroundWorker = (LoadComFilesBackgroundWorker) e.Argument;

      e.Result = loadComFilesBackgroundWorker;
      // The relative path resolves against the process's current directory, and the file is
      // appended to on every run.
      StreamWriter sw = new StreamWriter("ucadddocstemp.log", true);
      sw.WriteLine("loadComFilesBackgroundWorker_DoWork ");
      sw.Close();

      string[] fileIndexIgnoreList = CommonFunction.Get_File_Index_Type_Ignore_List();

      var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
      string groupOwner = manager.Read_Group_Owner_Name_From_NodeID(loadComFilesBackgroundWorker.NodeId);

      foreach (ComDocumentIn comDocument in loadComFilesBackgroundWorker.ComDocuments) {
        // Checked before each document, so closing the application stops the loop between files.
        if (DocProps.DocPropsView.ApplicationClosing) {
          break;
        }

        if (!File.Exists(comDocument.Path)) {
          // Entries whose file has gone are dropped from the shared take-up list and produce no
          // row.
          DesktopContextBase._currentSession.TakeUpManager.ComDocumentsIn.Remove(comDocument);
          continue;
        }

        string path = comDocument.Path;

          sw = new StreamWriter("ucadddocstemp.log", true);
          sw.WriteLine("loadComFilesBackgroundWorker_DoWork " + comDocument.Path);
          sw.Close();

          // normally the EDRMS, AF, etc files are found via short guid on end of file, but workflow task items have no short guid
          if ((comDocument.EnumDocumentSender != ComDocumentIn.Enum_Document_Sender.TaskItemWorkflow)
              && ((comDocument.EnumDocumentSender != ComDocumentIn.Enum_Document_Sender.FormStorm)
              && (comDocument.EnumDocumentSender != ComDocumentIn.Enum_Document_Sender.SmartSoft))) { 
          path = FolderUtility.Remove_ShortGuid_FromPath(comDocument.Path);
        }
      
        // CreateDoc receives both the display path, which may have its short guid stripped, and
        // the real file path on disk.
        var docInfo =
          Doc.CreateDoc(DesktopContextBase.CurrentSession, path, comDocument.Path,
            groupOwner, DesktopContextBase.CurrentSession.Current_User_ID, fileIndexIgnoreList, null, null, comDocument,
            DesktopContextBase.CurrentSession.Current_User_Login_Name);

        docInfo.ComDocumentInfo = comDocument;
        docInfo.Is_Paper_Document = comDocument.IsPaperDocument;

        if (comDocument.IsEFormMaster) {
          docInfo = (EFormMasterDoc) docInfo;
        }

        // The same index values and security entries are applied to every document in this batch.
        if ((loadComFilesBackgroundWorker.IndexValueListToAdd != null) &&
            (loadComFilesBackgroundWorker.IndexValueListToAdd.Count > 0)) {
          docInfo.AddProperties(loadComFilesBackgroundWorker.IndexValueListToAdd, false);
        }

        if ((loadComFilesBackgroundWorker.SecurityAccessListToAdd != null) &&
            (loadComFilesBackgroundWorker.SecurityAccessListToAdd.Count > 0)) {
          docInfo.Special_Temp_Security_Permissions = new List<SecurityAccess>();
          docInfo.Special_Temp_Security_Permissions.AddRange(loadComFilesBackgroundWorker.SecurityAccessListToAdd);
        }

        // download from email
        if (comDocument.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.EmailDownload) {
          // The ignore list is the user setting split on the session delimiter.
          var metaDataIgnoreList =
            new List<string>(
              DesktopContextBase.CurrentSession.UserProfileSettings.Email_Metadata_Ignore_List.ToString()
                .Split(SessionBase.Delimiter.ToCharArray()));

          docInfo.Document_Title = Path.GetFileName(path);
          // Email metadata is read from a sidecar beside the file with the same base name, so
          // C:\in\mail_1.msg uses C:\in\mail_1.xml.
          docInfo.FillEmailMetaDataFromXml(
            Path.GetDirectoryName(comDocument.Path) + "\\" +
              Path.GetFileNameWithoutExtension(comDocument.Path) + ".xml", metaDataIgnoreList,
            DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache);
        }
        else if (comDocument.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.FormStorm) {
          Managers.FormStorm.FormStormManager fssfnManager = new Managers.FormStorm.FormStormManager();
          string filePath = fssfnManager.GetXmlInfoFilePath(path);
          // Waits for the form XML to appear. If it is still missing, the entry is set back to
          // Inserted and the document is skipped, with no row and no progress report.
          FilesUtility.WaitTillFileIsCreated(filePath);
          if ((string.IsNullOrEmpty(filePath)) || (!File.Exists(filePath))) {
            comDocument.StatusEnum = ComDocumentIn.Status_Enum.Inserted;
            continue;// right now missing xml file
          }

          fssfnManager.PopulateDocumentInfoIndexes(path, docInfo, filePath);
        }
        else if (comDocument.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.SmartSoft) {
          Managers.SmartSoft.SmartSoftManager ssManager = new Managers.SmartSoft.SmartSoftManager();
          string filePath = ssManager.GetXmlPath(path);
          FilesUtility.WaitTillFileIsCreated(filePath);
          if ((string.IsNullOrEmpty(filePath)) || (!File.Exists(filePath))) {
            comDocument.StatusEnum = ComDocumentIn.Status_Enum.Inserted;
            continue;// right now missing xml file
          }

          ssManager.PopulateDocInfoIndexes(docInfo, filePath, path);
        }

        // Only documents that reach this point are marked InAddQueue and listed.
        comDocument.StatusEnum = ComDocumentIn.Status_Enum.InAddQueue;
        loadComFilesBackgroundWorker.DocumentsToAdd.Add(docInfo);
        // Off the UI thread, the row is added through Invoke, and AddDocInfoToAddDocuments checks
        // again whether the list was disposed by the time the call runs.
        if (addList.InvokeRequired && !addList.IsDisposed) {
          addList.Invoke(new MethodInvoker(() => AddDocInfoToAddDocuments(docInfo)));
        }
        else {
          addList.Items.Add(docInfo);
        }

        loadComFilesBackgroundWorker.ReportProgress(0, loadComFilesBackgroundWorker);

        // Cancellation is checked after the document has been queued, so the current file is
        // always kept.
        if ((loadComFilesBackgroundWorker.UserControlStatus != null) &&
            (loadComFilesBackgroundWorker.UserControlStatus.Cancelled)) {
          break;
        }
      }
    }

    private void AddDocInfoToAddDocuments(Doc documentInfo) {
      // The list can be disposed between the Invoke call and its execution, for example when the
      // view closes during a load.
      if (!addList.IsDisposed) {
        addList.Items.Add(documentInfo);
      }
    }

    protected override void Dispose(bool disposing) {
      // components owns the context menu created in InitializeComponent.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls: a multi-extended, drop-enabled list filling the view with a context
    /// menu holding Ctrl+A select-all and Ctrl+M merge shortcuts, a hidden status strip, and a
    /// toolbar where the eForm button and its separator start hidden.
    /// </summary>
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcAddDocView));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuStripListBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergePdfsToFirstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addList = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripTxtItemsFound = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripAdd = new MeltaRex.Desktop.Ui.Base.ToolStripEx();
            this.btnToolStripAddDocument = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripAddFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripAddPaperDocument = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripAddEForm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripSaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolStripImportIndexes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripListBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStripAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.DereferenceLinks = false;
            this.openFileDialog.Multiselect = true;
            // 
            // contextMenuStripListBox
            // 
            this.contextMenuStripListBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeAllToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.mergePdfsToFirstToolStripMenuItem});
            this.contextMenuStripListBox.Name = "contextMenuStripListBox";
            this.contextMenuStripListBox.Size = new System.Drawing.Size(246, 136);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.removeAllToolStripMenuItem.Text = "Remove All";
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // mergePdfsToFirstToolStripMenuItem
            // 
            this.mergePdfsToFirstToolStripMenuItem.Name = "mergePdfsToFirstToolStripMenuItem";
            this.mergePdfsToFirstToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.mergePdfsToFirstToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.mergePdfsToFirstToolStripMenuItem.Text = "&Merge Pdfs into first file";
            this.mergePdfsToFirstToolStripMenuItem.Click += new System.EventHandler(this.mergePdfsToFirstToolStripMenuItem_Click);
            // 
            // addList
            // 
            this.addList.AllowDrop = true;
            this.addList.ContextMenuStrip = this.contextMenuStripListBox;
            this.addList.DisplayMember = "File_Name";
            this.addList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.addList.FormattingEnabled = true;
            this.addList.ItemHeight = 14;
            this.addList.Location = new System.Drawing.Point(0, 25);
            this.addList.Name = "addList";
            this.addList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.addList.Size = new System.Drawing.Size(645, 480);
            this.addList.TabIndex = 3;
            this.addList.SelectedIndexChanged += new System.EventHandler(this.listBoxDocumentsToAdd_SelectedIndexChanged);
            this.addList.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxDocumentsToAdd_DragDrop);
            this.addList.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxDocumentsToAdd_DragEnter);
            this.addList.DragOver += new System.Windows.Forms.DragEventHandler(this.listBoxDocumentsToAdd_DragOver);
            this.addList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxDocumentsToAdd_KeyDown);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTxtItemsFound});
            this.statusStrip1.Location = new System.Drawing.Point(0, 483);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(645, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // toolStripTxtItemsFound
            // 
            this.toolStripTxtItemsFound.Name = "toolStripTxtItemsFound";
            this.toolStripTxtItemsFound.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripAdd
            // 
            this.toolStripAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.toolStripAdd.ClickThrough = true;
            this.toolStripAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolStripAddDocument,
            this.toolStripSeparator1,
            this.btnToolStripAddFolder,
            this.toolStripSeparator2,
            this.btnToolStripAddPaperDocument,
            this.toolStripSeparator3,
            this.btnToolStripAddEForm,
            this.toolStripSeparator4,
            this.btnToolStripSaveAll,
            this.toolStripSeparator5,
            this.btnToolStripImportIndexes,
            this.toolStripSeparator6});
            this.toolStripAdd.Location = new System.Drawing.Point(0, 0);
            this.toolStripAdd.Name = "toolStripAdd";
            this.toolStripAdd.Size = new System.Drawing.Size(645, 25);
            this.toolStripAdd.SuppressHighlighting = true;
            this.toolStripAdd.TabIndex = 0;
            this.toolStripAdd.Text = "toolStrip1";
            // 
            // btnToolStripAddDocument
            // 
            this.btnToolStripAddDocument.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripAddDocument.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripAddDocument.Image")));
            this.btnToolStripAddDocument.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolStripAddDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripAddDocument.Name = "btnToolStripAddDocument";
            this.btnToolStripAddDocument.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripAddDocument.Text = "toolStripButton4";
            this.btnToolStripAddDocument.ToolTipText = "Add file(s)";
            this.btnToolStripAddDocument.Click += new System.EventHandler(this.addDocumentToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripAddFolder
            // 
            this.btnToolStripAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripAddFolder.Image")));
            this.btnToolStripAddFolder.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolStripAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripAddFolder.Name = "btnToolStripAddFolder";
            this.btnToolStripAddFolder.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripAddFolder.Text = "toolStripButton5";
            this.btnToolStripAddFolder.ToolTipText = "Add folder";
            this.btnToolStripAddFolder.Click += new System.EventHandler(this.btnToolStripAddFolder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripAddPaperDocument
            // 
            this.btnToolStripAddPaperDocument.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripAddPaperDocument.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripAddPaperDocument.Image")));
            this.btnToolStripAddPaperDocument.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolStripAddPaperDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripAddPaperDocument.Name = "btnToolStripAddPaperDocument";
            this.btnToolStripAddPaperDocument.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripAddPaperDocument.Text = "toolStripButton5";
            this.btnToolStripAddPaperDocument.ToolTipText = "Add paper document";
            this.btnToolStripAddPaperDocument.Click += new System.EventHandler(this.btnToolStripAddPaperDocument_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripAddEForm
            // 
            this.btnToolStripAddEForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripAddEForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripAddEForm.Name = "btnToolStripAddEForm";
            this.btnToolStripAddEForm.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripAddEForm.Text = "toolStripButton1";
            this.btnToolStripAddEForm.ToolTipText = "Add eForm";
            this.btnToolStripAddEForm.Visible = false;
            this.btnToolStripAddEForm.Click += new System.EventHandler(this.btnToolStripAddEForm_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator4.Visible = false;
            // 
            // btnToolStripSaveAll
            // 
            this.btnToolStripSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripSaveAll.Image")));
            this.btnToolStripSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripSaveAll.Name = "btnToolStripSaveAll";
            this.btnToolStripSaveAll.Size = new System.Drawing.Size(74, 22);
            this.btnToolStripSaveAll.Text = " Save All ";
            this.btnToolStripSaveAll.ToolTipText = "Save all documents into MeltaRex";
            this.btnToolStripSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolStripImportIndexes
            // 
            this.btnToolStripImportIndexes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolStripImportIndexes.Image = ((System.Drawing.Image)(resources.GetObject("btnToolStripImportIndexes.Image")));
            this.btnToolStripImportIndexes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolStripImportIndexes.Name = "btnToolStripImportIndexes";
            this.btnToolStripImportIndexes.Size = new System.Drawing.Size(23, 22);
            this.btnToolStripImportIndexes.Text = "Load indexes from csv file";
            this.btnToolStripImportIndexes.ToolTipText = "Load indexes from file";
            this.btnToolStripImportIndexes.Click += new System.EventHandler(this.toolStripBtnImportindexes_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // UcAddDocView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.Controls.Add(this.addList);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStripAdd);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UcAddDocView";
            this.Size = new System.Drawing.Size(645, 505);
            this.Load += new System.EventHandler(this.Form_DockContent_AddDocument_Load);
            this.contextMenuStripListBox.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripAdd.ResumeLayout(false);
            this.toolStripAdd.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #region Delegates

    /// <summary>
    /// Signature matching AddDocumentsCompleted, for invoking it through a delegate.
    /// </summary>
    public delegate void AddDocumentsCompletedDelegate(AddDocumentBackgroundWorker addDocumentBackgroundWorker);

    public delegate void AddDocumentsUpdateUIDelegate(
      AddDocumentBackgroundWorker addDocumentBackgroundWorker);

    internal delegate void LoadDocumentToListUpdateUIDelegate(
      LoadDocumentsBackgroundWorker loadDocumentsBackgroundWorker);

    #endregion

    #region Nested type: OpenAddDocumentTypeEnum

    /// <summary>
    /// Kind of item to add; this file passes only Folder, to AddFolder.
    /// </summary>
    public enum OpenAddDocumentTypeEnum {
      Document,
      Folder,
      FolderAndSubFolders,
      PaperDocument,
      EFormMaster,
      None
    }

    #endregion
    internal System.Windows.Forms.ToolStripStatusLabel toolStripTxtItemsFound;

    internal OpenFileDialog openFileDialog;

    internal ToolStripEx toolStripAdd;

    internal ToolStripButton btnToolStripAddDocument;
    internal System.Windows.Forms.ToolStripButton btnToolStripAddEForm;

    internal ToolStripSeparator toolStripSeparator1;

    internal ToolStripButton btnToolStripAddFolder;

    internal ToolStripSeparator toolStripSeparator2;

    internal ToolStripButton btnToolStripAddPaperDocument;

    internal FolderBrowserDialog folderBrowserDialog;

    internal ToolStripSeparator toolStripSeparator3;

    internal ToolStripButton btnToolStripSaveAll;

    internal ToolStripSeparator toolStripSeparator4;

    internal ToolStripSeparator toolStripSeparator5;

    internal ToolStripButton btnToolStripImportIndexes;

    internal ToolStripSeparator toolStripSeparator6;

    /// <summary>
    /// Rows added in this file are all Doc objects; GetDocInfoByIndex and the property refresh cast
    /// every selected row to Doc.
    /// </summary>
    internal ListBox addList;

    internal StatusStrip statusStrip1;

    private ContextMenuStrip contextMenuStripListBox;

    private ToolStripMenuItem removeToolStripMenuItem;

    private ToolStripMenuItem propertiesToolStripMenuItem;

    private ToolStripMenuItem removeAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    private ToolStripMenuItem mergePdfsToFirstToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
  }
}
