/*
 * Drives the document property panels for the current selection. These are a tab control of
 * per-category property grids plus notes and sub-properties pages, and two index-line views for
 * user-defined and workflow values; each has its own presenter, which may be null. The Fill
 * methods rebuild these views from the selected documents, the Hide and Show methods toggle them
 * and marshal to the UI thread when needed, and the Save methods write pending edits back into the
 * documents. Most methods read the first element of _docs, so they expect a non-empty selection.
 * The save methods, when they run to the end, refresh a static reuse list that BtnReuseClick
 * copies onto the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ikvm.extensions;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.Notes;
using MeltaRex.Desktop.Ui.Views.SubProps;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.NetTiers.Entities;
using PropertyGridEx;

namespace MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager
{
    public partial class PropertyTypeManagerBase
    {
        #region global private vars

        /// <summary>
        /// The current selection. HidePropViews sets it to null, and many methods read _docs[0]
        /// without a count check, so they must only run while it holds at least one document.
        /// </summary>
        internal List<Doc> _docs;
        /// <summary>
        /// Shared by every instance because it is static. The save methods below set it to a copy
        /// of the first selected document's user-defined list, so later changes to that document's
        /// list do not show up here. BtnReuseClick copies its
        /// non-static entries onto each selected document.
        /// </summary>
        internal static List<PropValueAndType> _reusePropertyList = new List<PropValueAndType>();
        /// <summary>
        /// True when more than one document is selected. It makes PopulateTabs show only blank
        /// Summary and Title fields, makes the save path ask before applying those to every
        /// document, and makes BtnUpdateFileClick return at once.
        /// </summary>
        internal bool _multiSelection;
        /// <summary>
        /// Presenter passed back to FillPropertyGridByDocInfoList by BtnReuseClick and
        /// FullRefreshPropertyGrid and returned by GetPresenter; HidePropViews clears it.
        /// </summary>
        internal MeltaRexAbstractPresenter _presenter;
        /// <summary>
        /// Owner of tabControl1, which holds the category, notes and sub-properties pages.
        /// FillDocProps and the hide, show, reload, dispose and save paths return early when it is
        /// null; LoadTabPages and the private tab builders assume it is set.
        /// </summary>
        internal DocPropsPresenter _docPropsPresenter;
        /// <summary>
        /// Owner of the user-defined index lines. Each method here that uses it skips its work when
        /// it is null, returning true, an empty list or nothing.
        /// </summary>
        internal UserDefinedPropsPresenter _userDefinedPropsPresenter;
        /// <summary>
        /// Owner of the workflow index lines, with the same null handling as the user-defined
        /// presenter.
        /// </summary>
        internal WorkflowPropsPresenter _workflowPropsPresenter;


        /// <summary>
        /// Set by propertyGridEx_PropertyValueChanged when the multi-selection Summary field is
        /// edited, then read and reset by SaveDocUnSavedIndexes, so the apply-to-all question is
        /// asked only after an edit.
        /// </summary>
        internal bool _isDocumentSummaryChanged = false;
        /// <summary>
        /// Same role as the summary flag, for the multi-selection Title field.
        /// </summary>
        internal bool _isDocumentTitleChanged = false;
        /// <summary>
        /// Document count that BtnReuseClick and FullRefreshPropertyGrid pass on when they refill
        /// the grids.
        /// </summary>
        public int _docCount { get; set; }

        #endregion

        internal PropertyTypeManagerBase PropertyTypeManager { get; set; }



        /// <summary>
        /// Rebuilds the tab pages for docs, then gives each page its content by kind. Grids are
        /// redrawn, while the notes and sub-properties pages load from the _docs field rather than
        /// from the docs argument, so the field must already hold the selection.
        /// </summary>
        public void FillDocProps(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount)
        {
            if (_docPropsPresenter == null) return;

            // Layout stays suspended for the whole rebuild, so adding, removing and filling pages
            // leads to one layout pass at ResumeLayout instead of one per change.
            _docPropsPresenter.SuspendLayout();
            _docPropsPresenter.tabControl1.Visible = true;

            // Passing true enables the move-index menu on every category grid that LoadTabPages
            // resets.
            LoadTabPages(docs, true);
            foreach (TabPage tabPage in _docPropsPresenter.tabControl1.TabPages)
            {
                // Pages built by LoadTabPages hold one docked control each at index 0, and its
                // type decides what the page needs.
                if (tabPage.Controls[0] is UserControlPropertyCategoryTabPage)
                {
                   ((UserControlPropertyCategoryTabPage) tabPage.Controls[0]).propertyGridEx.Refresh();
                }
                else if (tabPage.Controls[0] is UcNotesView)
                {
                    ((UcNotesView)tabPage.Controls[0]).LoadByDocumentInfo(_docs);
                }
                else if (tabPage.Controls[0] is UserControlIndexDetailByDocument)
                {
                    ((UserControlIndexDetailByDocument)tabPage.Controls[0]).LoadSubPropertyTabByDocumentInfo(_docs, null);
                }
            }
            _docPropsPresenter.ResumeLayout();
        }

        /// <summary>
        /// Builds the workflow index lines only when the presenter reports a changed structure,
        /// then shows and fills them. Beyond the configured maximum selection the common-type
        /// search is skipped and an empty list is passed. Example: with a maximum of 50, docCount
        /// 51 sets maximumSelected, so GetWorkflowCommonTypeIds is not called and
        /// PopulateViewIndexToolines gets no common IDs.
        /// </summary>
        public void FillWorkflow(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount)
        {
            if (_workflowPropsPresenter == null) return;

            //**********************************************BUILD LINES
            if (_workflowPropsPresenter.HasPropertyTypeStructureChanged(PropType.EnumPropertyCategory.Workflow))
            {
                // The lines are rebuilt from the _docs field, not from the docs argument.
                _workflowPropsPresenter.SetDocmentInfoList(_docs);
                _workflowPropsPresenter.PopulateAddIndexToolines();
            }
            _workflowPropsPresenter.View.Visible = true;
            bool maximumSelected = docCount > SettingsManager.MaximumDocumentsSelected;
            
            

            //**********************************************NOW THAT THE LINES ARE BUILT: PROCESS THEM
            List<int> commonTypeids = new List<int>();
            // The search walks every line, every document and the first document's values for
            // each, so its cost grows with the selection size; this guard keeps it off large
            // selections.
            if (!maximumSelected) commonTypeids = GetWorkflowCommonTypeIds(docs);
            _workflowPropsPresenter.PopulateViewIndexToolines(_docs, _multiSelection, commonTypeids, reuseIndexes, maximumSelected);

            // A call that clears indexes skips AddSelectedIndexViewFoldersAsIndexes; otherwise it
            // runs after the lines are populated.
            if (!isClearIndexes) _workflowPropsPresenter.AddSelectedIndexViewFoldersAsIndexes();
            
           
        }
        /// <summary>
        /// Same sequence as FillWorkflow for the user-defined lines: rebuild on a structure change,
        /// show the view, find shared type IDs unless the selection exceeds the maximum, populate,
        /// then run AddSelectedIndexViewFoldersAsIndexes unless clearing.
        /// </summary>
        public void FillUserDefined(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount)
        {
            if (_userDefinedPropsPresenter == null) return;


            //**********************************************BUILD LINES
            if (_userDefinedPropsPresenter.HasPropertyTypeStructureChanged(PropType.EnumPropertyCategory.UserDefined))
            {
                _userDefinedPropsPresenter.SetDocmentInfoList(_docs);
                _userDefinedPropsPresenter.PopulateAddIndexToolines();
            }
            _userDefinedPropsPresenter.View.Visible = true;
            bool maximumSelected = docCount > SettingsManager.MaximumDocumentsSelected;



            //**********************************************NOW THAT THE LINES ARE BUILT: PROCESS THEM
            List<int> commonTypeids = new List<int>();
            // The search compares the documents in the docs argument, while its first-document
            // null check reads the _docs field.
            if (!maximumSelected) commonTypeids = GetUserDefinedCommonTypeIds(docs);
            _userDefinedPropsPresenter.PopulateViewIndexToolines(_docs, _multiSelection, commonTypeids, reuseIndexes, maximumSelected);

            if (!isClearIndexes) _userDefinedPropsPresenter.AddSelectedIndexViewFoldersAsIndexes();

           
        }

        /// <summary>
        /// Drops the selection and presenter before hiding the views. The closing
        /// SetbuttonEnabledState call therefore finds _docs null and takes its branch that disables
        /// all document operation buttons.
        /// </summary>
        public void HidePropViews()
        {
            _presenter = null;
            _docs = null;

            HideDocPropsWithThreadSafety();
            HideUserDefinedPropsWithThreadSafety();
            HideWorkFlowPropsWithThreadSafety();

            SetbuttonEnabledState(false, true);
        }

        /// <summary>
        /// Control.Invoke runs this same method on the view's UI thread and waits for it; there
        /// InvokeRequired is false and the view is hidden directly.
        /// </summary>
        private void HideWorkFlowPropsWithThreadSafety()
        {
            if (_workflowPropsPresenter == null) return;

            if (_workflowPropsPresenter.View.InvokeRequired)
                _workflowPropsPresenter.View.Invoke(new Action(HideWorkFlowPropsWithThreadSafety));
            else
                _workflowPropsPresenter.View.Visible = false;
        }

        /// <summary>
        /// Hides only tabControl1 rather than a whole view; ShowUserTabControlWithThreadSafety
        /// reverses it.
        /// </summary>
        private void HideDocPropsWithThreadSafety()
        {
            if (_docPropsPresenter == null) return;

            if (_docPropsPresenter.tabControl1.InvokeRequired)
                _docPropsPresenter.tabControl1.Invoke(new Action(HideDocPropsWithThreadSafety));
            else
                _docPropsPresenter.tabControl1.Visible = false;
        }

        /// <summary>
        /// Same marshal-then-hide pattern as the workflow view, for the user-defined view.
        /// </summary>
        private void HideUserDefinedPropsWithThreadSafety()
        {
            if (_userDefinedPropsPresenter == null) return;

            if (_userDefinedPropsPresenter.View.InvokeRequired)
                _userDefinedPropsPresenter.View.Invoke(new Action(HideUserDefinedPropsWithThreadSafety));
            else
                _userDefinedPropsPresenter.View.Visible = false;
        }



        /// <summary>
        /// Shows the tab control, the user-defined view and the workflow view in that order. Each
        /// step returns early when its presenter is null and marshals to the UI thread when called
        /// from another thread.
        /// </summary>
        public void ShowPropViews()
        {
            ShowUserTabControlWithThreadSafety();
            ShowUserDefinedPresenterVisibleWithThreadSafety();
            ShowWorkflowPresenterWithThreadSafety();
        }
        
        /// <summary>
        /// Re-enters itself through Invoke when called off the UI thread, then sets the workflow
        /// view visible.
        /// </summary>
        private void ShowWorkflowPresenterWithThreadSafety()
        {
            if (_workflowPropsPresenter == null) return;

            if (_workflowPropsPresenter.View.InvokeRequired)
                _workflowPropsPresenter.View.Invoke(new Action(ShowWorkflowPresenterWithThreadSafety));
            else
                _workflowPropsPresenter.View.Visible = true;
        }

        /// <summary>
        /// Makes tabControl1 visible again, marshalling to its UI thread first when needed.
        /// </summary>
        private void ShowUserTabControlWithThreadSafety()
        {
            if (_docPropsPresenter == null) return;

            if (_docPropsPresenter.tabControl1.InvokeRequired)
                _docPropsPresenter.tabControl1.Invoke(new Action(ShowUserTabControlWithThreadSafety));
            else
                _docPropsPresenter.tabControl1.Visible = true;
        }

        /// <summary>
        /// Makes the user-defined view visible, marshalling to its UI thread first when needed.
        /// </summary>
        private void ShowUserDefinedPresenterVisibleWithThreadSafety()
        {
            if (_userDefinedPropsPresenter == null) return;

            if (_userDefinedPropsPresenter.View.InvokeRequired)
                _userDefinedPropsPresenter.View.Invoke(new Action(ShowUserDefinedPresenterVisibleWithThreadSafety));
            else
                _userDefinedPropsPresenter.View.Visible = true;
        }





        /// <summary>
        /// Sets the document buttons and the check-in/out button for the current selection. The
        /// readOnly flag disables check-in/out first, and the lock check further down keeps it
        /// disabled.
        /// </summary>
        public virtual void SetbuttonEnabledState(bool isEnabled, bool readOnly)
        {
            // An empty or missing selection disables the document buttons and leaves the
            // check-in/out button and lock icon as they were.
            if (_docs == null || _docs.Count == 0)
                ButtonClickHandler.DisableDocumentOperationButtons();
            else
            {
                ButtonClickHandler.EnableDocumentOperationButtons();

                //  Must Check for Access at this point to disable the check in check out button.
                if (readOnly) ButtonClickHandler.DisableButton(UiMenuItemEnum.CheckInOut.ToString());

                //===================Check Locked By
                bool disabled = true;
                bool locked = false;
                // The loop stops at the first document that has any lock, so only that document
                // decides disabled. Example: A unlocked, B locked by the current user, C locked by
                // another user. The loop skips A, breaks at B with disabled still true, the button
                // shows locked and stays enabled unless readOnly.
                foreach (Doc item in _docs)
                {
                    if (item.Document_Locked_By_UserID != null)
                    {
                        // A lock held by another user clears disabled, which disables check-in/out
                        // below whatever readOnly says.
                        if (item.Document_Locked_By_UserID != DesktopContextBase.CurrentSession.Current_User_ID) disabled = false;

                    }
                    if (item.Document_Locked_By_UserID != null)
                    {
                        locked = true; break;
                    }
                }
                // The lock icon depends only on whether a locked document was found, not on who
                // holds the lock.
                if (locked)
                    ButtonClickHandler.ChangeButtonToLocked();
                else
                    ButtonClickHandler.ChangeButtonToUnLocked();
                // With no locked document, disabled keeps its initial true and the button is
                // enabled unless readOnly is set.
                if (disabled && !readOnly)
                {
                    ButtonClickHandler.EnableButton("CheckInOut");
                }
                else
                {
                    ButtonClickHandler.DisableButton("CheckInOut");
                }
            }
        }
        /// <summary>
        /// Marks the document active and hands it to DocPropsAndInfoSaver together with the session
        /// and its file-description property types; the saver performs the write in Execute.
        /// </summary>
        internal bool SaveDocPropertiesAndInfo(Doc item, bool isAutoSave)
        {
            bool result = false;
            //Note Bene that the user wants to retrieve Dicoms. We don't know this
            //The current solution to this us to check if MoveDocToOutputAfterIndexing is true

            bool doWaitForDicomCheck = Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.MoveDocumentAfterIndexed);
            // Document_Active is set before the saver is built, so the saved document carries it.
            item.Document_Active = true;

            DocPropsAndInfoSaver docPropsAndInfoSaver = new DocPropsAndInfoSaver(DesktopContextBase.CurrentSession, item, false,
                                                                                doWaitForDicomCheck, DesktopContextBase.CurrentSession.File_Description_PropTypes);
            docPropsAndInfoSaver.Execute();

            return result;
        }

        /// <summary>
        /// Returns false only for a manual save of a document whose required indexes are not all
        /// filled, after showing a warning. With isAutoSave true the check is skipped, so an
        /// autosave never shows the warning and always passes.
        /// </summary>
        internal static bool CheckRequiredIndexes(Doc item, bool isAutoSave, BLDocumentManager dManager)
        {
            if (!isAutoSave)
            {
                //We must make sure that the User will not want to try an elimanate the required indexes

                if (!item.Is_Required_Indexes_Filled())
                {
                    MessageManager.Show_Warning(string.Format(MessageStrings.Message_Required_Indexes_Not_Filled_Out));
                    return false; //cannot be saved
                }
            }
            return true;
        }

        /// <summary>
        /// Only documents with a valid ID are checked, and with security disabled every document
        /// passes. Otherwise the user needs Edit access on the document; a denial warns with the
        /// document ID and returns false.
        /// </summary>
        internal static bool DoSecurityCheck(Doc item, BLSecurityManager sManager)
        {
            if (InvalidValueConsts.IsValid_ID_Int64(item.Document_ID))
                if (DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                    !sManager.User_Has_Access_To_Document(DesktopContextBase.CurrentSession.Current_User_ID, item.Document_ID,
                                                          SecurityAccess.EnumBitAccessMaskDocument.Edit))
                {
                    MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document, item.Document_ID));
                    return false;
                }
            return true;
        }

        /// <summary>
        /// Removes the index lines of the workflow view and then the user-defined view; the
        /// category grids on the tab pages are not touched.
        /// </summary>
        internal void BtnClearClick()
        {
            ClearWorkflow();
            ClearUserDefined();
        }


        private void ClearWorkflow()
        {
            if (_workflowPropsPresenter == null) return;

            foreach (UcIndexToolLine ucIndexToolLine in _workflowPropsPresenter.GetIndexToolLines())
            {
                ucIndexToolLine.ProcessRemoveClick(true);
            }
        }

        private void ClearUserDefined()
        {
            if (_userDefinedPropsPresenter == null) return;

            foreach (var ucIndexToolLine in _userDefinedPropsPresenter.GetIndexToolLines())
            {
                // User-defined lines whose property data type is DICOM are kept; every other
                // user-defined line is removed.
                if (ucIndexToolLine._propType.Type_Data_Type == PropType.PropertyDataTypeEnum.Dicom)
                {
                    continue;
                }
                ucIndexToolLine.ProcessRemoveClick(true);
            }
        }

        /// <summary>
        /// Replaces each selected document's non-static user-defined values with the non-static
        /// entries of the shared reuse list, then refills the panels with reuseIndexes true. Static
        /// entries are neither removed from the documents nor copied from the list, so each
        /// document keeps its own static values.
        /// </summary>
        internal virtual void BtnReuseClick()
        {
            BLSecurityManager sManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            // Access is checked document by document inside the loop. When a later document is
            // denied, the earlier ones have already been changed, and the method returns without
            // refilling the grids.
            foreach (Doc item in _docs)
            {
                if (InvalidValueConsts.IsValid_ID_Int64(item.Document_ID))
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                        !sManager.User_Has_Access_To_Document(DesktopContextBase.CurrentSession.Current_User_ID, item.Document_ID,
                                                              SecurityAccess.EnumBitAccessMaskDocument.Edit))
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Document, item.Document_ID));
                        return;
                    }

                foreach (PropValueAndType propValueAndTypeExist in item.PropValueAndTypeUserDefined)
                {
                    if (!propValueAndTypeExist.Property_Type_Static)
                        item.RemoveProperty(propValueAndTypeExist, true);
                }


                foreach (PropValueAndType propValueAndType in _reusePropertyList)
                {
                    if (!propValueAndType.Property_Type_Static)
                        item.AddProperty(propValueAndType, true);
                }
            }
            // The refill passes the stored presenter and document count, with true for
            // reuseIndexes and false for clearing.
            FillPropertyGridByDocInfoList(_docs, true, _presenter, false, _docCount);
        }

        internal void BtnOpenFileClick()
        {
            // Opening goes through a new ButtonClickHandler instance; no selection state from this
            // class is passed to it.
            ButtonClickHandler buttonClickHandler = new ButtonClickHandler();
            buttonClickHandler.OpenDocument();
        }
        internal void BtnUpdateFileClick()
        {
            // Acts only on a single stored document. An empty selection, a multi-selection, or a
            // first document whose ID equals InvalidValueInt64 all return without opening the
            // form.
            if (_docs == null || _docs.Count == 0) return;
            if (_multiSelection) return;

            if (_docs[0].Document_ID == InvalidValueConsts.InvalidValueInt64) return;
            FormManager.Open_Update_File_Form(_docs[0]);

        }
        /// <summary>
        /// Reloads the sub-properties page for the given property type, using the same
        /// "Sub-Properties" key that LoadTabPages creates. Nothing happens when the page is missing
        /// or its first control is not the detail control.
        /// </summary>
        internal virtual void UpdatePropertyDetailTab(PropType selectedPropType)
        {
            if (_docPropsPresenter == null) return;

            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey("Sub-Properties") >= 0)
            {
                if (_docPropsPresenter.tabControl1.TabPages["Sub-Properties"].Controls.Count > 0 && _docPropsPresenter.tabControl1.TabPages["Sub-Properties"].Controls[0] is UserControlIndexDetailByDocument)
                {
                    UserControlIndexDetailByDocument userControlIndexDetailByDocument = ((UserControlIndexDetailByDocument)_docPropsPresenter.tabControl1.TabPages["Sub-Properties"].Controls[0]);
                    userControlIndexDetailByDocument.LoadSubPropertyTabByDocumentInfo(_docs, selectedPropType);
                }
            }
        }

        /// <summary>
        /// Only unhooks the value-changed handler from the document-info grid. The page is found
        /// through position 1 of the session category list, while LoadTabPages finds the same
        /// header by its DocumentInfo key, so both must name the same entry for the handler to be
        /// removed.
        /// </summary>
        internal void Dispose()
        {
            if (_docPropsPresenter == null) return;
            //============Detach Events
            string header = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List[1].Value;
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(header) >= 0)
            {
                if (_docPropsPresenter.tabControl1.TabPages[header].Controls.Count > 0 && _docPropsPresenter.tabControl1.TabPages[header].Controls[0] is UserControlPropertyCategoryTabPage)
                {
                    UserControlPropertyCategoryTabPage userControlPropertyCategoryTabPage =
                        (UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[header].Controls[0];
                    userControlPropertyCategoryTabPage.propertyGridEx.PropertyValueChanged -= propertyGridEx_PropertyValueChanged;
                }
            }
        }

        /// <summary>
        /// Writes an INDEXES_ACCESSED user-log entry only when exactly one document is passed; a
        /// list of two or more documents writes nothing.
        /// </summary>
        internal void AddHistoryThatDocumentsIndexesHaveBeenAccessed(List<Doc> listDocInfo)
        {
            if (listDocInfo == null || listDocInfo.Count == 0) return;

            BLDocumentManager docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            if (listDocInfo.Count == 1)
            {
                docManager.Insert_User_Log(listDocInfo[0].Document_ID, UserLogObjectTypeEnumList.Document, UserLogOperationTypeEnumList.INDEXES_ACCESSED, "", "", null);
            }

        }

        /// <summary>
        /// Runs the document, user-defined and workflow saves in that order. Their results are not
        /// combined, so a false from one still lets the next run, and the reuse list ends as set by
        /// the last save that reached its end.
        /// </summary>
        public void SaveUnSavedIndexes()
        {
            SaveDocUnSavedIndexes();
            SaveUserDefinedUnSavedIndexes();
            SaveWorkflowUnSavedIndexes();
        }

        internal static bool ApplicationClosing { get; set; }

        /// <summary>
        /// Resets the user-defined and workflow lines and empties the document pages before
        /// refilling, so the refill starts from empty views. It passes false for reuseIndexes,
        /// unlike BtnReuseClick.
        /// </summary>
        internal void FullRefreshPropertyGrid()
        {
            ReLoadUserDefinedProps();
            ReLoadWorkFlowProps();
            ReloadDocProps();

            FillPropertyGridByDocInfoList(_docs, false, _presenter, false, _docCount);
        }
        /// <summary>
        /// Empties each page's content by kind: grid items are cleared, notes are cleared, and the
        /// detail control refreshes itself. Pages without a control are skipped.
        /// </summary>
        internal void ReloadDocProps()
        {
            if (_docPropsPresenter == null) return;

            foreach (TabPage tabPage in _docPropsPresenter.tabControl1.TabPages)
            {
                if (tabPage.Controls.Count == 0) continue;
                if (tabPage.Controls[0] is UserControlPropertyCategoryTabPage)
                {
                    ((UserControlPropertyCategoryTabPage)tabPage.Controls[0]).propertyGridEx.Item.Clear();
                }
                else if (tabPage.Controls[0] is UcNotesView)
                {
                    ((UcNotesView)tabPage.Controls[0]).Clear();
                }
                else if (tabPage.Controls[0] is UserControlIndexDetailByDocument)
                {
                     ((UserControlIndexDetailByDocument)tabPage.Controls[0]).RefreshControl();
                }
            }
        }
        /// <summary>
        /// Returns true when there is no user-defined presenter, and false after its lines were
        /// reinitialised.
        /// </summary>
        internal bool ReLoadUserDefinedProps()
        {
            if (_userDefinedPropsPresenter == null)
                return true;
           _userDefinedPropsPresenter.InitalizeLines();
            return false;
        }
        /// <summary>
        /// Returns true when there is no workflow presenter, and false after its lines were
        /// reinitialised.
        /// </summary>
        internal bool ReLoadWorkFlowProps()
        {
            if (_workflowPropsPresenter == null) return true;
           _workflowPropsPresenter.InitalizeLines();
           return false;
        }
 
        /// <summary>
        /// Returns the type IDs of user-defined lines whose values match across all documents in
        /// listDocInfo. Each line's type is added, then removed at the first document whose count
        /// of that type's values differs from the first document's, or that lacks one of its value
        /// IDs. Example: the first document has values 10 and 11 of type 5; a document with only 10
        /// removes type 5 by count, and one with 10 and 12 removes it because 11 is missing.
        /// </summary>
        internal List<int> GetUserDefinedCommonTypeIds(List<Doc> listDocInfo)
        {
            List<int> commonTypeIds = new List<int>();
            // Without the presenter there are no lines, so the result is empty.
            if (_userDefinedPropsPresenter == null) return commonTypeIds;
            //********************If the first doc has no user defined props there cannot be any to reuse
            if (_docs[0].PropValueAndTypeUserDefined != null)
            {
                //==Loop through the Tagged Doc's property lines.... see which are common to docs selected
                foreach (UcIndexToolLine line in _userDefinedPropsPresenter.GetIndexToolLines())
                {
                    // Added before the comparison and removed on a mismatch. A type that no
                    // selected document has gives count 0 everywhere and therefore stays in the
                    // list.
                    commonTypeIds.Add(line._propType.Type_ID);

                    //==========Make sure what we are doing is removing common property types not common property values
                    List<PropValueAndType> propValueList = listDocInfo[0].PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_ID == line._propType.Type_ID);
                    foreach (Doc docInfo in listDocInfo)
                    {
                        //==Can't have different number of properties
                        List<PropValueAndType> docPropValueList = docInfo.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_ID == line._propType.Type_ID);
                        if (docPropValueList.Count != propValueList.Count)
                        {
                            commonTypeIds.Remove(line._propType.Type_ID);
                            break;
                        }

                        // The check runs one way: each of the first document's value IDs must
                        // appear in the other document's list. With equal counts and no repeated
                        // IDs, this means both hold the same set of values.
                        foreach (PropValueAndType pvt in propValueList)
                        {
                            if (!docPropValueList.Exists(val => val.Value_ID == pvt.Value_ID))
                            {
                                commonTypeIds.Remove(line._propType.Type_ID);
                                // This break leaves only the value loop. The document loop goes
                                // on, but later Remove calls find nothing and leave the list
                                // unchanged.
                                break;
                            }
                        }
                    }
                }
            }

            return commonTypeIds;
        }

        /// <summary>
        /// Same matching as GetUserDefinedCommonTypeIds, over the workflow values. The parameter is
        /// named _docs and hides the field inside this method, so the first-document null check
        /// uses this._docs, the field, while the comparison reads the argument.
        /// </summary>
        internal List<int> GetWorkflowCommonTypeIds(List<Doc> _docs)
        {
            List<int> commonTypeIds = new List<int>();
            if (_workflowPropsPresenter == null) return commonTypeIds;
            //********************If the first doc has no workflow props there cannot be any to reuse
            if (this._docs[0].PropValueAndTypeWorkflow != null)
            {
                //==Loop through the Tagged Doc's property lines.... see which are common to docs selected
                foreach (UcIndexToolLine line in _workflowPropsPresenter.GetIndexToolLines())
                {
                    commonTypeIds.Add(line._propType.Type_ID);

                    //==========Make sure what we are doing is removing common property types not common property values
                    List<PropValueAndType> propValueList = _docs[0].PropValueAndTypeWorkflow.FindAll(val => val.Property_Type_ID == line._propType.Type_ID);
                    foreach (Doc docInfo in _docs)
                    {
                        //==Can't have different number of properties
                        List<PropValueAndType> docPropValueList = docInfo.PropValueAndTypeWorkflow.FindAll(val => val.Property_Type_ID == line._propType.Type_ID);
                        if (docPropValueList.Count != propValueList.Count)
                        {
                            commonTypeIds.Remove(line._propType.Type_ID);
                            break;
                        }

                        foreach (PropValueAndType pvt in propValueList)
                        {
                            if (!docPropValueList.Exists(val => val.Value_ID == pvt.Value_ID))
                            {
                                commonTypeIds.Remove(line._propType.Type_ID);
                                break;
                            }
                        }
                    }
                }
            }

            return commonTypeIds;
        }
        /// <summary>
        /// Brings tabControl1's pages in line with the first document. Category pages are added or
        /// removed, Notes and Sub-Properties always exist, every category grid is emptied and given
        /// the ordering flag, then filled, sorted and repainted. Existing pages keep their position
        /// and new pages are appended, so the tab order depends on earlier selections.
        /// </summary>
        internal void LoadTabPages(List<Doc> docInfos, bool allowOrderingOfindexes)
        {
            //==============Pull the Header Strings from the SessionBase and make localized string
            //==============better to do this once in this loop than at every append
            string notesHeader = "Notes    ";
            // Find returns null when a category has no entry, and reading Value then throws, so
            // the session list must hold all six categories. Each header serves as the page key
            // for later lookups.
            string documentInfoHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List.Find(val => val.Key == (short)PropType.EnumPropertyCategory.DocumentInfo).Value;
            string fileMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List.Find(val => val.Key == (short)PropType.EnumPropertyCategory.FileMetaData).Value;
            string emailMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List.Find(val => val.Key == (short)PropType.EnumPropertyCategory.EmailMetaData).Value;
            string formStormMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List.Find(val => val.Key == (short)PropType.EnumPropertyCategory.FormStormMetaData).Value;
            string externalMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List.Find(val => val.Key == (short)PropType.EnumPropertyCategory.ExternalMetaData).Value;
            string ioTemplateMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List.Find(val => val.Key == (short)PropType.EnumPropertyCategory.EForm).Value;


            // Category pages are created or removed based on the first document only. Notes and
            // Sub-Properties are created once and never removed here.
            CreateDocumentInfoTab(docInfos, documentInfoHeader);

            CreateNotesTab(notesHeader);

            CreatePropertiesTab("Sub-Properties");

            CreateFileTab(docInfos, fileMetaDataHeader);

            CreateEmailTab(docInfos, emailMetaDataHeader);

            CreateFormstormTab(docInfos, formStormMetaDataHeader);

            CreateExternalTab(docInfos, externalMetaDataHeader);

            CreateIoTemplateTab(docInfos, ioTemplateMetaDataHeader);


            // Grids are cleared before PopulateTabs; without this, items from the previous
            // selection would remain next to the new ones.
            foreach (TabPage tabPage in _docPropsPresenter.tabControl1.TabPages)
            {
                // Only category grid pages are reset here; the notes and detail pages get their
                // content in FillDocProps.
                if (tabPage.Controls[0] is UserControlPropertyCategoryTabPage)
                {
                    RefreshTab(tabPage);
                    ChangeIsAllowOrdering(allowOrderingOfindexes, tabPage);
                }
            }



            // Sorting is applied after the items are in place, using the user's saved order for
            // each page.
            PopulateTabs(docInfos, documentInfoHeader, fileMetaDataHeader, emailMetaDataHeader, formStormMetaDataHeader, externalMetaDataHeader, ioTemplateMetaDataHeader);
            DoTabSorting();
            _docPropsPresenter.tabControl1.Invalidate();
        }


        private void PopulateTabs(List<Doc> docInfos, string documentInfoHeader, string fileMetaDataHeader, string emailMetaDataHeader, string formStormMetaDataHeader, string externalMetaDataHeader, string ioTemplateMetaDataHeader)
        {
            // In single selection, each value of the first document, except DICOM-category values,
            // becomes one grid item on the page of its category. Categories whose page is missing
            // are skipped. In multi-selection the grids get only the two blank mass-change fields.
            if (!_multiSelection)
            {
                if (docInfos[0].PropValueAndTypes != null)
                {
                    foreach (PropValueAndType pvt in docInfos[0].PropValueAndTypes.Where(val => val.Property_Type_Category != PropType.EnumPropertyCategory.Dicom))
                    {
                        // A display text equal to the text of InvalidValueInt32 or
                        // InvalidValueInt64 is shown empty.
                        string value = pvt.Value_Display_Name ?? "";
                        if (value == InvalidValueConsts.InvalidValueInt32.ToString() ||
                            value == InvalidValueConsts.InvalidValueInt64.ToString()) value = string.Empty;
                        // DATETIME values ignore the display name. They are formatted with the
                        // session's DateTime_Format, and a null or DateTime.MinValue date shows
                        // empty.
                        if (pvt.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                            value = pvt.Value_DateTime != null && pvt.Value_DateTime != DateTime.MinValue ? pvt.Value_DateTime.Value.ToString(DesktopContextBase.CurrentSession.DateTime_Format) : string.Empty;

                        if (pvt.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo)
                        {
                            if (_docPropsPresenter.tabControl1.TabPages.ContainsKey(documentInfoHeader))
                            {
                                // Only document-info items get the value object as Tag, set
                                // through the index that Add returns; items on the other pages
                                // carry no Tag.
                                int pos = ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[documentInfoHeader].Controls[0]).propertyGridEx.Item.Add(pvt.Property_Type_Display_Name, value,
                                                                                                                                                       pvt.Property_Type_Static, documentInfoHeader, pvt.Property_Type_System_Name.ToString(), true);
                                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[documentInfoHeader].Controls[0]).propertyGridEx.Item[pos].Tag = pvt;
                            }
                        }
                        else if (pvt.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData)
                        {
                            if (_docPropsPresenter.tabControl1.TabPages.ContainsKey(fileMetaDataHeader))
                                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[fileMetaDataHeader].Controls[0]).propertyGridEx.Item.Add(pvt.Property_Type_Display_Name, value,
                                                                                                                          pvt.Property_Type_Static, fileMetaDataHeader, pvt.Property_Type_System_Name.ToString(), true);
                        }
                        else if (pvt.Property_Type_Category == PropType.EnumPropertyCategory.EmailMetaData)
                        {
                            if (_docPropsPresenter.tabControl1.TabPages.ContainsKey(emailMetaDataHeader))
                                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[emailMetaDataHeader].Controls[0]).propertyGridEx.Item.Add(pvt.Property_Type_Display_Name, value,
                                                                                                                          pvt.Property_Type_Static, emailMetaDataHeader, pvt.Property_Type_System_Name.ToString(), true);
                        }
                        else if (pvt.Property_Type_Category == PropType.EnumPropertyCategory.FormStormMetaData)
                        {
                            if (_docPropsPresenter.tabControl1.TabPages.ContainsKey(formStormMetaDataHeader))
                                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[formStormMetaDataHeader].Controls[0]).propertyGridEx.Item.Add(pvt.Property_Type_Display_Name, value,
                                                                                                                          pvt.Property_Type_Static, formStormMetaDataHeader, pvt.Property_Type_System_Name.ToString(), true);
                        }
                        else if (pvt.Property_Type_Category == PropType.EnumPropertyCategory.ExternalMetaData)
                        {
                            if (_docPropsPresenter.tabControl1.TabPages.ContainsKey(externalMetaDataHeader))
                                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[externalMetaDataHeader].Controls[0]).propertyGridEx.Item.Add(pvt.Property_Type_Display_Name, value,
                                                                                                                          pvt.Property_Type_Static, externalMetaDataHeader, pvt.Property_Type_System_Name.ToString(), true);
                        }
                        else if (pvt.Property_Type_Category == PropType.EnumPropertyCategory.EForm)
                        {
                            if (_docPropsPresenter.tabControl1.TabPages.ContainsKey(ioTemplateMetaDataHeader))
                                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[ioTemplateMetaDataHeader].Controls[0]).propertyGridEx.Item.Add(pvt.Property_Type_Display_Name, value,
                                                                                                                          pvt.Property_Type_Static, ioTemplateMetaDataHeader, pvt.Property_Type_System_Name.ToString(), true);

                        }
                    }
                }
            }
            else
            {
                ShowDocTitleAndSummaryForMassChange(docInfos, documentInfoHeader);
            }
        }

        /// <summary>
        /// The labels "Document Summary" and "Document Title" are matched in
        /// propertyGridEx_PropertyValueChanged and by name in SaveDocUnSavedIndexes, so changing
        /// them here must be mirrored in both places. Both start empty, so nothing is applied until
        /// the user edits them.
        /// </summary>
        private void ShowDocTitleAndSummaryForMassChange(List<Doc> listDocInfo, string documentInfoHeader)
        {
            if (_docPropsPresenter.tabControl1.TabPages.ContainsKey(documentInfoHeader))
            {
                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[documentInfoHeader].Controls[0]).propertyGridEx.Item.Add("Document Summary", "",
                                                                                                          false, documentInfoHeader, "Document_Summary", true);
                ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[documentInfoHeader].Controls[0]).propertyGridEx.Item.Add("Document Title", "",
                                                                                                          false, documentInfoHeader, "Document_Title", true);
            }
        }

        /// <summary>
        /// False disables the grid's move-index menu and true enables it; FillDocProps always
        /// passes true through LoadTabPages.
        /// </summary>
        private static void ChangeIsAllowOrdering(bool allowOrderingOfindexes, TabPage tabPage)
        {
            if (!allowOrderingOfindexes)
                ((UserControlPropertyCategoryTabPage)tabPage.Controls[0]).DisableMoveIndexMenu();
            else
                ((UserControlPropertyCategoryTabPage)tabPage.Controls[0]).EnableMoveIndexMenu();
        }

        /// <summary>
        /// Turns on custom properties, drops all items and redraws, leaving the grid empty for
        /// PopulateTabs.
        /// </summary>
        private static void RefreshTab(TabPage tabPage)
        {
            ((UserControlPropertyCategoryTabPage)tabPage.Controls[0]).propertyGridEx.ShowCustomProperties = true;
            ((UserControlPropertyCategoryTabPage)tabPage.Controls[0]).propertyGridEx.Item.Clear();
            ((UserControlPropertyCategoryTabPage)tabPage.Controls[0]).propertyGridEx.Refresh();
        }

        /// <summary>
        /// The page is added only when the first document has document-category values, and removed
        /// otherwise. The value-changed handler is attached once, also when the page already
        /// existed.
        /// </summary>
        private void CreateDocumentInfoTab(List<Doc> listDocInfo, string documentInfoHeader)
        {
            //================Load Document Info Tab
            if (listDocInfo[0].PropValueAndTypes.Exists(val => val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo))
            {
                UserControlPropertyCategoryTabPage upc = null;
                // The header is both key and text. The control goes to the last page because
                // TabPages.Add appends, so Count - 1 is the page just added; the same holds in the
                // other tab builders.
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(documentInfoHeader) < 0)
                {
                    _docPropsPresenter.tabControl1.TabPages.Add(documentInfoHeader, documentInfoHeader);
                    upc = new UserControlPropertyCategoryTabPage(PropType.EnumPropertyCategory.DocumentInfo)
                              {Dock = DockStyle.Fill};
                    _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(upc);
                }
                upc = (UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[documentInfoHeader].Controls[0];
                upc.propertyGridEx.PropertyValueChanged -= propertyGridEx_PropertyValueChanged;
                upc.propertyGridEx.PropertyValueChanged += propertyGridEx_PropertyValueChanged;
            }
            else
            {
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(documentInfoHeader) >= 0)
                    _docPropsPresenter.tabControl1.TabPages.RemoveByKey(documentInfoHeader);
            }

        }
        /// <summary>
        /// The page is created once and never removed here, so its save-note handler is subscribed
        /// only once for as long as the page exists.
        /// </summary>
        private void CreateNotesTab(string notesHeader)
        {
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(notesHeader) < 0)
            {
                _docPropsPresenter.tabControl1.TabPages.Add(notesHeader, notesHeader);

                var userControlNotes = new UcNotesView();
                userControlNotes.EventSaveNoteClicked += userControlNotes_EventSaveNoteClicked;
                userControlNotes.Dock = DockStyle.Fill;
                _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(userControlNotes);
            }
        }
        /// <summary>
        /// The key passed in must match the "Sub-Properties" key that UpdatePropertyDetailTab looks
        /// up.
        /// </summary>
        private void CreatePropertiesTab(string propertyDetails)
        {
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(propertyDetails) < 0)
            {
                _docPropsPresenter.tabControl1.TabPages.Add(propertyDetails, propertyDetails);
                var userControlIndexDetail = new UserControlIndexDetailByDocument {Dock = DockStyle.Fill};
                _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(userControlIndexDetail);
            }
        }
        /// <summary>
        /// Adds the file metadata page when the first document has file-metadata values and removes
        /// it otherwise; an existing page is kept as it is. No value-changed handler is attached to
        /// this grid, so edits here do not trigger autosave.
        /// </summary>
        private void CreateFileTab(List<Doc> listDocInfo, string fileMetaDataHeader)
        {
            if (listDocInfo[0].PropValueAndTypes.Exists(val => val.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData))
            {
                UserControlPropertyCategoryTabPage upc = null;
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(fileMetaDataHeader) < 0)
                {
                    upc = new UserControlPropertyCategoryTabPage(PropType.EnumPropertyCategory.FileMetaData);
                    _docPropsPresenter.tabControl1.TabPages.Add(fileMetaDataHeader, fileMetaDataHeader);
                    upc.Dock = DockStyle.Fill;
                    _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(upc);
                }
            }
            else
            {
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(fileMetaDataHeader) >= 0)
                    _docPropsPresenter.tabControl1.TabPages.RemoveByKey(fileMetaDataHeader);
            }

        }
        /// <summary>
        /// Same add-or-remove rule for the email metadata category, decided by the first document.
        /// </summary>
        private void CreateEmailTab(List<Doc> listDocInfo, string emailMetaDataHeader)
        {
            if (listDocInfo[0].PropValueAndTypes.Exists(val => val.Property_Type_Category == PropType.EnumPropertyCategory.EmailMetaData))
            {
                UserControlPropertyCategoryTabPage upc = null;
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(emailMetaDataHeader) < 0)
                {
                    _docPropsPresenter.tabControl1.TabPages.Add(emailMetaDataHeader, emailMetaDataHeader);
                    upc = new UserControlPropertyCategoryTabPage(PropType.EnumPropertyCategory.EmailMetaData) {Dock = DockStyle.Fill};
                    _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(upc);
                }
            }
            else
            {
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(emailMetaDataHeader) >= 0)
                    _docPropsPresenter.tabControl1.TabPages.RemoveByKey(emailMetaDataHeader);
            }

        }
        /// <summary>
        /// Same add-or-remove rule for the external metadata category, decided by the first
        /// document.
        /// </summary>
        private void CreateExternalTab(List<Doc> listDocInfo, string externalMetaDataHeader)
        {
            if (listDocInfo[0].PropValueAndTypes.Exists(val => val.Property_Type_Category == PropType.EnumPropertyCategory.ExternalMetaData))
            {
                UserControlPropertyCategoryTabPage upc = null;
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(externalMetaDataHeader) < 0)
                {
                    _docPropsPresenter.tabControl1.TabPages.Add(externalMetaDataHeader, externalMetaDataHeader);
                    upc = new UserControlPropertyCategoryTabPage(PropType.EnumPropertyCategory.ExternalMetaData) {Dock = DockStyle.Fill};
                    _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(upc);
                }
            }
            else
            {
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(externalMetaDataHeader) >= 0)
                    _docPropsPresenter.tabControl1.TabPages.RemoveByKey(externalMetaDataHeader);
            }

        }
        /// <summary>
        /// The page key is the header, but its visible text is the fixed string "eForm"; lookups
        /// elsewhere use the key, not the text.
        /// </summary>
        private void CreateIoTemplateTab(List<Doc> listDocInfo, string ioTemplateMetaDataHeader)
        {
            if (listDocInfo[0].PropValueAndTypes.Exists(val => val.Property_Type_Category == PropType.EnumPropertyCategory.EForm))
            {
                UserControlPropertyCategoryTabPage upc = null;
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(ioTemplateMetaDataHeader) < 0)
                {
                    _docPropsPresenter.tabControl1.TabPages.Add(ioTemplateMetaDataHeader, "eForm");
                    upc = new UserControlPropertyCategoryTabPage(PropType.EnumPropertyCategory.EForm) { Dock = DockStyle.Fill };
                    _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(upc);
                }
            }
            else
            {
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(ioTemplateMetaDataHeader) >= 0)
                    _docPropsPresenter.tabControl1.TabPages.RemoveByKey(ioTemplateMetaDataHeader);
            }

        }

        /// <summary>
        /// Same add-or-remove rule for the FormStorm metadata category, decided by the first
        /// document.
        /// </summary>
        private void CreateFormstormTab(List<Doc> listDocInfo, string formStormMetaDataHeader)
        {
            if (listDocInfo[0].PropValueAndTypes.Exists(val => val.Property_Type_Category == PropType.EnumPropertyCategory.FormStormMetaData))
            {
                UserControlPropertyCategoryTabPage upc = null;
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(formStormMetaDataHeader) < 0)
                {
                    //Add a normal Page
                    _docPropsPresenter.tabControl1.TabPages.Add(formStormMetaDataHeader, formStormMetaDataHeader);
                    upc = new UserControlPropertyCategoryTabPage(PropType.EnumPropertyCategory.FormStormMetaData) {Dock = DockStyle.Fill};
                    _docPropsPresenter.tabControl1.TabPages[_docPropsPresenter.tabControl1.TabPages.Count - 1].Controls.Add(upc);
                }
            }
            else
            {
                if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(formStormMetaDataHeader) >= 0)
                    _docPropsPresenter.tabControl1.TabPages.RemoveByKey(formStormMetaDataHeader);
            }
        }
        /// <summary>
        /// Applies the user's saved sort order to each category grid that exists. Headers come from
        /// list positions 1 to 5, which must name the same entries as the category keys
        /// LoadTabPages uses; the eForm page is not sorted. Each setting is parsed as a byte and
        /// cast to PropertySort, so it must be numeric, such as "1" for Alphabetical or "2" for
        /// Categorized; other text makes byte.Parse throw.
        /// </summary>
        private void DoTabSorting()
        {
            string documentInfoHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List[1].Value;
            string fileMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List[2].Value;
            string emailMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List[3].Value;
            string formStormMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List[4].Value;
            string externalMetaDataHeader = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List[5].Value;


            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(documentInfoHeader) >= 0)
            {
                UserControlPropertyCategoryTabPage upc = (UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[documentInfoHeader].Controls[0];
                String sortSettingAsEnum = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingDocumentInfoProperties;
                upc.propertyGridEx.PropertySort = (PropertySort)byte.Parse(sortSettingAsEnum.toString());

            }
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(fileMetaDataHeader) >= 0)
            {
                UserControlPropertyCategoryTabPage upc = (UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[fileMetaDataHeader].Controls[0];
                String sortSettingAsEnum = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFileMetaDataProperties;
                upc.propertyGridEx.PropertySort = (PropertySort)byte.Parse(sortSettingAsEnum.toString());
            }
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(emailMetaDataHeader) >= 0)
            {
                UserControlPropertyCategoryTabPage upc = (UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[emailMetaDataHeader].Controls[0];
                String sortSettingAsEnum = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingEmailMetaDataProperties;
                upc.propertyGridEx.PropertySort = (PropertySort)byte.Parse(sortSettingAsEnum.toString());
            }
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(formStormMetaDataHeader) >= 0)
            {
                UserControlPropertyCategoryTabPage upc = (UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[formStormMetaDataHeader].Controls[0];
                String sortSettingAsEnum = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFormStormMetaDataProperties;
                upc.propertyGridEx.PropertySort = (PropertySort)byte.Parse(sortSettingAsEnum.toString());
            }
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(externalMetaDataHeader) >= 0)
            {
                UserControlPropertyCategoryTabPage upc = (UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[externalMetaDataHeader].Controls[0];
                String sortSettingAsEnum = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingExternalMetaDataProperties;
                upc.propertyGridEx.PropertySort = (PropertySort)byte.Parse(sortSettingAsEnum.toString());
            }
        }

        /// <summary>
        /// Repaints the tab control after a note is saved from the notes page.
        /// </summary>
        private void userControlNotes_EventSaveNoteClicked(object sender, EventArgs e)
        {
            _docPropsPresenter.tabControl1.Invalidate();
        }

        /// <summary>
        /// Handler for the document-info grid. In multi-selection it records which mass-change
        /// field was edited; the else binds to the nearest if, so Title is tested only when the
        /// label is not Summary. With IndexAutoSave on, an edit calls BtnSaveClick(true, null) at
        /// once. Both steps require SelectedIndex 0.
        /// </summary>
        private void propertyGridEx_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (_multiSelection)
                if (_docPropsPresenter.tabControl1.SelectedIndex == 0) //and if on the metadata page
                    if (e.ChangedItem.Label == "Document Summary") _isDocumentSummaryChanged = true;
                    else if (e.ChangedItem.Label == "Document Title") _isDocumentTitleChanged = true;

            if (Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.IndexAutoSave))
                if (_docPropsPresenter.tabControl1.SelectedIndex == 0) BtnSaveClick(true, null);
        }

        /// <summary>
        /// Commits each workflow line still in Add mode through ProcessControlLeave. The first line
        /// that returns false stops the save with false and leaves the reuse list unchanged. With
        /// no selection or no presenter it returns true at once.
        /// </summary>
        internal bool SaveWorkflowUnSavedIndexes()
        {
            if (_docs == null || _docs.Count == 0)
                return true;
            if (_workflowPropsPresenter == null) return true;

            foreach (var usertool in _workflowPropsPresenter.GetIndexToolLines())
            {
                {
                    if (usertool.RowMode == PropValueState.RowMode.Add)
                    {
                        if (!usertool.ProcessControlLeave())
                            return false;
                    }

                }
            }

            //========Set fo reuse
            if (_docs != null && _docs.Count > 0) _reusePropertyList = CopyForReuse(_docs[0].PropValueAndTypeUserDefined);
            // On success the reuse list now holds a copy of the first document's user-defined
            // values, the same list the other two save methods copy.
            return true;
        }
        /// <summary>
        /// Writes the Summary and Title grid values back to the documents. The header is read from
        /// list position 1; with no such page nothing is written.
        /// </summary>
        internal bool SaveDocUnSavedIndexes()
        {
            if (_docs == null || _docs.Count == 0)
                return true;
            if (_docPropsPresenter == null) return true;

            string header = DesktopContextBase.CurrentSession.Document_Property_Type_Category_List[1].Value;
            if (_docPropsPresenter.tabControl1.TabPages.IndexOfKey(header) < 0 || _docPropsPresenter.tabControl1.TabPages[header].Controls.Count == 0) return true;
            // Items with other names are passed over; the two names matched here are the ones
            // ShowDocTitleAndSummaryForMassChange adds.
            foreach (CustomProperty prp in ((UserControlPropertyCategoryTabPage)_docPropsPresenter.tabControl1.TabPages[header].Controls[0]).propertyGridEx.Item)
            {
                switch (prp.Name)
                {
                    case "Document Summary":
                        // In multi-selection, only an edited field asks to apply the value to all
                        // documents. The flag is reset whether the answer is yes or no. In a
                        // single selection the value goes to the first document only.
                        if (_multiSelection ? _isDocumentSummaryChanged : false)
                        {
                            string summary = prp.Value.ToString();
                            if (DialogResult.Yes ==
                                MessageManager.Show_Question_YesNo(
                                    "Would you like to change the Document Summary on all documents selected to: '" + summary + "' ?"))
                            {
                                foreach (Doc doc in _docs)
                                    doc.Document_Summary = summary;
                            }
                            _isDocumentSummaryChanged = false;
                        }
                        else if (!_multiSelection)
                        {
                            _docs[0].Document_Summary = prp.Value.ToString();
                        }
                        break;
                    // Follows the Summary rules, using the title flag and its own question text.
                    case "Document Title":
                        if (_multiSelection ? _isDocumentTitleChanged : false)
                        {
                            string title = prp.Value.ToString();
                            if (DialogResult.Yes ==
                                MessageManager.Show_Question_YesNo(
                                    "Would you like to change the Document_Title on all documents selected to: '" + title + "' ?"))
                            {
                                foreach (Doc doc in _docs)
                                    doc.Document_Title = title;
                            }
                            _isDocumentTitleChanged = false;
                        }
                        else if (!_multiSelection)
                        {
                            _docs[0].Document_Title = prp.Value.ToString();
                        }
                        break;

                }
            }
            //========Set fo reuse
            if (_docs != null && _docs.Count > 0) _reusePropertyList = CopyForReuse(_docs[0].PropValueAndTypeUserDefined);

            return true;
        }
        /// <summary>
        /// Same Add-mode commit as the workflow save, over the user-defined lines. The first
        /// failing line returns false before the reuse list is refreshed.
        /// </summary>
        internal bool SaveUserDefinedUnSavedIndexes()
        {
            if (_docs == null || _docs.Count == 0)
                return true;

            if (_userDefinedPropsPresenter == null) return true;
            foreach (var usertool in _userDefinedPropsPresenter.GetIndexToolLines())
            {
                {
                    if (usertool.RowMode == PropValueState.RowMode.Add)
                    {
                        if (!usertool.ProcessControlLeave())
                            return false;
                    }
                    
                }
            }

            //========Set fo reuse
            if (_docs != null && _docs.Count > 0) _reusePropertyList = CopyForReuse(_docs[0].PropValueAndTypeUserDefined);
            return true;
        }
        /// <summary>
        /// A null source gives null, which then replaces the shared reuse list. Any other source
        /// gives a new list holding the same entries.
        /// </summary>
        private static List<PropValueAndType> CopyForReuse(List<PropValueAndType> values)
        {
            return values == null ? null : new List<PropValueAndType>(values);
        }
        /// <summary>
        /// Returns the presenter stored in _presenter, which is null after HidePropViews.
        /// </summary>
        public MeltaRexAbstractPresenter GetPresenter()
        {
            return _presenter;
        }



    }
}
