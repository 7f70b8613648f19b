/*
 * Drives the property panels while documents are being added. It fills the doc, workflow and
 * user-defined views for the selected docs. On save it hands them either to an AddFileManagerV001
 * when the sender is the Office props presenter, or to the AddDoc presenter's async save.
 * Navigation, security and delete buttons go to the AddDoc presenter, which is fetched from the
 * desktop UI controller on each click, while history, save-out and check-in/out do nothing.
 * FillPropertyGridByDocInfoList sets the base-class fields _docs, _presenter, _docCount and
 * _multiSelection, which RefreshView and the save handler read, so a fill must come before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using FormManager = MeltaRex.Desktop.Ui.Managers.FormManagement.FormManager;
using ZendaRex.Helper.Logger;
using MeltaRex.Desktop.Ui.Controls.CommonIndexes;
using MeltaRex.Desktop.Ui.Managers.AddFiles.V001;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Domain.AddFile.Exceptions;
using MeltaRex.Domain.Relational;

namespace MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager
{
    public class AddDocumentPropertyPropertyTypeManager : PropertyTypeManagerBase
    {

        public AddDocumentPropertyPropertyTypeManager(DocPropsPresenter docPropsPresenter, 
            UserDefinedPropsPresenter userDefinedPropsPresenter, 
            WorkflowPropsPresenter workflowPropsPresenter)
        {
            _docPropsPresenter = docPropsPresenter;
            _userDefinedPropsPresenter = userDefinedPropsPresenter;
            _workflowPropsPresenter = workflowPropsPresenter;   
        }

        /// <summary>
        /// Every document operation button is disabled while adding, whatever docs are loaded.
        /// </summary>
        public override void UpdateButtons()
        {
            ButtonClickHandler.DisableDocumentOperationButtons();
        }

        internal override void RefreshView()
        {
            // Replays the last fill with the stored docs, presenter and count, with reuseIndexes
            // and isClearIndexes both false. If no fill has happened yet, _docs is null and the
            // views are hidden.
            FillPropertyGridByDocInfoList(_docs,false,_presenter,false,_docCount);
        }

        public override void FillPropertyGridByDocInfoList(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes,int docCount)
        {
            // The title and summary change flags are reset on every call, even when the list is
            // empty. An empty or null list hides the views and returns before the stored fields
            // are touched, so _docs keeps the previous list.
            _isDocumentSummaryChanged = false;
            _isDocumentTitleChanged = false;              
            if (docs == null || docs.Count == 0)        
            {
                HidePropViews();
                return;
            }
            _presenter = sender;
            _docCount = docCount;
            // Multi-selection here comes from the number of docs passed in, not from docCount.
            _multiSelection = docs.Count > 1;

            _docs = docs;
            // This local is always false, so SetbuttonEnabledState always receives (true, false)
            // from this manager.
            bool hasAlreadyBeenStoredInDB = false;
            // The add-index toolines are loaded before the views are shown and filled, so the
            // fills below see the current tooline structure.
            LoadUserDefinedAddIndexes();
            LoadWorkflowAddIndexes();
            ShowPropViews();
            SetbuttonEnabledState(true, hasAlreadyBeenStoredInDB);
            FillDocProps(docs, reuseIndexes, sender, isClearIndexes,docCount);
            FillWorkflow(docs, reuseIndexes, sender, isClearIndexes,docCount);
            FillUserDefined(docs, reuseIndexes, sender, isClearIndexes,docCount);

        }

        void LoadWorkflowAddIndexes()
        {
            var workflowPropsPresenter = (WorkflowPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.WorkflowPropsView);

            if (workflowPropsPresenter == null) return;
            // Toolines are rebuilt only when the workflow property-type structure reports a
            // change. Otherwise the existing toolines stay as they are.
            if (workflowPropsPresenter.HasPropertyTypeStructureChanged(PropType.EnumPropertyCategory.Workflow))
            {
                workflowPropsPresenter.SetDocmentInfoList(_docs);
                workflowPropsPresenter.PopulateAddIndexToolines();
            }
        }

        void LoadUserDefinedAddIndexes()
        {
            // Despite the variable name, this is the user-defined props presenter. Its toolines
            // are rebuilt only when the user-defined structure reports a change.
            var docPropsPresenter = (UserDefinedPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.UserDefinedPropsView);
            if (docPropsPresenter == null) return;
            if (docPropsPresenter.HasPropertyTypeStructureChanged(PropType.EnumPropertyCategory.UserDefined))
            {
                docPropsPresenter.SetDocmentInfoList(_docs);
                docPropsPresenter.PopulateAddIndexToolines();
            }
            
        }


        void AddDeafultCommonIndexes()
        {
            // Adds the default common index set's values to every loaded doc. Nothing happens when
            // there is no default set.
            var commonIndexSetItem = CommonIndexesSettings.GetDefault();
            if (commonIndexSetItem != null)
            {
                foreach (var doc in _docs)  doc.AddProperties(IoItemIndexValue.ConvertToDocumentPropertyValueAndTypeList(DesktopContextBase.CurrentSession,commonIndexSetItem.IoItemIndexValues), false);
            }
        }


        public override void BtnSaveClick(bool isAutoSave,int? nodeIdToAddTo)
        {
            // Does nothing with no docs. Pending index edits are saved first, so they reach the
            // docs before any save path runs.
            if (_docs == null || _docs.Count == 0) return;
            SaveUnSavedIndexes();
            UiProgressBar ui = null;
            try
            {
                // The progress dialog appears only for a multi-doc selection, with one step per
                // doc.
                if (_multiSelection)
                {
                    ui = new UiProgressBar();
                    ui.ShowLoadingDialog(_docs.Count, "Saving Indexes...");
                
                }

                foreach (var doc in _docs)
                {
                    if (ui != null && _multiSelection) ui.Step(doc.FileDescription);
                    // Cancelling only ends this stepping loop. The save steps below still run.
                    if (_multiSelection) if (ui != null && ui.Cancelled) { break; }
                }

                if (!isAutoSave && _presenter is OfficePropsPresenter)
                {
                    // The Office form is looked up by name, and nothing is added when that form is
                    // not open. The (int) cast of nodeIdToAddTo throws InvalidOperationException
                    // when it is null.
                    var officePropsPresenter =  (OfficePropsView)FormManager.GetOpenFormByName(DesktopViewsEnum.OfficePropsView.ToString());
                    if (officePropsPresenter != null)
                    {
                        var veryBasicAddFileManager = new AddFileManagerV001();
                        try
                        {
                            // A false result returns at once. Missing required values are shown as
                            // an information message and not rethrown. In both cases the finally
                            // block still closes the dialog.
                            if (!veryBasicAddFileManager.AddDocumentsDirectFromOffice(_docs, (int)nodeIdToAddTo, null, false)) return;
                        }
                        catch (RequiredPropValuesMissingExc exc)
                        {
                            MessageManager.Show_Information(exc.Message);
                        }
                    }

                }
                // Neither save branch runs for an autosave, so an autosave only commits the
                // pending indexes.
                if (!isAutoSave && _presenter is AddDocPresenter)
                {
                    var addDocPresenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
                    if (addDocPresenter != null) addDocPresenter.SaveDocs_Async(_docs);
                }
            }
            finally
            {
                // Closes the dialog on every exit, including the early return and any exception.
                if (ui != null) ui.Close();
            }
        }

        internal override void BtnPreviousClick()
        {
            var addDocPresenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            if (addDocPresenter != null)
            addDocPresenter.PreviousObject();
        }

        internal override void BtnNextClick()
        {
            var addDocPresenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            if (addDocPresenter != null) 
            addDocPresenter.NextObject();
        }

        internal override void BtnHistoryClick()
        {
        }

        internal override void BtnSaveFileOutClick()
        {
        }

        internal override void BtnSecurityClick()
        {
            var addDocPresenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            if (addDocPresenter != null) 
            addDocPresenter.OpenSecurity();
        }

        internal override void BtnCheckInCheckOutClick()
        {
        
        }

        internal override void BtnDeleteFileClick()
        {
            var addDocPresenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            // The null-conditional call skips the delete when the AddDoc view presenter is not
            // available.
            addDocPresenter?.DeleteObject();
        }

    }
}
