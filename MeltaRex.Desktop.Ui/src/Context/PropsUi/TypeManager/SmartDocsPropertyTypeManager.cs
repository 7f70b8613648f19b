/*
 * Drives the property panels for the Doc objects loaded from the SmartDocs view selection. Filling
 * records the selection in base fields and checks Edit access when security is on. It reloads each
 * document's property values unless reusing, logs that the indexes were viewed, then fills the
 * doc, workflow and user-defined panels. Saving walks the same in-memory _docs, checks security
 * and required indexes per document and saves. It then runs one after-indexes-saved workflow and
 * refreshes the document view. Navigation, delete, security and export delegate to the SmartDocs
 * presenter, and check-in/out locks or unlocks the loaded list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    class SmartDocsPropertyTypeManager : PropertyTypeManagerBase
    {

        public SmartDocsPropertyTypeManager(Views.DocProps.DocPropsPresenter docPropsPresenter, UserDefinedPropsPresenter userDefinedPropsPresenter, WorkflowPropsPresenter workflowPropsPresenter)
        {
            _docPropsPresenter = docPropsPresenter;
            _userDefinedPropsPresenter = userDefinedPropsPresenter;
            _workflowPropsPresenter = workflowPropsPresenter;
        }

        internal override void RefreshView()
        {
            FillPropertyGridByDocInfoList(_docs, false, _presenter, false, _docCount);
        }

        public override void FillPropertyGridByDocInfoList(List<Doc> docs, bool reuseIndexes, Base.MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount)
        {
            _isDocumentSummaryChanged = false;
            _isDocumentTitleChanged = false;

            // An empty or null selection only hides the panels and leaves _docs, _presenter and
            // _docCount as they were.
            if (docs == null || docs.Count == 0)
            {
                HidePropViews();
            }
            else
            {
                _presenter = sender;
                _docCount = docCount;

                // Two or more docs count as a multi-selection. This controls the save progress
                // dialog and disables history.
                _multiSelection = (docs.Count > 1 ? true : false);

                _docs = docs;

                var bLSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

                bool hasNoAccess = false;

                foreach (var item in docs)
                {

                    // One document without Edit access sets hasNoAccess for the whole selection.
                    // With security disabled it stays false.
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled
                        &&
                        !bLSecurityManager.User_Has_Access_To_Document((int)DesktopContextBase.CurrentSession.Current_User_ID, item.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Edit)
                        )
                        hasNoAccess = true;

                    if (!reuseIndexes)
                    {
                        BLDocumentManager bl = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        // Replaces the in-memory values with all property types read from the
                        // database. When reusing, the existing values are kept.
                        item.PropValueAndTypes = bl.Select_Document_Property_Value_And_Type_List_ByDocumentID(item.Document_ID, PropType.Static_Type_Enum.ALL);
                    }

                    // Doc has been found with no properties - probably lost indexes.
                    if (item.PropValueAndTypes.Count == 0)
                        throw new Exception("Error property view - document indexes have been cleared.");

                }



                // Set only after every document has passed the access and empty-index checks,
                // because the throw above aborts the fill first.
                SetbuttonEnabledState(true, hasNoAccess);

                // History is recorded before the panels are filled and only when every document
                // has properties.
                AddHistoryThatDocumentsIndexesHaveBeenAccessed(docs);

                FillDocProps(docs, reuseIndexes, sender, isClearIndexes, docCount);
                FillWorkflow(docs, reuseIndexes, sender, isClearIndexes, docCount);
                FillUserDefined(docs, reuseIndexes, sender, isClearIndexes, docCount);
            }
        }

        public override void BtnSaveClick(bool isAutoSave, int? nodeIdToAddTo)
        {

            if (_docs == null || _docs.Count == 0)
                return;

            bool sourceEmailChanged = false;

            SaveUnSavedIndexes();

            UiProgressBar progressBar = null;

            try
            {

                // A single-document save shows no progress dialog, so progressBar stays null and
                // the finally block skips Close.
                if (_multiSelection)
                {
                    progressBar = new UiProgressBar();

                    progressBar.ShowLoadingDialog(_docs.Count, "Saving Indexes...");
                }

                var docListToExecuteWFOn = new List<Doc>();

                // Saves the same Doc objects the panels edited, so no per-document copying is
                // needed here.
                foreach (var item in _docs)
                {

                    if (progressBar != null && _multiSelection)
                        progressBar.Step(item.FileDescription);

                    BLSecurityManager bLSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
                    BLDocumentManager bLDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                    // A document failing the security check is skipped without saving or being
                    // queued for workflow.
                    if (!DoSecurityCheck(item, bLSecurityManager))
                    {
                    }
                    else
                    {
                        // A document missing required indexes is skipped, and the cancel check
                        // below is bypassed for it.
                        if (!CheckRequiredIndexes(item, isAutoSave, bLDocumentManager))
                        {
                            continue;
                        }

                        // Overwritten on each save, so the last saved document decides whether a
                        // full refresh happens.
                        sourceEmailChanged = SaveDocPropertiesAndInfo(item, isAutoSave);

                        //add doc to list for execution of WF if indexes were saved from a properties view 
                        docListToExecuteWFOn.Add(item);


                        // Cancellation is checked only after a successful save in a
                        // multi-selection.
                        if (_multiSelection)
                            if (progressBar != null && progressBar.Cancelled)
                            {
                                break;
                            }
                    }
                }


                var wfEngineManager = new WorkflowEngineManagerUiCore();
                var triggerClass = new AfterIndexesSavedTriggerClass(DesktopContextBase.CurrentSession, docListToExecuteWFOn);
                // Runs once for all saved documents, including after a cancel, because break only
                // leaves the loop.
                var results = wfEngineManager.RunWorkflowByTrigger(triggerClass);

            }
            finally
            {
                progressBar?.Close();
            }

          
            RefreshSenderWindows(sourceEmailChanged);
        }

        /// <summary>
        /// Uses a full refresh when the last save reported a source email change, then reloads the
        /// preview either way.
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

            // History opens only for a single selected document.
            if (_multiSelection)
                return;

            FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.Doc, _docs[0].Document_ID);
        }

        internal override void BtnSaveFileOutClick()
        {
            if (_docs == null || _docs.Count == 0)
                return;

            var smartDocsView =
                (SmartDocsPresenter)
                    DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

            var progressBar = new UiProgressBar();

            progressBar.ShowLoadingDialog("Reading doc Ids...");

            // Exports IDs read from the SmartDocs selection, not from _docs. The dialog covers
            // only that read.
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

            // The status is read for each branch. Unlocked locks the loaded docs, Locked unlocks
            // them, and any other status changes nothing before the refresh.
            if (ButtonClickHandler.GetCheckedInOutButtonStatus() == CheckedInOutStatusEnum.UnLocked)
            {
                var docLocker = new DocsLocker(DesktopContextBase.CurrentSession, _docs);
                docLocker.Execute();
            }
            else if (ButtonClickHandler.GetCheckedInOutButtonStatus() == CheckedInOutStatusEnum.Locked)
            {
                var docLocker = new DocsUnlocker(DesktopContextBase.CurrentSession, _docs);
                docLocker.Execute();
            }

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
