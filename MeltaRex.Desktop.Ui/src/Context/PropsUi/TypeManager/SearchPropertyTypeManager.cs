/*
 * Drives the property panels for documents picked in a search view when they are loaded in full.
 * Filling the grid records the documents and the sending presenter and works out whether any of
 * them is read-only for the current user. It then reloads their indexes unless told to reuse them,
 * logs that the indexes were accessed and fills the document, workflow and user-defined panels.
 * Saving walks the same documents, saves those that pass the security and required-index checks,
 * runs the after-save workflow trigger on them and refreshes the sending search window.
 * Navigation, security, file-out and delete go to the search presenter that is active at the time
 * of the click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocLocks;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager {
    internal class SearchPropertyTypeManager : PropertyTypeManagerBase {
        public SearchPropertyTypeManager(DocPropsPresenter docPropsPresenter, UserDefinedPropsPresenter userDefinedPropsPresenter, WorkflowPropsPresenter workflowPropsPresenter) {
            _docPropsPresenter = docPropsPresenter;
            _userDefinedPropsPresenter = userDefinedPropsPresenter;
            _workflowPropsPresenter = workflowPropsPresenter;
        }

        internal override void RefreshView()
        {
            // Reloads indexes from the database for the current documents, since reuseIndexes is
            // false.
            this.FillPropertyGridByDocInfoList(_docs, false, this._presenter, false, this._docCount);
        }

        public override void FillPropertyGridByDocInfoList(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount) {
            _isDocumentSummaryChanged = false;
            _isDocumentTitleChanged = false;
            // With nothing selected the panels are hidden and the earlier _docs, _presenter and
            // _docCount are left as they were.
            if (docs == null || docs.Count == 0) {
                HidePropViews();
            }
            else {
                _presenter = sender;
                _docCount = docCount;
                // Only a selection of more than one document counts as multiple; this turns on the
                // progress dialog when saving and disables history.
                _multiSelection = docs.Count > 1;
                _docs = docs;
                BLSecurityManager _blSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
                var isDocReadOnly = false;
                foreach (Doc doc in docs) {
                    // With security on, one document lacking Edit access makes the whole selection
                    // read-only; for example, three documents with one read-only one set
                    // isDocReadOnly for all three.
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled)
                        if (_blSecurityManager.User_Has_Access_To_Document(DesktopContextBase.CurrentSession.Current_User_ID, doc.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Edit) == false)
                            isDocReadOnly = true;
                    if (reuseIndexes == false) {
                        var _blDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        // Replaces any in-memory property values with what is stored, loading
                        // every static type; passing reuseIndexes true keeps values set before the
                        // call.
                        doc.PropValueAndTypes = _blDocManager.Select_Document_Property_Value_And_Type_List_ByDocumentID(doc.Document_ID, PropType.Static_Type_Enum.ALL);
                    }

                    // A document without any index values stops the fill with an exception before
                    // buttons are enabled or history is logged, although _docs already holds the
                    // new list.
                    if (doc.PropValueAndTypes.Count == 0)
                        throw new Exception("Error property view - document indexes have been cleared.");
                }


                SetbuttonEnabledState(true, isDocReadOnly);
                // Runs before the panels are filled, so the access is logged even if filling fails
                // afterwards.
                AddHistoryThatDocumentsIndexesHaveBeenAccessed(docs);
                FillDocProps(docs, reuseIndexes, sender, isClearIndexes, docCount);
                FillWorkflow(docs, reuseIndexes, sender, isClearIndexes, docCount);
                FillUserDefined(docs, reuseIndexes, sender, isClearIndexes, docCount);
            }
        }

        public override void BtnSaveClick(bool isAutoSave, int? nodeIdToAddTo) {
            if (this._docs == null || this._docs.Count == 0)
                return;
            bool fullRefresh = false;
            SaveUnSavedIndexes();
            UiProgressBar loadingDialog = null;
            try {
                // A single document is saved without a progress dialog, so every later use checks
                // loadingDialog for null.
                if (_multiSelection) {
                    loadingDialog = new UiProgressBar();
                    loadingDialog.ShowLoadingDialog(_docs.Count, "Saving Indexes...");
                }

                var savedDocs = new List<Doc>();
                foreach (Doc doc in this._docs) {
                    if (loadingDialog != null && this._multiSelection)
                        loadingDialog.Step(doc.FileDescription);
                    BLSecurityManager _blSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
                    BLDocumentManager _dbDocDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                    if (DoSecurityCheck(doc, _blSecurityManager) == false)
                        continue;
                    if (CheckRequiredIndexes(doc, isAutoSave, _dbDocDocManager) == false) {
                        continue;
                    }
                    // Only the result for the last saved document is kept, and it picks a full or
                    // partial refresh below.
                    fullRefresh = SaveDocPropertiesAndInfo(doc, isAutoSave);
                    savedDocs.Add(doc);
                    // Cancel takes effect after the current document is saved; the documents saved
                    // so far still go to the trigger.
                    if (this._multiSelection)
                        if (loadingDialog != null && loadingDialog.Cancelled)
                            break;
                }

                var wfEngine = new WorkflowEngineManagerUiCore();
                var trigger = new AfterIndexesSavedTriggerClass(DesktopContextBase.CurrentSession, savedDocs);
                // The trigger receives only the documents that were saved, not those skipped by
                // the checks.
                var results = wfEngine.RunWorkflowByTrigger(trigger);
            }
            finally {
                if (loadingDialog != null)
                    loadingDialog.Close();
            }

            // Skipped when the method returns early or the save throws.
            RefreshSenderWindows(fullRefresh);
        }

        internal void RefreshSenderWindows(bool isFullRefresh) {
            // Both branches cast _presenter to SearchPresenter, so the sender given to the fill
            // method must be a search presenter or null; any other presenter type throws here.
            if (isFullRefresh)
                FormManager.Full_Refresh_Form_DockContent_Search((SearchPresenter)_presenter);
            else
                FormManager.Refresh_Form_DockContent_Search(false, (SearchPresenter)_presenter);
            FormManager.IfEFormReloadFormDockControlPreview();
        }

        internal override void BtnPreviousClick() {
            // The active search view's presenter is looked up on each click instead of using the
            // stored sender, so the button acts on whichever search view is active; a null result
            // does nothing.
            var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetActivatePresenter(DesktopViewsEnum.SearchView);
            presenter?.PreviousObject();
        }

        internal override void BtnNextClick() {
            var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetActivatePresenter(DesktopViewsEnum.SearchView);
            presenter?.NextObject();
        }

        internal override void BtnHistoryClick() {
            if (_docs == null || _docs.Count == 0)
                return;
            // History needs exactly one document, so multi-selections return.
            if (_multiSelection)
                return;

            FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.Doc, _docs[0].Document_ID);
        }

        internal override void BtnSaveFileOutClick() {
            if (_docs == null || _docs.Count == 0)
                return;
            var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetActivatePresenter(DesktopViewsEnum.SearchView);
            UiProgressBar loadingDialog;
            loadingDialog = new UiProgressBar();
            loadingDialog.ShowLoadingDialog("Reading doc Ids...");
            // The ids come from the active search view's selection, not from _docs.
            var docIds = presenter?.GetSeletedDocIds();
            loadingDialog.Close();
            SaveFileOut.SaveFileListOut(docIds, false, false);
        }

        internal override void BtnSecurityClick() {
            var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetActivatePresenter(DesktopViewsEnum.SearchView);
            presenter?.OpenSecurity();
        }

        internal override void BtnCheckInCheckOutClick() {
            if (_docs == null || _docs.Count == 0)
                return;
            // No confirmation is asked, and the documents in _docs are locked or unlocked
            // directly; with any other button status nothing changes, but the search windows are
            // still refreshed.
            if (ButtonClickHandler.GetCheckedInOutButtonStatus() == CheckedInOutStatusEnum.UnLocked) {
                DocsLocker _locker = new DocsLocker(DesktopContextBase.CurrentSession, base._docs);
                _locker.Execute();
            }
            else if (ButtonClickHandler.GetCheckedInOutButtonStatus() == CheckedInOutStatusEnum.Locked) {
                DocsUnlocker _unlocker = new DocsUnlocker(DesktopContextBase.CurrentSession, base._docs);
                _unlocker.Execute();
            }

            // Every search window is refreshed, not only the sender.
            FormManager.Refresh_All_Form_DockContent_Search(true);
        }

        internal override void BtnDeleteFileClick() {
            var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetActivatePresenter(DesktopViewsEnum.SearchView);
            presenter?.DeleteSelection();
        }
    }
}
