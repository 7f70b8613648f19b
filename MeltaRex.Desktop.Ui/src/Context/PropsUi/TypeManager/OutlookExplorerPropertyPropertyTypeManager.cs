/*
 * Manages the property panels for an email being composed. It fills the doc, workflow and
 * user-defined views for the docs it is given. On save it stores the user-defined relationships
 * and then passes the first doc's property values, with the composed email object, to a callback
 * supplied by the caller. Navigation, security and delete go to the AddDoc presenter, while
 * history, save-out and check-in/out do nothing. The fill steps are written to the text file
 * logger.
 */
using System;
using System.Collections.Generic;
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
public class OutlookExplorerPropertyPropertyTypeManager : PropertyTypeManagerBase
{

    /// <summary>
    /// Callback run on each non-autosave. It receives _docs[0].PropValueAndTypes and
    /// _composedEmail.
    /// </summary>
    Action<List<PropValueAndType>, object> _sendPropertyChangesToExternalApplication;
      /// <summary>
      /// Opaque object that is only handed back, unchanged, to the callback.
      /// </summary>
      object _composedEmail;
    public OutlookExplorerPropertyPropertyTypeManager(DocPropsPresenter docPropsPresenter, 
                                                      UserDefinedPropsPresenter userDefinedPropsPresenter, 
                                                      WorkflowPropsPresenter workflowPropsPresenter,
                                                      Action<List<PropValueAndType>, object> sendPropertyChangesToExternalApplication, object composedEmail)
    {
        _composedEmail = composedEmail;
        _docPropsPresenter = docPropsPresenter;
        _userDefinedPropsPresenter = userDefinedPropsPresenter;
        _workflowPropsPresenter = workflowPropsPresenter;
        _sendPropertyChangesToExternalApplication = sendPropertyChangesToExternalApplication;
    }

    public override void UpdateButtons()
    {
        // All document operation buttons stay disabled for this manager.
        ButtonClickHandler.DisableDocumentOperationButtons();
    }

    internal override void RefreshView()
    {
        FillPropertyGridByDocInfoList(_docs,false,_presenter,false,_docCount);
    }

    public override void FillPropertyGridByDocInfoList(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes,int docCount)
    {
        // Unlike the add-document manager, this fill neither loads add-index toolines nor calls
        // ShowPropViews before filling. An empty or null list hides the views and keeps the
        // previous _docs.
        _isDocumentSummaryChanged = false;
        _isDocumentTitleChanged = false;              
        if (docs == null || docs.Count == 0)        
        {
            HidePropViews();
            return;
        }
        TxtFileLogger.Log("loading FillPropertyGridByDocInfoList");
        // sender.ToString() throws NullReferenceException when the docs are non-empty but sender
        // is null.
        TxtFileLogger.Log("_presenter " + sender.ToString());
        TxtFileLogger.Log("_docCount " + docCount);
        _presenter = sender;
        _docCount = docCount;
        // Multi-selection comes from docCount, not from docs.Count. For example, one doc with a
        // docCount of 3 counts as a multi-selection.
        _multiSelection = docCount > 1;

        _docs = docs;
        bool hasAlreadyBeenStoredInDB = false;
        TxtFileLogger.Log("SetbuttonEnabledState ");
        SetbuttonEnabledState(true, hasAlreadyBeenStoredInDB);
        TxtFileLogger.Log("FillDocProps ");
        FillDocProps(docs, reuseIndexes, sender, isClearIndexes,docCount);
        TxtFileLogger.Log("FillWorkflow ");
        FillWorkflow(docs, reuseIndexes, sender, isClearIndexes,docCount);
        TxtFileLogger.Log("FillUserDefined ");
        FillUserDefined(docs, reuseIndexes, sender, isClearIndexes,docCount);

    }

    /// <summary>
    /// Does nothing with no docs. Pending indexes are saved before the relationships, and only the
    /// first doc's values go to the callback, however many docs are loaded.
    /// </summary>
    public override void BtnSaveClick(bool isAutoSave,int? nodeIdToAddTo)
    {
        if (_docs == null || _docs.Count == 0) return;
        SaveUnSavedIndexes();
        UiProgressBar ui = null;
        try
        {
                  SaveUserDefinedRelationshsips();
            if (!isAutoSave) _sendPropertyChangesToExternalApplication(_docs[0].PropValueAndTypes, _composedEmail);

        }
        catch (Exception ex)
        {
            // The error is logged and shown to the user, then rethrown, so the caller still sees
            // the failure.
            MessageManager.Write_Error(ex);
            MessageManager.Show_Error(ex.Message);
            throw ex;
        }
        finally
        {
            if (ui != null) ui.Close();
        }
    }
    
    void SaveUserDefinedRelationshsips()
    {
        // The relationships are skipped when no user-defined presenter was given.
        if (_userDefinedPropsPresenter == null) return;
        _userDefinedPropsPresenter.SaveRelationships();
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
        // If the AddDoc view presenter is not available, the click does nothing.
        var addDocPresenter = (AddDocPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
        if (addDocPresenter != null) 
        addDocPresenter.DeleteObject();
    }

}
}
