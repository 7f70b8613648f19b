/*
 * Holds one property-type manager at a time and forwards property-panel actions to it.
 * LoadProperties disposes any previous manager and fetches the doc, user-defined and workflow
 * props presenters from the desktop UI controller. It then picks a manager from the kind of
 * calling presenter and from whether docCount exceeds SettingsManager.MaximumDocumentsSelected,
 * and fills the grid with it. Every other method forwards to the current manager and does nothing
 * while no manager is set.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager;
using MeltaRex.Desktop.Ui.Controls.CommonIndexes;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using System.Collections.Generic;
using FormManager = MeltaRex.Desktop.Ui.Managers.FormManagement.FormManager;

namespace MeltaRex.Desktop.Ui.Context.PropsUi
{
    public class PropsUiGateway
    {
	    /// <summary>
	    /// Current manager. It is null before the first load, and also after a load whose presenter
	    /// matched none of the three kinds.
	    /// </summary>
	    PropertyTypeManagerBase _propertyTypeManagerData;

		internal void LoadProperties(List<Doc> loadedDocs, bool reuseIndexes, MeltaRexAbstractPresenter presenter,int docCount)
		{
			// The old manager is disposed and cleared before any choice is made. If the new
			// presenter matches no branch, the field stays null and every later call becomes a
			// no-op.
			if (_propertyTypeManagerData != null)
			{
				_propertyTypeManagerData.Dispose();
				_propertyTypeManagerData = null;
			}

			var docPropsPresenter = (DocPropsPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.DocPropsView);
			var userDefinedPropsPresenter = (UserDefinedPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.UserDefinedPropsView);
			var workflowPropsPresenter = (WorkflowPropsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.WorkflowPropsView);
            // The comparison is strict. With a maximum of 100, a docCount of 101 picks an
            // over-maximum manager and a docCount of 100 does not.
            var overMaximumDocuments = docCount > SettingsManager.MaximumDocumentsSelected;

            // Each else binds to the inner if. SmartDocs picks the over-maximum document manager
            // or the SmartDocs manager. Search picks the over-maximum search manager, which also
            // gets the search presenter, or the plain search manager. AddDoc always picks the
            // add-document manager, whatever the count.
            if (presenter is SmartDocsPresenter)
                if (overMaximumDocuments) _propertyTypeManagerData = new DocumentViewOverMaximumPropertyPropertyTypeManager(docPropsPresenter, userDefinedPropsPresenter, workflowPropsPresenter);else _propertyTypeManagerData = new SmartDocsPropertyTypeManager(docPropsPresenter, userDefinedPropsPresenter, workflowPropsPresenter);
			else if (presenter is SearchPresenter)
                if (overMaximumDocuments) _propertyTypeManagerData = new SearchOverMaximumPropertyPropertyTypeManager(docPropsPresenter, userDefinedPropsPresenter, workflowPropsPresenter, (SearchPresenter) presenter);else _propertyTypeManagerData = new SearchPropertyTypeManager(docPropsPresenter, userDefinedPropsPresenter, workflowPropsPresenter);
			else if (presenter is AddDocPresenter) _propertyTypeManagerData = new AddDocumentPropertyPropertyTypeManager(docPropsPresenter, userDefinedPropsPresenter, workflowPropsPresenter);
            // The grid is filled with isClearIndexes false. The fill is skipped when no manager
            // was chosen.
            _propertyTypeManagerData?.FillPropertyGridByDocInfoList(loadedDocs, reuseIndexes, presenter,false,docCount);
		}

		internal void UpdatePropertyDetailTab(PropType selectedPropType)
		{
		  _propertyTypeManagerData?.UpdatePropertyDetailTab(selectedPropType);
		}

		internal void RefreshView()
		{    
            _propertyTypeManagerData?.RefreshView();
		}

		internal void BtnSaveClick(bool isAutoSave,int? nodeIdToAddTo)
		{   
            _propertyTypeManagerData?.BtnSaveClick(isAutoSave, nodeIdToAddTo);
		}

		internal void BtnPreviousClick()
		{   
            _propertyTypeManagerData?.BtnPreviousClick();
		}

		internal void BtnNextClick()
		{    
            _propertyTypeManagerData?.BtnNextClick();
		}

		internal void BtnClearClick()
		{   
            _propertyTypeManagerData?.BtnClearClick();
		}

		internal void BtnReuseClick()
		{    
            _propertyTypeManagerData?.BtnReuseClick();
		}

		internal void BtnOpenFileClick()
		{   
            _propertyTypeManagerData?.BtnOpenFileClick();
		}

        internal void BtnUpdateFileClick()
        {   
            _propertyTypeManagerData?.BtnUpdateFileClick();
        }

		internal void BtnDeleteFileClick()
		{   
            _propertyTypeManagerData?.BtnDeleteFileClick();
		}

		internal void BtnHistoryClick()
		{   
            _propertyTypeManagerData?.BtnHistoryClick();
		}

		internal void BtnSaveFileOutClick()
		{   
            _propertyTypeManagerData?.BtnSaveFileOutClick();
		}

		internal void BtnSecurityClick()
		{   
            _propertyTypeManagerData?.BtnSecurityClick();
		}

		internal void BtnCheckInCheckOutClick()
		{    
            _propertyTypeManagerData?.BtnCheckInCheckOutClick();
		}

		internal void ReloadPropsControls()
		{    
            _propertyTypeManagerData?.FullRefreshPropertyGrid();
		}

		/// <summary>
		/// Reloads the user-defined, workflow and doc props in that order, and only when a manager
		/// exists.
		/// </summary>
		internal void LoadNewSessionPropViews()
		{
			if (_propertyTypeManagerData == null) return;
			_propertyTypeManagerData.ReLoadUserDefinedProps();
			_propertyTypeManagerData.ReLoadWorkFlowProps();
		    _propertyTypeManagerData.ReloadDocProps();
		}

		internal void SaveUnSavedIndexes()
		{   
            _propertyTypeManagerData?.SaveUnSavedIndexes();
		}

		internal void HidePropertyView()
		{   
            _propertyTypeManagerData?.HidePropViews();
		}

		/// <summary>
		/// Calls the same HidePropViews as HidePropertyView, so the two methods behave identically.
		/// </summary>
		internal void DisableForAddingFiles()
		{    
            _propertyTypeManagerData?.HidePropViews();
		}

		internal MeltaRexAbstractPresenter GetPropertyViewFormSender()
		{
            // Returns null when there is no manager or the manager's _presenter field is null.
            // Otherwise it returns whatever GetPresenter yields.
            return _propertyTypeManagerData != null && (_propertyTypeManagerData._presenter != null) ? _propertyTypeManagerData.GetPresenter() : null;
		}

    }
}
