/*
 * Lets one set of index edits be applied to every document selected in the SmartDocs view, without
 * loading those documents into the panels. The docs passed in are ignored. One new blank Doc
 * becomes a template that the doc, workflow and user-defined panels edit, and _docs[0] always
 * refers to it. On save, each selected document ID is read from the SmartDocs presenter and
 * loaded. The template's title, summary and user-defined values are copied onto it, values for
 * removed property types are stripped, and the document is saved if it passes the security and
 * required-index checks. The saved documents then go to one after-indexes-saved workflow run
 * before the document view refreshes, so FillPropertyGridByDocInfoList must run before any button
 * handler can act.
 */
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain.DocLocks;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager
{
    class DocumentViewOverMaximumPropertyPropertyTypeManager : PropertyTypeManagerBase
    {

        /// <summary>
        /// Stores the three panel presenters in base fields. If the user-defined or workflow
        /// presenter is null, the matching removal step during save does nothing.
        /// </summary>
        public DocumentViewOverMaximumPropertyPropertyTypeManager(Views.DocProps.DocPropsPresenter docPropsPresenter, UserDefinedPropsPresenter userDefinedPropsPresenter, WorkflowPropsPresenter workflowPropsPresenter)
        {
            _docPropsPresenter = docPropsPresenter;
            _userDefinedPropsPresenter = userDefinedPropsPresenter;
            _workflowPropsPresenter = workflowPropsPresenter;
        }

        internal override void RefreshView()
        {
            // Refills from the stored state with reuseIndexes false, so the template is rebuilt
            // blank and earlier unsaved panel edits are not carried over.
            FillPropertyGridByDocInfoList(_docs, false, _presenter, false, _docCount);
        }

        public override void FillPropertyGridByDocInfoList(List<Doc> docs, bool reuseIndexes, Base.MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount)
        {
            _isDocumentSummaryChanged = false;
            _isDocumentTitleChanged = false;

            // The caller's list is replaced by a single new Doc owned by the current user, with
            // most fields null. Panel edits land on this template, and BtnSaveClick copies them to
            // each selected document.
            docs = new List<Doc>();
            docs.Add(Doc.CreateDoc(DesktopContextBase.CurrentSession,null, null, null, DesktopContextBase.CurrentSession.Current_User_ID, null, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name));

            _presenter = sender;
            _docCount = docCount;

            // Set to true unconditionally, so BtnHistoryClick returns without opening history once
            // the grid has been filled.
            _multiSelection = true;

            _docs = docs;

            // When reusing, the base's _reusePropertyList is attached to the template so the
            // user's previous values show again.
            if (reuseIndexes)
                docs[0].AddProperties(_reusePropertyList, true);

            // No per-document access check is made here, so buttons are enabled with hasNoAccess
            // false.
            bool hasNoAccess = false;

            SetbuttonEnabledState(true, hasNoAccess);

            // All three panels are filled from the same one-item template list.
            FillDocProps(docs, reuseIndexes, sender, isClearIndexes, docCount);
            FillWorkflow(docs, reuseIndexes, sender, isClearIndexes, docCount);
            FillUserDefined(docs, reuseIndexes, sender, isClearIndexes, docCount);
        }

        public override  void BtnSaveClick(bool isAutoSave, int? nodeIdToAddTo)
        {

            if (_docs == null || _docs.Count == 0)
                return;

            bool sourceEmailChanged = false;

            // Runs before the confirmation prompt, so it happens even when the user answers No.
            SaveUnSavedIndexes();

            var bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // The count shown comes from _docCount, not from the IDs read later. For example,
            // docCount 500 gives "save index changes to all 500 documents?".
            if (MessageManager.Show_Question_YesNo("Do you wish to save index changes to all " + _docCount + " documents?")
                == System.Windows.Forms.DialogResult.No)
                return;

            var progressBar = new UiProgressBar();

            // The dialog is sized to _docCount, and each selected ID advances it by one Step.
            progressBar.ShowLoadingDialog(_docCount, "Saving Indexes...");

            try
            {

                var docListToExecuteWFOn = new List<Doc>();

                var smartDocsView =
                    (SmartDocsPresenter)
                        DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

                progressBar.SetMessage("Reading Doc Ids...");

                // IDs are read from the SmartDocs selection at save time, not from _docs, which
                // holds only the template.
                var docIdsSelected = smartDocsView?.GetSeletedDocIds();

                foreach (var item in docIdsSelected)
                {

                    progressBar.Step("");

                    var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                    var docInfo = blDocumentManager.Read_Document_Info_ByID(item);

                    // Title and summary are overwritten only when the template's value is
                    // non-blank, so fields left empty keep each document's own values.
                    UpdateDocumentSummary(docInfo);

                    UpdateDocumentTitle(docInfo);

                    // Removal runs before AddExistingValues. Every value of a flagged property
                    // type is stripped first, then template values are added.
                    RemoveExistingValuesIfRemoveIndexWasClickedOnLineUserDefined(docInfo);
                    RemoveExistingValuesIfRemoveIndexWasClickedOnLineWorkflow(docInfo);

                    AddExistingValues(docInfo);

                    BLSecurityManager blSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

                    // A document that fails the security check is skipped silently: it is not
                    // saved and not added to the workflow list.
                    if (!DoSecurityCheck(docInfo, blSecurityManager))
                    {
                    }
                    else
                    {
                        // A document missing required indexes is skipped. The continue also
                        // bypasses the cancel check below.
                        if (!CheckRequiredIndexes(docInfo, isAutoSave, bLDocumentManager))
                        {
                            continue;
                        }

                        // Overwritten on each save, so only the last saved document's result
                        // decides between a full and a partial refresh.
                        sourceEmailChanged = SaveDocPropertiesAndInfo(docInfo, isAutoSave);

                        //add doc to list for execution of WF if indexes were saved from a properties view 
                        docListToExecuteWFOn.Add(docInfo);


                        // Cancellation is checked only after a successful save, and it leaves the
                        // loop with the documents saved so far.
                        if (progressBar.IsCancelled)
                        {
                            break;
                        }
                    }
                }


                var wfEngineManager = new WorkflowEngineManagerUiCore();
                // The workflow runs once for all saved documents, including after a cancel,
                // because break only leaves the loop.
                var triggerClass = new AfterIndexesSavedTriggerClass(DesktopContextBase.CurrentSession, docListToExecuteWFOn);
                var results = wfEngineManager.RunWorkflowByTrigger(triggerClass);

            }
            finally
            {
                // The dialog closes even if an exception escapes. RefreshSenderWindows is reached
                // only on normal completion.
                progressBar?.Close();
            }

            RefreshSenderWindows(sourceEmailChanged);
        }

        private void AddExistingValues(Doc document)
        {
            // Only the template's user-defined values without a group owner are copied. A value
            // whose Value_ID the document already has is skipped, so repeated saves do not
            // duplicate it.
            foreach (PropValueAndType value in _docs[0].PropValueAndTypeUserDefinedWithoutGroupOwner)
            {
                if (
                    !document.PropValueAndTypes.Exists(val=>val.Value_ID== value.Value_ID)
                    )
                    document.AddProperty(value, false);
            }
        }

        /// <summary>
        /// For each index line flagged as removed in the user-defined panel, deletes every value of
        /// that line's property type from the document.
        /// </summary>
        private void RemoveExistingValuesIfRemoveIndexWasClickedOnLineUserDefined(Doc item)
        {

            if (_userDefinedPropsPresenter == null)
                return;

            foreach (UcIndexToolLine line in _userDefinedPropsPresenter.GetIndexToolLines())
            {
                if (line.HasRemoveIndexBeenClicked)
                    item.PropValueAndTypes.RemoveAll(val => val.Property_Type_ID == line._propType.Type_ID);
            }
        }

        /// <summary>
        /// Same as the user-defined version, but reads the lines of the workflow panel.
        /// </summary>
        private void RemoveExistingValuesIfRemoveIndexWasClickedOnLineWorkflow(Doc item)
        {

            if (_workflowPropsPresenter == null)
                return;

            foreach (UcIndexToolLine line in _workflowPropsPresenter.GetIndexToolLines())
            {
                if (line.HasRemoveIndexBeenClicked)
                    item.PropValueAndTypes.RemoveAll(val => val.Property_Type_ID == line._propType.Type_ID);
            }
        }

        private void UpdateDocumentTitle(Doc item)
        {

            // A whitespace-only title counts as blank and leaves the document's title unchanged.
            if (!string.IsNullOrWhiteSpace(_docs[0].Document_Title))
                item.Document_Title = _docs[0].Document_Title;

        }

        private void UpdateDocumentSummary(Doc item)
        {

            if (!string.IsNullOrWhiteSpace(_docs[0].Document_Summary))
                item.Document_Summary = _docs[0].Document_Summary;
        }

        /// <summary>
        /// Uses a full refresh when a saved document reported a source email change, otherwise a
        /// normal refresh. The preview reload runs in both cases.
        /// </summary>
        internal void RefreshSenderWindows(bool isFullRefresh)
        {
            if (isFullRefresh)
                FormManager.Full_Refresh_Form_DockContent_DocumentView(false, true);
            else
                FormManager.Refresh_Form_DockContent_DocumentView(false);

            FormManager.IfEFormReloadFormDockControlPreview();
        }

        internal override void BtnPreviousClick()
        {
            var smartDocsView =
                (SmartDocsPresenter)
                    DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

            smartDocsView?.PreviousObject();
        }

        internal override void BtnNextClick()
        {
            var smartDocsView =
                (SmartDocsPresenter)
                    DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

            smartDocsView?.NextObject();
        }

        internal override void BtnHistoryClick()
        {

            if (_docs == null || _docs.Count == 0)
                return;

            if (_multiSelection)
                return;

            // Opens history for _docs[0], the template, but only when _multiSelection is false.
            FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.Doc, _docs[0].Document_ID);
        }

        internal override void BtnSaveFileOutClick()
        {
            if (_docs == null || _docs.Count == 0)
                return;

            // The loading dialog is shown only while IDs are read from the SmartDocs selection,
            // then closes before the export starts.
            var smartDocsView =
                (SmartDocsPresenter)
                    DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

            var progressBar = new UiProgressBar();

            progressBar.ShowLoadingDialog("Reading doc Ids...");

            var docIdsSelected = smartDocsView?.GetSeletedDocIds();

            progressBar.Close();

            SaveFileOut.SaveFileListOut(docIdsSelected, false, false);
        }

        internal override void BtnSecurityClick()
        {
            var smartDocsView =
                (SmartDocsPresenter)
                    DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

            smartDocsView?.Open_File_Permission();

        }

        internal override void BtnCheckInCheckOutClick()
        {
            if (_docs == null || _docs.Count == 0)
                return;

            // The prompt reports _docCount. Answering No leaves every lock unchanged.
            if (MessageManager.Show_Question_YesNo("Do you wish to check out/in all " + _docCount + " documents?")
                == System.Windows.Forms.DialogResult.No)
                return;

            var smartDocsView =
                (SmartDocsPresenter)
                    DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);


            var progressBar = new UiProgressBar();

            progressBar.ShowLoadingDialog("Reading doc Ids...");

            var docIdsSelected = smartDocsView?.GetSeletedDocIds();

            progressBar.Close();

            // The button status is read once. Unlocked locks the selected IDs, Locked unlocks
            // them, and any other status changes nothing but still refreshes.
            var checkedInOutStatus = ButtonClickHandler.GetCheckedInOutButtonStatus();

            if (checkedInOutStatus == CheckedInOutStatusEnum.UnLocked)
            {
                var docLocker = new DocsLockerByIds(DesktopContextBase.CurrentSession, docIdsSelected);
                docLocker.Execute();
            }

            if (checkedInOutStatus == CheckedInOutStatusEnum.Locked)
            {
                var docLocker = new DocsUnlockerByIds(DesktopContextBase.CurrentSession, docIdsSelected);
                docLocker.Execute();
            }

            // Refreshes with true after the lock or unlock, so the view shows the new lock state.
            FormManager.Refresh_Form_DockContent_DocumentView(true);
        }

        internal override void BtnDeleteFileClick()
        {
            var smartDocsView =
                (SmartDocsPresenter)
                    DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

            smartDocsView?.DeleteObject();
        }
    }
}
