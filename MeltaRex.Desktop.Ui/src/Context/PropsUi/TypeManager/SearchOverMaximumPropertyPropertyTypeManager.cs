/*
 * Drives the property panels when a search selection is too large to load every document. Instead,
 * the user edits one blank template document, and that template is applied to each selected
 * document on save. Filling the grid builds the template for the current user, optionally seeded
 * with the reusable property list, and hands it to the document, workflow and user-defined panels.
 * Saving reads each selected id back from the search presenter and merges the template's title,
 * summary, removed index types and user-defined values into that document. It then saves the
 * documents that pass the security and required-index checks and runs the after-save workflow
 * trigger on them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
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
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager {
    internal class SearchOverMaximumPropertyPropertyTypeManager : PropertyTypeManagerBase {
        /// <summary>
        /// The search view's presenter given at construction. It hides the base field of the same
        /// name, so code that means the sender passed to the fill method writes base._presenter
        /// explicitly.
        /// </summary>
        private SearchPresenter _presenter;

        public SearchOverMaximumPropertyPropertyTypeManager(DocPropsPresenter docPropsPresenter, UserDefinedPropsPresenter userDefinedPropsPresenter, WorkflowPropsPresenter workflowPropsPresenter, SearchPresenter presenter) {
            _presenter = presenter;
            _docPropsPresenter = docPropsPresenter;
            _userDefinedPropsPresenter = userDefinedPropsPresenter;
            _workflowPropsPresenter = workflowPropsPresenter;
        }

        internal override void RefreshView()
        {
            // The fill method discards the list it is given, so this rebuilds an empty template;
            // with reuseIndexes false the reusable property list is not copied in.
            this.FillPropertyGridByDocInfoList(_docs, false, base._presenter, false, this._docCount);
        }

        public override void FillPropertyGridByDocInfoList(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount) {
            _isDocumentSummaryChanged = false;
            _isDocumentTitleChanged = false;
            // The incoming list is replaced: the panels edit a single new document, not the
            // selected documents, which are only read back by id when saving.
            docs = new List<Doc>();
            docs.Add(Doc.CreateDoc(DesktopContextBase.CurrentSession, null, null, null, DesktopContextBase.CurrentSession.Current_User_ID, null, null, null, null, DesktopContextBase.CurrentSession.Current_User_Login_Name));
            // Seeds the template with the indexes kept for reuse, so values entered for an earlier
            // selection can be applied again.
            if (reuseIndexes)
                docs[0].AddProperties(_reusePropertyList, true);
            base._presenter = sender;
            this._docCount = docCount;
            // Always treated as a multi-selection, which keeps the progress steps and the cancel
            // check active in the save loop.
            this._multiSelection = true;
            this._docs = docs;
            // No read-only check is made here because the selected documents are not loaded;
            // access is checked for each one by DoSecurityCheck when saving.
            bool isDocReadOnly = false;
            this.SetbuttonEnabledState(true, isDocReadOnly);
            this.FillDocProps(docs, reuseIndexes, sender, isClearIndexes, docCount);
            this.FillWorkflow(docs, reuseIndexes, sender, isClearIndexes, docCount);
            this.FillUserDefined(docs, reuseIndexes, sender, isClearIndexes, docCount);
        }

        public override void BtnSaveClick(bool isAutoSave, int? nodeIdToAddTo) {
            if (this._docs == null || this._docs.Count == 0)
                return;
            bool fullRefresh = false;
            // Runs before the confirmation, so pending edits reach the template even if the user
            // then answers No.
            SaveUnSavedIndexes();
            var _blDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            if (MessageManager.Show_Question_YesNo("Do you wish to save index changes to all " + this._docCount + " documents?") == DialogResult.No)
                return;
            UiProgressBar loadingDialog = new UiProgressBar();
            loadingDialog.ShowLoadingDialog(_docCount, "Saving Indexes...");
            try {
                loadingDialog.SetMessage("Reading Doc Ids...");
                // Ids come from the search presenter's selection; the template in _docs stands for
                // no stored document.
                var docIds = _presenter?.GetSeletedDocIds();
                var savedDocs = new List<Doc>();
                foreach (var docId in docIds) {
                    var doc = _blDocManager.Read_Document_Info_ByID(docId);
                    // Blank or whitespace template values leave the document's own value
                    // unchanged, so a title or summary is only overwritten when one was entered.
                    if (!string.IsNullOrWhiteSpace(_docs[0].Document_Summary))
                        doc.Document_Summary = _docs[0].Document_Summary;
                    if (!string.IsNullOrWhiteSpace(_docs[0].Document_Title))
                        doc.Document_Title = _docs[0].Document_Title;
                    // For each index line whose remove button was clicked, every value of that
                    // line's property type is deleted from the document before template values are
                    // merged in.
                    foreach (var line in _userDefinedPropsPresenter.GetIndexToolLines()) {
                        if (line.HasRemoveIndexBeenClicked)
                            doc.PropValueAndTypes.RemoveAll(val => val.Property_Type_ID == line._propType.Type_ID);
                    }

                    // A template value is added only when no value with the same Value_ID is
                    // already present, so it is not added twice and the document's other values
                    // stay.
                    foreach (var value in _docs[0].PropValueAndTypeUserDefinedWithoutGroupOwner) {
                        if (doc.PropValueAndTypes.Exists(val => val.Value_ID == value.Value_ID) == false)
                            doc.AddProperty(value, false);
                    }


                    if (this._multiSelection)
                        loadingDialog.Step(doc.FileDescription);
                    BLSecurityManager _blSecurityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
                    // Documents failing the security or required-index check are skipped, not
                    // saved, and left out of the workflow trigger.
                    if (DoSecurityCheck(doc, _blSecurityManager) == false)
                        continue;
                    if (CheckRequiredIndexes(doc, isAutoSave, _blDocManager) == false) {
                        continue;
                    }
                    // Only the result for the last document saved is kept, and it alone decides
                    // between a full and a partial refresh of the search windows.
                    fullRefresh = SaveDocPropertiesAndInfo(doc, isAutoSave);
                    savedDocs.Add(doc);
                    // Cancel is checked after the current document is saved, so documents already
                    // saved stay saved and still reach the workflow trigger.
                    if (this._multiSelection)
                        if (loadingDialog.Cancelled)
                            break;
                }

                var wfEngine = new WorkflowEngineManagerUiCore();
                // The trigger gets only the documents actually saved; it also runs after a cancel,
                // but not when an exception leaves the loop.
                var trigger = new AfterIndexesSavedTriggerClass(DesktopContextBase.CurrentSession, savedDocs);
                wfEngine.RunWorkflowByTrigger(trigger);
            }
            finally {
                loadingDialog?.Close();
            }

            // Reached only when the try block completes; the early returns and any exception skip
            // the refresh.
            RefreshSenderWindows(fullRefresh);
        }

        internal void RefreshSenderWindows(bool isFullRefresh) {
            if (isFullRefresh)
                FormManager.Full_Refresh_All_Form_DockContent_Search();
            else
                FormManager.Refresh_All_Form_DockContent_Search(isFullRefresh);
            FormManager.IfEFormReloadFormDockControlPreview();
        }

        internal override void BtnPreviousClick() {
            _presenter?.PreviousObject();
        }

        internal override void BtnNextClick() {
            _presenter?.NextObject();
        }

        internal override void BtnHistoryClick() {
            if (_docs == null || _docs.Count == 0)
                return;
            // With a multi-selection there is no single document whose audit history could be
            // shown.
            if (_multiSelection)
                return;
            FormManager.Open_Audit_History_Form(UserLogObjectTypeEnumList.Doc, _docs[0].Document_ID);
        }

        internal override void BtnSaveFileOutClick() {
            if (_docs == null || _docs.Count == 0)
                return;

            UiProgressBar loadingDialog;
            loadingDialog = new UiProgressBar();
            loadingDialog.ShowLoadingDialog("Reading doc Ids...");
            // The dialog is shown only while the ids are read and is closed before the files are
            // written out.
            var docIds = _presenter?.GetSeletedDocIds();
            loadingDialog.Close();
            SaveFileOut.SaveFileListOut(docIds, false, false);
        }

        internal override void BtnSecurityClick() {
            _presenter?.OpenSecurity();
        }

        internal override void BtnCheckInCheckOutClick() {
            if (_docs == null || _docs.Count == 0)
                return;
            // The count shown is the _docCount passed to the fill method, not the number of ids
            // read below.
            if (MessageManager.Show_Question_YesNo("Do you wish to check out/in all " + this._docCount + " documents?") == DialogResult.No)
                return;

            var _blDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var selectedDocs = new List<Doc>();
            foreach (var docId in _presenter?.GetSeletedDocIds())
                selectedDocs.Add(_blDocManager.Read_Document_Info_ByID(docId));

            if (ButtonClickHandler.GetCheckedInOutButtonStatus() == CheckedInOutStatusEnum.UnLocked) {
                // Locks or unlocks the selected documents read back by id, not the template
                // document held in base._docs.
                DocsLocker _locker = new DocsLocker(DesktopContextBase.CurrentSession, selectedDocs);
                _locker.Execute();
            }
            else if (ButtonClickHandler.GetCheckedInOutButtonStatus() == CheckedInOutStatusEnum.Locked) {
                DocsUnlocker _unlocker = new DocsUnlocker(DesktopContextBase.CurrentSession, selectedDocs);
                _unlocker.Execute();
            }

            // Only the document view is refreshed here, not the search windows.
            FormManager.Refresh_Form_DockContent_DocumentView(true);
        }

        internal override void BtnDeleteFileClick() {
            _presenter?.DeleteSelection();
        }
    }
}
