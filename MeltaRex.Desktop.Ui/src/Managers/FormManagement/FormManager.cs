/*
 * Routes UI requests from across the desktop client to the docked views, tool windows and modal
 * dialogs that serve them, so callers need not hold direct references to those forms. Views are
 * found in one of three ways: by name in Application.OpenForms, through
 * DesktopContext.DesktopUiController (which hands out views and their presenters, single or multi
 * instance), or through DesktopContext.PropsUiGateway for the property panels. Most open methods
 * reuse an instance that is already open under the view's enum name and create one only when none
 * is found. Refresh and load helpers do nothing when the target view or presenter is absent. Modal
 * dialogs all go through OpenFormDialogInCenterOfMainForm, which owns them to the main view and
 * marshals onto its UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using WeifenLuo.WinFormsUI.Docking;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.AdminGeneral;
using MeltaRex.Desktop.Ui.Views.AdminIndexes;
using MeltaRex.Desktop.Ui.Views.AdminSystem;
using MeltaRex.Desktop.Ui.Views.AuditHistory;
using MeltaRex.Desktop.Ui.Views.ChangeProperty;
using MeltaRex.Desktop.Ui.Views.Console;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Desktop.Ui.Views.ExportDocumentsToDisk;
using MeltaRex.Desktop.Ui.Views.ExportToCsv;
using MeltaRex.Desktop.Ui.Views.ImportIO7Data;
using MeltaRex.Desktop.Ui.Views.InfoLink;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Views.NewDatabase;
using MeltaRex.Desktop.Ui.Views.Notes;
using MeltaRex.Desktop.Ui.Views.OfficeProps;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Desktop.Ui.Views.SavedSearches;
using MeltaRex.Desktop.Ui.Views.ShowReadme;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Desktop.Ui.Views.SubProps;
using MeltaRex.Desktop.Ui.Views.ToDatabase;
using MeltaRex.Desktop.Ui.Views.Toolbar;
using MeltaRex.Desktop.Ui.Views.UserDefinedProps;
using MeltaRex.Desktop.Ui.Views.UserManagement;
using MeltaRex.Desktop.Ui.Views.VersSeriesIdentifier;
using MeltaRex.Desktop.Ui.Views.WindowsExplorer;
using MeltaRex.Desktop.Ui.Views.WorkflowProps;
using MeltaRex.Domain;
using MeltaRex.Domain.AdvSearch;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.NetTiers.Entities;
using UserInfo = MeltaRex.Domain.UserInfo.UserInfo;
using MeltaRex.Desktop.Ui.Managers.Workflow;
using MeltaRex.Desktop.Ui.Managers.Workflow.Management;
using MeltaRex.Desktop.Ui.Managers.Workflow.Management.WorkflowTemplates;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.DocGroupTrees;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SelectedReference;
using MeltaRex.Domain.Sequence;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.Desktop.Ui.Managers.FormManagement
{
	/// <summary>
	/// Stateless hub: every member is static and reads shared state only from DesktopContext,
	/// DesktopContextBase.CurrentSession and the open-forms collection, so call order matters only
	/// where a method says so.
	/// </summary>
	public static class FormManager
	{
        #region Properties

        /// <summary>
        /// Name of the MDI child that has focus inside the main view. It is null when no MainView
        /// is open and an empty string when the main view has no active child. Both values count as
        /// "no sender" for OpenMainPreview, which checks with IsNullOrWhiteSpace.
        /// </summary>
        internal static String Focused_MDI_Form_Name
        {
            get
            {
                // GetOpenFormByName is used rather than a plain OpenForms lookup, so a main view
                // whose Name differs is still found through its type name.
                var mainView = (MainView)GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
                if (mainView == null)
                    return null;
                var activedForm = mainView.ActiveMdiChild;
                return activedForm == null ? "" : activedForm.Name;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Single entry point for a presenter that has just changed its selection. The order
        /// matters: the sender becomes the active presenter first, the other document lists are
        /// told to drop their selection next, and only then are the property panels filled. A view
        /// that reads the active presenter while its properties load therefore already sees the
        /// sender.
        /// </summary>
        public static void RefreshProps(List<Doc> docs, MeltaRexAbstractPresenter presenter, int docCount)
		{
			DesktopContext.SetActivePresenter(presenter);

            //Clear selction in the other controls
            DeslectItemsOnOtherCommonForms (presenter);

            // docCount is passed on alongside docs, so the property panel can report a total that
            // differs from the number of Doc objects handed in.
            DesktopContext.PropsUiGateway.LoadProperties(docs, false, presenter, docCount);
            // The Office property grid is refreshed only when the running context is an
            // OfficeDesktopContext; in other contexts only the general property panel is loaded.
            if (DesktopContext.Context is OfficeDesktopContext) RefreshFormDocumentPropOffice(docs, presenter);
		}

		



        /// <summary>
        /// Opens the Windows Explorer view through the controller's single-instance path, so a
        /// second call brings back the same view, and returns that view's presenter for the caller
        /// to drive.
        /// </summary>
        internal static WindowsExplorerPresenter OpenWindowsExplorer()
        {
            var view = (WindowsExplorerView)DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.WindowsExplorerView);

            return view.GetPresenter();
        }

        /// <summary>
        /// Clears the explorer preview only when the controller has a presenter for that view;
        /// without one the call does nothing.
        /// </summary>
        internal static void ClearWindowsExplorerlPreview()
        {
            var presenterBase = DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.WindowsExplorerView);
            if (presenterBase == null)
                return;

            var presenter = (WindowsExplorerPresenter)presenterBase;
            presenter.ClearPreview();
        }

        /// <summary>
        /// Uses the multi-instance path, so each call opens a fresh previewer rather than reusing
        /// the docked one. The preview is shown with no focused control, only the document.
        /// </summary>
        internal static void OpenPreviewerInOtherWindow(Doc doc)
		{
			var view = (PreviewerView)DesktopContext.DesktopUiController.OpenMultiInstanceView(DesktopViewsEnum.PreviewerView);
			((PreviewerPresenter)view.GetPresenter()).ShowPreview(null, doc);
		}

		/// <summary>
		/// Opens the change-property dialog modally. Because ShowDialog blocks until the dialog
		/// closes, RefreshDesktop runs only after the user has finished, and it then picks up
		/// whatever the dialog saved.
		/// </summary>
		internal static void OpenChangeProperty(int PropTypeId, string propValueText, int docInfoId)
		{
			var changeProperty = new ChangePropertyView(PropTypeId, propValueText, docInfoId);
			OpenFormDialogInCenterOfMainForm(changeProperty);
			RefreshDesktop();
		}

		/// <summary>
		/// Refreshes the three views that show document data. The document view gets a full refresh
		/// with the asynchronous flag set, every open search is fully refreshed, and then the
		/// smart-folder counts are refreshed.
		/// </summary>
		internal static void RefreshDesktop()
		{
			Full_Refresh_Form_DockContent_DocumentView(true, true);
			Full_Refresh_All_Form_DockContent_Search();
            
            RefreshSmartFolders();
		}

		/// <summary>
		/// The previewer is looked up by name first, so the presenter is fetched only when a
		/// PreviewerView is actually open.
		/// </summary>
		internal static void IfEFormReloadFormDockControlPreview()
		{
			if (Application.OpenForms[DesktopViewsEnum.PreviewerView.ToString()] != null)
			{
				var view = (PreviewerPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.PreviewerView);
				view.IfEFormReloadFormDockControlPreview();
			}
		}

        /// <summary>
        /// Looks up a form by its Name first. If none matches, it takes the first open form whose
        /// full type name contains formName. For example, "SearchView" matches a form of type
        /// MeltaRex.Desktop.Ui.Views.Search.SearchView even when its Name differs. The substring
        /// match can also hit any other type whose name contains the same text, and the first such
        /// form in OpenForms wins.
        /// </summary>
        public static Form GetOpenFormByName(string formName)
        {
            if (Application.OpenForms[formName] != null)
                return Application.OpenForms[formName];

            //is not child.classname
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().ToString().IndexOf(formName) == -1)
                    continue;

                return form;
            }

            return null;
        }
        
        /// <summary>
        /// Three folder-tree refreshes exist and each calls a different presenter method:
        /// RefreshTree here (optionally redrawing folder images), RefreshSmartFolders below, and
        /// RefreshControlAll in ReloadTreeView. Each one returns quietly when the SmartFoldersView
        /// presenter is absent.
        /// </summary>
        internal static void RefreshFolderView(bool refreshFolderImages)
        {
            var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            if (presenter == null)
                return;

            presenter.RefreshTree(refreshFolderImages);
        }

        internal static void RefreshSmartFolders()
        {
            var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            if (presenter == null)
                return;
            presenter.RefreshSmartFolders();
        }
        
        /// <summary>
        /// Re-initialises the document list control through its presenter; it does nothing when no
        /// SmartDocsView presenter exists.
        /// </summary>
        internal static void ReInitalizeDocumentView()
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenter == null)
                return;

            presenter.ReInitalizeControl();
        }

        /// <summary>
        /// Every open search view, not only the active one, is given the new session state. This
        /// keeps all searches in step after the session changes.
        /// </summary>
        internal static void ReInitalizeSearches()
        {
            //We could have more than one search
            var presenters = DesktopContext.DesktopUiController.GetPresenters(DesktopViewsEnum.SearchView);
            foreach (MeltaRexAbstractPresenter presenterBase in presenters)
                ((SearchPresenter)presenterBase).LoadNewSessionStateForSearch();
        }

        internal static void ReInitalizeSmartFolders()
        {
            var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            if (presenter == null)
                return;

            presenter.ReInitalizeControl();
        }

        /// <summary>
        /// Switches the property panel into its adding-files mode through the gateway.
        /// </summary>
        public static void ClearFormToolWindowDocumentPropertyForAddingFiles()
		{
			DesktopContext.PropsUiGateway.DisableForAddingFiles();
		}

		/// <summary>
		/// Returns the index values picked in the smart-folders tree, which the add-document flow
		/// applies to new files.
		/// </summary>
		internal static List<PropValueAndType> GetSmartFoldersSelected()
		{
			var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
			return presenter.GetIndexesToAddFromIndexView();
		}

		/// <summary>
		/// The update dialog receives the selected document before it is shown. The document list
		/// is refreshed with a non-special refresh only after the modal dialog has closed, and only
		/// if a SmartDocsView presenter exists.
		/// </summary>
		internal static void Open_Update_File_Form(Doc info)
		{
			var updateFile = new UpdateDocumentView {Selected_Document_Info = info};
			OpenFormDialogInCenterOfMainForm(updateFile);
            
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenter != null)
			    presenter.RefreshView(false);
		}

        /// <summary>
        /// Refreshes every part of the folder tree through RefreshControlAll; it returns quietly
        /// when there is no folders presenter.
        /// </summary>
        internal static void ReloadTreeView()
		{
			var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
		    if (presenter == null)
		        return;
            
            presenter.RefreshControlAll();
		}

        /// <summary>
        /// Keeps a single selection across the document lists: every search presenter, plus the
        /// SmartDocs and AddDoc presenters, is told that another form is selecting, except the
        /// presenter passed in. Reference comparison is used, so with two search views open and the
        /// first one sending, only the second one and the other two list types are notified.
        /// </summary>
        private static void DeslectItemsOnOtherCommonForms(MeltaRexAbstractPresenter presenter)
        {
            MeltaRexAbstractPresenter presenterBase;

            //We could have more than one search
            var searchPresenters = DesktopContext.DesktopUiController.GetPresenters(DesktopViewsEnum.SearchView);
            foreach (MeltaRexAbstractPresenter tmpPresenterBase in searchPresenters)
            {
                if (tmpPresenterBase == presenter)
                    continue;

                ((SearchPresenter)tmpPresenterBase).OtherCommonFormIsSelectingItems();
            }
            
            presenterBase = DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenterBase != null && presenterBase != presenter)
                ((SmartDocsPresenter)presenterBase).OtherCommonFormIsSelectingItems();

            presenterBase = DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            if (presenterBase != null && presenterBase != presenter)
                ((AddDocPresenter)presenterBase).OtherCommonFormIsSelectingItems();
        }

        /// <summary>
        /// The notes view follows the selection only when exactly one document is selected; an
        /// empty, null or multi-document list leaves the notes as they are.
        /// </summary>
        public static void RefreshFrmDocumentNotes(List<Doc> list)
        {
            if (list == null || list.Count != 1)
                return;

            var notesView = (NoteView)Application.OpenForms[DesktopViewsEnum.NoteView.ToString()];
            if (notesView != null)
                notesView.LoadByDocumentInfo(list[0]);
        }

        /// <summary>
        /// Office overload for callers that hold OfficeDocInfo items. It finds the view through the
        /// controller, whereas the Doc overload below finds it by form name.
        /// </summary>
        public static void RefreshFormDocumentPropOffice(List<OfficeDocInfo> list, OfficePropsPresenter formSender)
        {
            var view = (OfficePropsView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.OfficePropsView);

            if (view != null)
                view.Fill_Property_Grid_ByDocumentInfo(list, false, formSender);
        }

        /// <summary>
        /// Called by RefreshProps in the Office context. The grid is filled only when an
        /// OfficePropsView is open under its enum name.
        /// </summary>
        public static void RefreshFormDocumentPropOffice(List<Doc> list, MeltaRexAbstractPresenter formSender)
        {
            var view = (OfficePropsView)Application.OpenForms[DesktopViewsEnum.OfficePropsView.ToString()];

            if (view != null)
                view.Fill_Property_Grid_ByDocumentInfo(list, false, formSender);
        }
        
        /// <summary>
        /// The next three methods forward directly to the property gateway: reload the property
        /// controls, load the property views for a new session, and refresh the current view.
        /// </summary>
        internal static void ReloadPropsControls()
        {
            DesktopContext.PropsUiGateway.ReloadPropsControls();
        }

        internal static void LoadNewSessionPropViews()
        {
            DesktopContext.PropsUiGateway.LoadNewSessionPropViews();
        }

        public static void Refresh_Form_ToolWindow_DocumentProperty()
		{
			DesktopContext.PropsUiGateway.RefreshView();
		}


		/// <summary>
		/// Refreshes one given search presenter. A null presenter is ignored, so callers may pass
		/// the result of a lookup without checking it first.
		/// </summary>
		internal static void Refresh_Form_DockContent_Search(bool isSpecialRefresh, SearchPresenter presenter)
		{
            if (presenter != null)
                presenter.RefreshSearch(isSpecialRefresh);
		}

		/// <summary>
		/// Full refresh of every open search view, as RefreshDesktop requires. It differs from
		/// Refresh_All_Form_DockContent_Search, which calls RefreshSearch with the special-refresh
		/// flag instead of Full_Refresh_Search.
		/// </summary>
		internal static void Full_Refresh_All_Form_DockContent_Search()
		{
			//We could have more than one search
			var presenters = DesktopContext.DesktopUiController.GetPresenters(DesktopViewsEnum.SearchView);
		    foreach (MeltaRexAbstractPresenter presenter in presenters)
		    {
		        var prenter = (SearchPresenter) presenter;
                if (prenter != null)
		            prenter.Full_Refresh_Search();
		    }
		}

        /// <summary>
        /// Lighter refresh of all search views; isSpecialRefresh is passed unchanged to each one.
        /// </summary>
        internal static void Refresh_All_Form_DockContent_Search(bool isSpecialRefresh)
        {
            //We could have more than one search
            var presenters = DesktopContext.DesktopUiController.GetPresenters(DesktopViewsEnum.SearchView);
            foreach (MeltaRexAbstractPresenter presenter in presenters)
            {
                var prenter = (SearchPresenter)presenter;
                if (prenter != null)
                    prenter.RefreshSearch(isSpecialRefresh);
            }
        }

        internal static void Full_Refresh_Form_DockContent_Search(SearchPresenter presenter)
        {
            if (presenter != null)
                presenter.Full_Refresh_Search();
        }

        /// <summary>
        /// The next three methods reach the AddDoc presenter: refresh its property view, disable
        /// the form while an operation runs, and re-enable it afterwards. Each one does nothing
        /// when no AddDoc presenter exists, so they can be called whether or not the view is open.
        /// </summary>
        internal static void Refresh_Form_DockContent_AddDocument()
        {
            var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            if (presenter != null)
            	presenter.RefreshPropertyView();
        }

        public static void Form_DockContent_AddDocument_DisableAll()
        {
            var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            if (presenter != null)
                presenter.DisableFormForRunningOperation();
        }
        internal static void Form_DockContent_AddDocument_EnableAll()
        {
            var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            if (presenter != null)
                presenter.EnableAllRunningOperationComplete();
        }
        /// <summary>
        /// Reports whether the add-document list box is enabled, which is the signal that no
        /// running operation holds the form. Open_Add_Document_Form calls it only after confirming
        /// the AddDocView is open, so a presenter exists there.
        /// </summary>
        internal static bool IsForm_DockContent_AddDocument_Enabled()
        {
            var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            bool? enabled = presenter == null ? null : (bool?)presenter.IsListBoxDocumentsToAddEnabled();
            return enabled.Value;
        }

        /// <summary>
        /// Asks the gateway to hide the property view.
        /// </summary>
        internal static void HidePropView()
        {
            DesktopContext.PropsUiGateway.HidePropertyView();
        }

        /// <summary>
        /// Empties the document list through its presenter, if one exists.
        /// </summary>
        internal static void ClearFormDockContentDocumentView()
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenter != null)
                presenter.ClearView();
        }

        /// <summary>
        /// Refreshes the document list, passing isSpecialRefresh unchanged; with no SmartDocsView
        /// presenter nothing happens.
        /// </summary>
        internal static void Refresh_Form_DockContent_DocumentView(bool isSpecialRefresh)
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenter != null)
                presenter.RefreshView(isSpecialRefresh);
        }

    	/// <summary>
    	/// Loads the document list's new-session state through its presenter, if one exists.
    	/// </summary>
    	internal static void LoadNewSessionStateForDocumentView()
		{
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenter != null)
                presenter.LoadNewSessionStateForSmartDocView();
		}

        /// <summary>
        /// Full refresh of the document list. Only isAsynch reaches the presenter's
        /// FullRefreshView; RefreshDesktop passes true for it.
        /// </summary>
        internal static void Full_Refresh_Form_DockContent_DocumentView(bool isSpecialRefresh,bool isAsynch = false)
		{
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenter != null)
                presenter.FullRefreshView(isAsynch);
		}

		/// <summary>
		/// Builds advanced-search data from whichever search view the controller reports as
		/// activated, and returns null when there is none. OpenFrmExportToCsv takes this kind of
		/// data.
		/// </summary>
		public static AdvSearchMaker GetAdvSearch()
		{
			var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetActivatePresenter(DesktopViewsEnum.SearchView);
		    return presenter == null ? null : presenter.GetAdvSearch();
		}

		/// <summary>
		/// Refreshes the version history only when that tool window is open by name.
		/// </summary>
		internal static void Refresh_Form_ToolWindow_FileVersionHistory()
		{
			var view = (FileVersionHistoryView)Application.OpenForms[DesktopViewsEnum.FileVersionHistoryView.ToString()];
            if (view != null)
			    view.RefreshVersionView();
		}

        /// <summary>
        /// Fills the document list from a set of search criteria. selectAllAfterLoad asks the
        /// presenter to select every loaded item.
        /// </summary>
        internal static void LoadDocumentViewBySearchCriteria(List<SearchCriteria> listSearchCriteria, bool selectAllAfterLoad)
        {
            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);
            if (presenter != null)
                presenter.LoadDocumentViewBySearchCriteria(listSearchCriteria, selectAllAfterLoad);
        }
        
        /// <summary>
        /// Resolves a node id to its DocNode through the document manager and then follows the
        /// node-based load below. An id that reads back as null leaves the view untouched.
        /// </summary>
        internal static void Load_Document_View_ByNodeID(long selectedDocumentGroupNodeID, bool selectAllAfterLoad)
        {
            var docNodeManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            DocNode docNode = docNodeManager.Read_Document_Group_Node_ByID(selectedDocumentGroupNodeID);

            if (docNode != null)
                Load_Document_View_ByNode(docNode, selectAllAfterLoad);
        }

        /// <summary>
        /// Works only when a SmartDocsView is open. The user's profile supplies the node sort mode,
        /// which is stored as a value that Convert.ToInt32 turns into a number and then casts to
        /// NodeSortModeEnum. Read_Child_Node_List fills the node's child list for the current user;
        /// when it returns true the children are loaded with the node, and when it returns false
        /// the node is loaded with a null child list.
        /// </summary>
        internal static void Load_Document_View_ByNode(DocNode selectedDocumentGroupNode, bool selectAllAfterLoad)
        {
            if (Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()] != null)
            {
                var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

                if (selectedDocumentGroupNode == null)
                    return;

                UserInfo userInfo = DesktopContextBase.CurrentSession.Current_Login_User;
                DocNode.NodeSortModeEnum nodeSortModeEnum =
                    (DocNode.NodeSortModeEnum)Convert.ToInt32(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Node_Sort_Mode_ID);
                var childNodesManager = new DocGroupNodeApiCall(DesktopContextBase.CurrentSession);

                if (childNodesManager.Read_Child_Node_List(selectedDocumentGroupNode, (int)userInfo.User_ID, 0, nodeSortModeEnum, true))
                    presenter.LoadDocumentViewByChildrenNodesAndNode(selectedDocumentGroupNode.Child_Document_Group_Node_List, selectedDocumentGroupNode, true, selectAllAfterLoad, true);
                else
                    presenter.LoadDocumentViewByChildrenNodesAndNode(null, selectedDocumentGroupNode, true, selectAllAfterLoad, true);
            }
        }

        /// <summary>
        /// The caller supplies the node list. A null list or a non-empty list makes the view load
        /// the node's own Child_Document_Group_Node_List, while an empty list loads the node alone.
        /// For example, nodes with Count 0 gives a null children argument.
        /// </summary>
        internal static void Load_Document_View_ByNodeAndChildenNodes(DocNode selectedDocumentGroupNode, DocGroupTreeEntity tree, List<DocNode> nodes, bool selectAllFilesAfterLoad)
        {
            if (Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()] == null)
                return;

            var presenter = (SmartDocsPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartDocsView);

            if (selectedDocumentGroupNode == null)
                return;

            if (nodes == null || nodes.Count > 0)
                presenter.LoadDocumentViewByChildrenNodesAndNode(selectedDocumentGroupNode.Child_Document_Group_Node_List, selectedDocumentGroupNode, true, selectAllFilesAfterLoad, true);
            else
                presenter.LoadDocumentViewByChildrenNodesAndNode(null, selectedDocumentGroupNode, true, selectAllFilesAfterLoad, true);
        }
                        
		/// <summary>
		/// Saves pending index edits through the gateway and reports true once that call returns.
		/// </summary>
		internal static bool Form_ToolWindow_DocumentProperty_Save_Properties()
		{
			DesktopContext.PropsUiGateway.SaveUnSavedIndexes();
			return true;
		}

        /// <summary>
        /// Sets the opacity on each open form, and Refresh repaints each one at once so the change
        /// shows before the next message loop pass.
        /// </summary>
        internal static void Set_Opacity_For_All_Open_Forms(double opacity)
		{
			foreach (Form form in Application.OpenForms)
			{
				form.Opacity = opacity;
				form.Refresh();
			}
		}

		/// <summary>
		/// Single-instance search: returns the existing search view if there is one.
		/// OpenSearchFormInNewWindow below always adds another one through the multi-instance path.
		/// </summary>
		internal static SearchView OpenSearchForm()
		{
			return (SearchView) DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.SearchView);    
		}

        internal static SearchView OpenSearchFormInNewWindow()
        {
            return (SearchView)DesktopContext.DesktopUiController.OpenMultiInstanceView(DesktopViewsEnum.SearchView);
        }

        /// <summary>
        /// Reuses an open license view, found by name or by type-name fallback, before creating one
        /// for the given session. The same instance is shown modally and then returned after it
        /// closes.
        /// </summary>
        internal static LicenseView OpenLicenseForm(SessionBase session)
        {
            var form = (LicenseView)GetOpenFormByName(DesktopViewsEnum.LicenseView.ToString());
            if (form == null)
                form = new LicenseView(session);
            
            OpenFormDialogInCenterOfMainForm(form);
            return form;
        }
        
		/// <summary>
		/// Returns null without opening anything when an add-document view is open and its document
		/// list is disabled, meaning an operation is still running. Otherwise the single-instance
		/// view is opened or reused, its presenter is told which kind of add to start, and the view
		/// is brought to the front.
		/// </summary>
		internal static AddDocView Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum openTypeEnum)
		{
            if (GetOpenFormByName(DesktopViewsEnum.AddDocView.ToString()) != null && IsForm_DockContent_AddDocument_Enabled() == false)
			{
				return null;
			}

			var addDocForNew = (AddDocView)DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.AddDocView);
			
            var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
			presenter.OpenAddFiles(openTypeEnum);
			addDocForNew.BringToFront();
		    return addDocForNew;
		}

		/// <summary>
		/// Adds a progress entry to the status window for an operation over a document list; the
		/// overload below takes a plain item count. Both return null when no StatusView exists, and
		/// callers pass that result on to RemoveUserControlStatusFromFormDockControlStatus, which
		/// ignores null.
		/// </summary>
		internal static UserControlStatus AddUserControlStatusToFormDockControlStatus(string operationName, List<Doc> list)
		{
			var frmDockContentStatus = (StatusView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.StatusView);
			if (frmDockContentStatus != null)
				return frmDockContentStatus.AddUserStatusControl(operationName, list);

			return null;
		}
        
        internal static UserControlStatus AddUserControlStatusToFormDockControlStatus(string operationName, int noOfItems)
        {
            var frmDockContentStatus = (StatusView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.StatusView);
            if (frmDockContentStatus != null)
                return frmDockContentStatus.AddUserStatusControl(operationName, noOfItems);

            return null;
        }
		
		internal static void RemoveUserControlStatusFromFormDockControlStatus(UserControlStatus userControlStatus)
		{
			if (userControlStatus == null)
				return;

			var frmDockContentStatus = (StatusView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.StatusView);
			if (frmDockContentStatus != null)
				frmDockContentStatus.RemoveUserStatusControl(userControlStatus);
		}

		/// <summary>
		/// Cancel does nothing before the main dock panel exists, for example while the main view
		/// is still being built.
		/// </summary>
		internal static void CancelUserControlStatusFromFormDockControlStatus(string type)
		{
			if (DesktopContext.DesktopUiController.GetMainDockPanel() == null)
				return;

			var frmDockContentStatus = (StatusView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.StatusView);
			if (frmDockContentStatus != null)
				frmDockContentStatus.CancelUserStatusControl(type);
		}

		/// <summary>
		/// Returns null for a null dock panel; otherwise the status window is opened through the
		/// controller's single-instance path.
		/// </summary>
		internal static StatusView OpenFormToolWindowStatus(DockPanel dockPanel)
		{
			if (dockPanel == null)
				return null;

			return (StatusView)DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.StatusView);
		}

        /// <summary>
        /// Closes the docked previewer by form name if one is open.
        /// </summary>
        internal static void CloseFormDockControlPreview()
        {
            var frmPreview = Application.OpenForms[DesktopViewsEnum.PreviewerView.ToString()];
            if (frmPreview != null)
                frmPreview.Close();
        }

        /// <summary>
        /// Places the previewer beside whichever MDI child has focus. The focused child's Name must
        /// match a DesktopViewsEnum member for Enum.Parse to succeed. With no focused child the
        /// sender stays MainView and the default branch is used.
        /// </summary>
        internal static PreviewerView OpenMainPreview()
		{
			var senderForUpdate = DesktopViewsEnum.MainView;

			//Re-order previewer
			if (!String.IsNullOrWhiteSpace(Focused_MDI_Form_Name))
                senderForUpdate = (DesktopViewsEnum)Enum.Parse(typeof(DesktopViewsEnum), Focused_MDI_Form_Name);
            
			PreviewerView view;
			// A new previewer is docked only when none is open. An existing one is returned where
			// it stands and is not moved.
			if (Application.OpenForms[DesktopViewsEnum.PreviewerView.ToString()] == null)
			{
				view = new PreviewerView();

				switch (senderForUpdate)
				{
					// The document, search and add-document cases split the sender's pane and give
					// the previewer the right-hand side with proportion 0.6. For example, with
					// SearchView focused, the pane of the activated search view is split. Any
					// other sender docks the previewer as a document tab in the main dock panel.
					case DesktopViewsEnum.SmartDocsView:
                        view.Show(((SmartDocsView)GetOpenFormByName(DesktopViewsEnum.SmartDocsView.ToString())).Pane, DockAlignment.Right, 0.6);
						break;
					case DesktopViewsEnum.SearchView:
                        view.Show(DesktopContext.DesktopUiController.GetActivateView(DesktopViewsEnum.SearchView).Pane, DockAlignment.Right, 0.6);
                        break;
					case DesktopViewsEnum.AddDocView:
						view.Show(((AddDocView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.AddDocView)).Pane, DockAlignment.Right, 0.6);
						break;
					default:
						view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
						break;
				}
			}
			else
			{
                view = (PreviewerView)Application.OpenForms[DesktopViewsEnum.PreviewerView.ToString()];
			}
		    return view;
		}

		/// <summary>
		/// Clear, reload and show on the previewer all act through its presenter and do nothing
		/// when no previewer presenter exists.
		/// </summary>
		internal static void ClearFormDockControlPreview()
		{
		    var presenter = (PreviewerPresenter) DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.PreviewerView);
            if (presenter != null)
		        presenter.ClearPreview();
		}

		internal static void ReloadFormDockControlPreview()
		{
            var presenter = (PreviewerPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.PreviewerView);
            if (presenter != null)
			    presenter.ReloadPreview();
		}

        internal static void ShowMainPreview(Control focusedControl, Doc docInfo)
        {
            var presenter = (PreviewerPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.PreviewerView);
            if (presenter != null)
                presenter.ShowPreview(focusedControl, docInfo);
        }

        /// <summary>
        /// Opens the add-document view for items handed in from outside and loads them with their
        /// index values and security entries. itemsToAdd is read for the debug line before anything
        /// else, so it must not be null. Null is returned when the main dock panel does not exist
        /// yet.
        /// </summary>
        internal static AddDocView Open_Add_Document_Form_WithComFileInObjects(List<ComDocumentIn> itemsToAdd
            , List<PropValueAndType> indexValueListToadd, List<SecurityAccess> securityAccessListToAdd, bool allowIndexPopulatingFromIndexFolders)
        {
            Debug.WriteLine("items to add: " + itemsToAdd.Count);

            if (DesktopContext.DesktopUiController.GetMainDockPanel() == null)
                return null;

            //Open add document
            var formDockDocumentAdd = (AddDocView)DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.AddDocView);
            var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
            presenter.LoadComDocuments(itemsToAdd, indexValueListToadd, securityAccessListToAdd, allowIndexPopulatingFromIndexFolders);
            return formDockDocumentAdd;
        }

        #region Nodes

        /// <summary>
        /// Any open add-folder dialog is closed first, so the new one starts with fresh arguments.
        /// The folder is created under parentNode; the parameterless overload below passes a null
        /// tree object instead.
        /// </summary>
        internal static void Open_Add_Folder_Form(DocNode parentNode)
        {
            if (Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()] != null)
                Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()].Close();

            var addFolder = new AddFolderView(new AddFolderArgs
                                                  {
                                                      IsNewFolder = true,
                                                      selectedTreeObject = parentNode
                                                  });
            OpenFormDialogInCenterOfMainForm(addFolder);
        }

        internal static void Open_Add_Folder_Form()
        {
            if (Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()] != null)
                Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()].Close();

            var addFolder = new AddFolderView(new AddFolderArgs
                                                  {
                                                      IsNewFolder = true,
                                                      selectedTreeObject = null
                                                  });

            OpenFormDialogInCenterOfMainForm(addFolder);
        }

        /// <summary>
        /// A null node is ignored. With security enabled, a user who lacks the Edit bit on the node
        /// gets a warning naming the node and no dialog opens. Security off skips the check
        /// entirely.
        /// </summary>
        internal static void Open_Edit_Folder_Form(DocNode currentNode)
        {
            if (currentNode == null)
                return;

            var securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            if (DesktopContextBase.CurrentSession.IsSecurityEnabled && (securityManager.User_Has_Access_To_Node((int)DesktopContextBase.CurrentSession.Current_User_ID, currentNode.Node_ID, SecurityAccess.EnumBitAccessMaskNode.Edit) == false))
            {
                MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Node, currentNode.Node_Display_Name));
                return;
            }

            if (Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()] != null)
                Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()].Close();

            var addFolder = new AddFolderView(new AddFolderArgs
                                                  {
                                                      IsNewFolder = false,
                                                      selectedTreeObject = currentNode
                                                  });

            OpenFormDialogInCenterOfMainForm(addFolder);
        }

        /// <summary>
        /// Edits a property value through the same folder dialog, in edit mode and with no security
        /// check before it opens.
        /// </summary>
        internal static void Open_Edit_Folder_Form(PropValue propertyValue)
        {
            if (Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()] != null)
                Application.OpenForms[DesktopViewsEnum.AddFolderView.ToString()].Close();

            var addFolder = new AddFolderView(new AddFolderArgs
            {
                IsNewFolder = false,
                selectedTreeObject = propertyValue
            });

            OpenFormDialogInCenterOfMainForm(addFolder);
        }

        #endregion

        /// <summary>
        /// Any open permissions view is closed before a new one is built. If the access check below
        /// denies any object, the method returns without showing the new view. Otherwise the
        /// objects are set and the view is shown either modally or as a document tab, depending on
        /// openAsModalWindow.
        /// </summary>
        internal static void OpenPermissionsForm(List<object> objects, bool openAsModalWindow)
        {
            if (Application.OpenForms[DesktopViewsEnum.PermissionsView.ToString()] != null)
                Application.OpenForms[DesktopViewsEnum.PermissionsView.ToString()].Close();

            var permissionsForm = new PermissionsView();
            var sManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            if (CheckHasAccessToObjects(objects, sManager))
                return;

            permissionsForm.SetPermissionObjects(objects);
            if (openAsModalWindow)
                OpenFormDialogInCenterOfMainForm(permissionsForm);
            else
                permissionsForm.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
        }

        /// <summary>
        /// Returns true when access is denied, which is the signal for the caller to stop. A
        /// TreeNode is unwrapped to its Tag. Doc, DocNode, PropType, PropValue and Workflow items
        /// are each checked for their own Change_Permissions bit, and only when security is
        /// enabled. The first denial shows a warning and returns; objects of other types pass
        /// without a check, and an empty list returns false.
        /// </summary>
        private static bool CheckHasAccessToObjects(List<object> objects, BLSecurityManager sManager)
        {
            foreach (var objectInList in objects)
            {
                object item = objectInList;

                if (objectInList is TreeNode)
                    item = ((TreeNode) objectInList).Tag;

                if (item is Doc)
                {
                    var docInfo = (Doc) item;
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && sManager.User_Has_Access_To_Document((int)DesktopContextBase.CurrentSession.Current_User_ID, docInfo.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Change_Permissions) == false)
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_View_Permissions_On_Document, docInfo.Document_ID));
                        return true;
                    }
                }
                else if (item is DocNode)
                {
                    var docNode = (DocNode) item;
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && sManager.User_Has_Access_To_Node((int)DesktopContextBase.CurrentSession.Current_User_ID, docNode.Node_ID, SecurityAccess.EnumBitAccessMaskNode.Change_Permissions) == false)
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_View_Permissions_On_Folder, docNode.Node_Display_Name));
                        return true;
                    }
                }
                else if (item is PropType)
                {
                    var propType = (PropType) item;
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && sManager.User_Has_Access_To_Property_Type((int)DesktopContextBase.CurrentSession.Current_User_ID, propType.Type_ID, SecurityAccess.EnumBitAccessMaskPropertyType.Change_Permissions) == false)
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_View_Permissions_On_Property, propType.Type_Display_Name));
                        return true;
                    }
                }
                else if (item is PropValue)
                {
                    var propValue = (PropValue) item;
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && sManager.User_Has_Access_To_Property_Value((int)DesktopContextBase.CurrentSession.Current_User_ID, propValue.Value_ID, SecurityAccess.EnumBitAccessMaskPropertyValue.ChangePermissions) == false)
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_View_Permissions_On_PropertyValue, propValue.Value_Display_Name));
                        return true;
                    }
                }
                else if (item is MeltaRex.NetTiers.Entities.Workflow)
                {
                    var wflow = (MeltaRex.NetTiers.Entities.Workflow) item;
                    if (DesktopContextBase.CurrentSession.IsSecurityEnabled && sManager.UserHasAccessToWorkflow((int)DesktopContextBase.CurrentSession.Current_User_ID, wflow.WorkflowId, SecurityAccess.EnumBitAccessMaskWorkflow.Change_Permissions) == false)
                    {
                        MessageManager.Show_Warning(string.Format(MessageStrings.Message_Access_Denied_Cannot_View_Permissions_On_Workflow, wflow.Name));
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Doc overload: closes any open permissions view and docks a new one for this document as
        /// a tab, without the access check used by the list overload.
        /// </summary>
        internal static void OpenPermissionsForm(Doc docInfo)
        {
            if (Application.OpenForms[DesktopViewsEnum.PermissionsView.ToString()] != null)
                Application.OpenForms[DesktopViewsEnum.PermissionsView.ToString()].Close();

            var permissionsForm = new PermissionsView();
            var list = new List<object> {docInfo};

            permissionsForm.SetPermissionObjects(list);
            permissionsForm.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
        }

        /// <summary>
        /// Admin general, admin system and user management below all reuse an open instance or
        /// create one, then show it as a document tab in the main dock panel.
        /// </summary>
        internal static void OpenAdminGeneralForm()
        {
            AdminGeneralView adminGeneral;
            if (Application.OpenForms[DesktopViewsEnum.AdminGeneralView.ToString()] == null)
                adminGeneral = new AdminGeneralView();
            else
                adminGeneral = (AdminGeneralView)Application.OpenForms[DesktopViewsEnum.AdminGeneralView.ToString()];

            adminGeneral.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
        }

        internal static void OpenSystemForm()
        {
            AdminSystemView system;
            if (Application.OpenForms[DesktopViewsEnum.AdminSystemView.ToString()] == null)
                system = new AdminSystemView();
            else
                system = (AdminSystemView)Application.OpenForms[DesktopViewsEnum.AdminSystemView.ToString()];

            system.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
        }

        /// <summary>
        /// The document is assigned and the history reloaded before Show, so a reused window never
        /// shows the previous document's versions. The window docks on the left.
        /// </summary>
        internal static void Open_Version_History_Form(Doc docInfo)
        {
            FileVersionHistoryView view;
            if (Application.OpenForms[DesktopViewsEnum.FileVersionHistoryView.ToString()] == null)
                view = new FileVersionHistoryView();
            else
                view = (FileVersionHistoryView)Application.OpenForms[DesktopViewsEnum.FileVersionHistoryView.ToString()];

            view.Selected_Document_Info = docInfo;
            view.RefreshVersionView();

            view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.DockLeft);
        }

        /// <summary>
        /// Only acts when the history window is open. It follows a selection of exactly one
        /// document; any other count clears it, so selecting two documents empties the history.
        /// </summary>
        internal static void RefreshDocVersionView(List<Doc> docInfoList)
        {
            if (Application.OpenForms[DesktopViewsEnum.FileVersionHistoryView.ToString()] == null)
                return;

            var frm = (FileVersionHistoryView)Application.OpenForms[DesktopViewsEnum.FileVersionHistoryView.ToString()];
            
            if (docInfoList == null || docInfoList.Count != 1)
                frm.Selected_Document_Info = null;
            else
                frm.Selected_Document_Info = docInfoList[0];
            frm.RefreshVersionView();
        }

        /// <summary>
        /// The document is assigned and the view shown before LoadByDocumentInfo, so the notes load
        /// into a visible tab.
        /// </summary>
        internal static void Open_Notes_Form(Doc docInfo)
        {
            NoteView view;
            if (Application.OpenForms[DesktopViewsEnum.NoteView.ToString()] == null)
                view = new NoteView();
            else
                view = (NoteView)Application.OpenForms[DesktopViewsEnum.NoteView.ToString()];

            if (view != null)
            {
                view.Selected_Document_Info = docInfo;
                view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
                view.LoadByDocumentInfo(docInfo);
            }
        }

        /// <summary>
        /// The property, user-defined property, workflow property and toolbar windows below share
        /// one rule: a new window is shown floating, while an open one is only focused and
        /// activated and keeps its current docking.
        /// </summary>
        public static void OpenFrmDocumentProperties()
        {
            DocPropsView view;
            if (Application.OpenForms[DesktopViewsEnum.DocPropsView.ToString()] == null)
            {
                view = new DocPropsView();
                view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Float);
            }
            else
            {
                view = (DocPropsView)Application.OpenForms[DesktopViewsEnum.DocPropsView.ToString()];
                view.Focus();
                view.Activate();
            }
        }

        public static void OpenFrmUserDefinedProperties()
        {
            UserDefinedPropsView view;
            if (Application.OpenForms[DesktopViewsEnum.UserDefinedPropsView.ToString()] == null)
            {
                view = new UserDefinedPropsView();
                view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Float);
            }
            else
            {
                view = (UserDefinedPropsView)Application.OpenForms[DesktopViewsEnum.UserDefinedPropsView.ToString()];
                view.Focus();
                view.Activate();
            }
        }

        public static void OpenWorkflowPropertiesView()
        {
            WorkflowPropsView view;
            if (Application.OpenForms[DesktopViewsEnum.WorkflowPropsView.ToString()] == null)
            {
                view = new WorkflowPropsView();
                view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Float);
            }
            else
            {
                view = (WorkflowPropsView)Application.OpenForms[DesktopViewsEnum.WorkflowPropsView.ToString()];
                view.Focus();
                view.Activate();
            }
        }

        public static void OpenFormToolWindowDocumentPropertyButtons()
        {
            ToolbarView view;
            if (Application.OpenForms[DesktopViewsEnum.ToolbarView.ToString()] == null)
            {
                view = new ToolbarView();
                view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Float);
            }
            else
            {
                view = (ToolbarView)Application.OpenForms[DesktopViewsEnum.ToolbarView.ToString()];
                view.Focus();
                view.Activate();
            }
        }

        /// <summary>
        /// Rebuilds the default layout on the main dock panel: the document list as a document tab,
        /// the smart-folders tree docked left, and then the previewer placed by OpenMainPreview.
        /// The folders view goes through the controller's single-instance path, while the document
        /// list is reused by form name.
        /// </summary>
        internal static void OpenClassicLayout()
        {
			SmartDocsView newView = null;
			if (Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()] == null)
				newView = new SmartDocsView();
			else
				newView = (SmartDocsView)Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()];

			var smartFoldersView = (SmartFoldersView) DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.SmartFoldersView);

			newView.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
			smartFoldersView.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.DockLeft);

            OpenMainPreview();

            // When no StatusView is open under its name but the controller still returns one, a
            // new StatusView is docked below that view's pane and takes 0.25 of it.
            if (Application.OpenForms[DesktopViewsEnum.StatusView.ToString()] == null)
            {
				var statusView = (StatusView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.StatusView);
                if (statusView != null)
                {
                    var frmMFormDockContentStatus = new StatusView();
                    frmMFormDockContentStatus.Show(statusView.Pane, DockAlignment.Bottom, 0.25);
                }
            }
        }

        /// <summary>
        /// Same layout, but on a dock panel passed in by the caller. The status view is split below
        /// the controller's status pane when one exists; otherwise it floats on the given panel.
        /// </summary>
        internal static void OpenClassicLayout(DockPanel dockPanel)
		{
			SmartDocsView newView;
			if (Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()] == null)
				newView = new SmartDocsView();
			else
				newView = (SmartDocsView)Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()];

			SmartFoldersView smartFoldersView;
			if (Application.OpenForms[DesktopViewsEnum.SmartFoldersView.ToString()] == null)
				smartFoldersView = new SmartFoldersView();
			else
				smartFoldersView = (SmartFoldersView)Application.OpenForms[DesktopViewsEnum.SmartFoldersView.ToString()];

            newView.Show(dockPanel, DockState.Document);
			smartFoldersView.Show(dockPanel, DockState.DockLeft);

			var viewSearch = new StatusView();
            var viewMain = (StatusView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.StatusView);
			if (viewMain != null)
				viewSearch.Show(viewMain.Pane, DockAlignment.Bottom, 0.25);
            else
                viewSearch.Show(dockPanel, DockState.Float);
		}

		/// <summary>
		/// With force set, the document view is always shown. Without it, the view is shown only
		/// when the active document-or-node selector is not already a SmartDocsPresenter.
		/// </summary>
		internal static void Open_Document_View_Form(bool force)
		{
			if (force)
			{
				Show_Document_View_Form();
			}
			else
			{
                if (DesktopContext.ActiveDocOrNodeSelectablePresenter is SmartDocsPresenter == false)
					Show_Document_View_Form();
			}
		}

		/// <summary>
		/// Shows the open document list, or a new one, as a document tab in the main dock panel.
		/// </summary>
		internal static void Show_Document_View_Form()
		{
			SmartDocsView newView = null;
			if (Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()] == null)
				newView = new SmartDocsView();
			else
				newView = (SmartDocsView)Application.OpenForms[DesktopViewsEnum.SmartDocsView.ToString()];

			newView.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
		}

		internal static void OpenUserGroupViewForm()
		{
			UserManagementView view;
			if (Application.OpenForms[DesktopViewsEnum.UserManagementView.ToString()] == null)
				view = new UserManagementView();
			else
				view = (UserManagementView)Application.OpenForms[DesktopViewsEnum.UserManagementView.ToString()];

			view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
		}

        /// <summary>
        /// Shows the console view, reusing an open one, as a document tab.
        /// </summary>
        internal static void OpenConsole()
		{
			ConsoleView view = null;
			if (Application.OpenForms[DesktopViewsEnum.ConsoleView.ToString()] == null)
				view = new ConsoleView();
			else
				view = (ConsoleView)Application.OpenForms[DesktopViewsEnum.ConsoleView.ToString()];

			view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
		}

		/// <summary>
		/// The user to edit is assigned before the modal dialog opens; the group overload below
		/// does the same with the group.
		/// </summary>
		internal static void Open_User_Details_Form(UserInfo userInfo)
		{
			AddUserView view = null;
			if (Application.OpenForms[DesktopViewsEnum.AddUserView.ToString()] == null)
			view = new AddUserView();
			else
				view = (AddUserView) Application.OpenForms[DesktopViewsEnum.AddUserView.ToString()];

			view.SelectedUserInfo = userInfo;
			OpenFormDialogInCenterOfMainForm(view);
		}

		internal static void Open_User_Group_Details_Form(MeltaRex.Domain.UserGroup.Entities.UserGroup group)
		{
			AddGroupView view = null;
            if (Application.OpenForms[DesktopViewsEnum.AddGroupView.ToString()] == null)
                view = new AddGroupView();
            else
                view = (AddGroupView)Application.OpenForms[DesktopViewsEnum.AddGroupView.ToString()];

            view.SelectedGroup = group;
            OpenFormDialogInCenterOfMainForm(view);
		}

		/// <summary>
		/// Admin index and super-admin views open through the controller's single-instance path.
		/// </summary>
		internal static void OpenAdminIndexForm()
		{
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.AdminIndexesView);
		}

        internal static void OpenSuperAdminForm()
        {
            DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.AdminSuperView);
        }

        /// <summary>
        /// Uses whichever search view the controller treats as the active instance, then loads the
        /// saved search with this id into it.
        /// </summary>
        internal static void OpenSavedSearch(short savedSearchId)
        {
            var formSearch = DesktopContext.DesktopUiController.OpenActiveInstanceView(DesktopViewsEnum.SearchView);
            ((SearchPresenter)formSearch.GetPresenter()).OpenSavedSearch(savedSearchId);
        }

        /// <summary>
        /// The saved-search manager is found by name or by type-name fallback. AddNewSavedSearch
        /// below also shows it before passing the new search to its presenter, so the view exists
        /// when the search is added.
        /// </summary>
        internal static void OpenSavedSearchManagement()
        {
            var form = (SavedSearchView)GetOpenFormByName(DesktopViewsEnum.SavedSearchView.ToString());
            if (form == null)
                form = new SavedSearchView();
            form.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
        }

        internal static void AddNewSavedSearch(Search newSearch)
        {
            var form = (SavedSearchView)GetOpenFormByName(DesktopViewsEnum.SavedSearchView.ToString());
            if (form == null)
                form = new SavedSearchView();
            form.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
            ((SavedSearchPresenter)form.GetPresenter()).AddNewSearch(newSearch);
        }

        /// <summary>
        /// The next dialogs each reuse an open instance or create one, then show it modally over
        /// the main view.
        /// </summary>
        internal static void OpenFormVersSeriesIdentifier()
        {
            VersSeriesIdentifierView view;
            if (Application.OpenForms[DesktopViewsEnum.VersSeriesIdentifierView.ToString()] == null)
                view = new VersSeriesIdentifierView();
            else
                view = (VersSeriesIdentifierView)Application.OpenForms[DesktopViewsEnum.VersSeriesIdentifierView.ToString()];

            OpenFormDialogInCenterOfMainForm(view);
        }

        /// <summary>
        /// The session and user id reach the view only when it is newly created; a reused view
        /// keeps the arguments it was built with.
        /// </summary>
        internal static void Open_FormICareExpiredForUpdates(SessionBase session, int userId)
        {
            ICareExpiredForUpdatesView view;
            if (Application.OpenForms[DesktopViewsEnum.ICareExpiredForUpdatesView.ToString()] == null)
                view = new ICareExpiredForUpdatesView(new ICareExpiredForUpdatesArgs {Session = session, UserId = userId});
            else
                view = (ICareExpiredForUpdatesView)Application.OpenForms[DesktopViewsEnum.ICareExpiredForUpdatesView.ToString()];

            OpenFormDialogInCenterOfMainForm(view);
        }

        /// <summary>
        /// Returns false only when the dialog ends with DialogResult.No. Any other result, such as
        /// Cancel from the title-bar close button, counts as true. The readme methods below follow
        /// the same rule.
        /// </summary>
        internal static bool OpenFormEula()
        {
            EulaView view;
            if (Application.OpenForms[DesktopViewsEnum.EulaView.ToString()] == null)
                view = new EulaView();
            else
                view = (EulaView)Application.OpenForms[DesktopViewsEnum.EulaView.ToString()];

            if (OpenFormDialogInCenterOfMainForm(view) == DialogResult.No)
                return false;
            else
                return true;
        }

        internal static bool OpenReadmeNotes()
        {
            ReadmeNotesView view;
            if (Application.OpenForms[DesktopViewsEnum.ReadmeNotesView.ToString()] == null)
                view = new ReadmeNotesView();
            else
                view = (ReadmeNotesView)Application.OpenForms[DesktopViewsEnum.ReadmeNotesView.ToString()];

            if (OpenFormDialogInCenterOfMainForm(view) == DialogResult.No)
                return false;
            else
                return true;
        }

        /// <summary>
        /// resourceName is used only when the view is newly created.
        /// </summary>
        internal static bool OpenFormShowReadme(string resourceName)
        {
            ShowReadmeView view;
            if (Application.OpenForms[DesktopViewsEnum.ShowReadmeView.ToString()] == null)
                view = new ShowReadmeView(new ShowReadmeArgs {resourceName = resourceName});
            else
                view = (ShowReadmeView)Application.OpenForms[DesktopViewsEnum.ShowReadmeView.ToString()];

            if (OpenFormDialogInCenterOfMainForm(view) == DialogResult.No)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Opens the export dialog only when none is open; if one is already open the call does
        /// nothing. The criteria and the two optional flags are handed to the new view.
        /// </summary>
        internal static void Open_FormExportDocumentsToDisk(List<SearchCriteria> listSearchCriteria, bool? isAllVersions, bool? isCaseSensitive)
        {
            ExportDocumentsToDiskView view;
            if (Application.OpenForms[DesktopViewsEnum.ExportDocumentsToDiskView.ToString()] == null)
            {
                view = new ExportDocumentsToDiskView(listSearchCriteria, isAllVersions, isCaseSensitive);
                OpenFormDialogInCenterOfMainForm(view);
            }
            
        }

        internal static void Open_FormExportDocumentsToDisk()
        {
            ExportDocumentsToDiskView view;
            if (Application.OpenForms[DesktopViewsEnum.ExportDocumentsToDiskView.ToString()] == null)
            {
                view = new ExportDocumentsToDiskView();
                OpenFormDialogInCenterOfMainForm(view);
            }
        }

        internal static void OpenAboutForm()
		{
            AboutView view;
			if (Application.OpenForms[DesktopViewsEnum.AboutView.ToString()] == null)
                view = new AboutView();
			else
                view = (AboutView)Application.OpenForms[DesktopViewsEnum.AboutView.ToString()];

            OpenFormDialogInCenterOfMainForm(view);
		}
        

        /// <summary>
        /// A new print view is built for each call and given the path to print.
        /// </summary>
        internal static void Open_FormWebBrowserPrint(string pathToPrint)
        {
            var view = new WebBrowserPrintView(new WebBrowserPrintArgs {pathToPrint = pathToPrint});
            OpenFormDialogInCenterOfMainForm(view);
        }

        /// <summary>
        /// The report view is shown modelessly with a plain Show, not in the dock panel.
        /// </summary>
        internal static void Open_Report_Indexes_Form()
        {
            ReportView view;
            if (Application.OpenForms[DesktopViewsEnum.ReportView.ToString()] == null)
                view = new ReportView();
            else
                view = (ReportView)Application.OpenForms[DesktopViewsEnum.ReportView.ToString()];

            view.Show();
        }

        /// <summary>
        /// The database details typed by the user are passed into a new view along with a
        /// business-layer factory created for MSSQL. A view that is already open keeps its own
        /// arguments. The same instance is returned once the modal dialog closes.
        /// </summary>
        internal static NewDatabaseView OpenFormNewDatabase(string databaseType, string databaseInstanceName, string databaseName, string userName, string password, bool useWindowsAuthentication)
        {
            NewDatabaseView formNewDatabase;
            if (Application.OpenForms[DesktopViewsEnum.NewDatabaseView.ToString()] == null)
            {
                var blf = new BLFactory(string.Empty, MeltaRex.DataInterface.Helpers.EnumDatabaseType.MSSQL);
                formNewDatabase = new NewDatabaseView(new NewDatabaseViewArgs(databaseType, databaseInstanceName, databaseName, userName, password, useWindowsAuthentication, blf));
            }
            else
            {
                formNewDatabase = (NewDatabaseView)Application.OpenForms[DesktopViewsEnum.NewDatabaseView.ToString()];
            }

            OpenFormDialogInCenterOfMainForm(formNewDatabase);
            return formNewDatabase;
        }

		internal static void Open_ImportIO7_Form()
		{
            ImportIO7DataView view;
			if (Application.OpenForms[DesktopViewsEnum.ImportIO7DataView.ToString()] == null)
                view = new ImportIO7DataView();
			else
                view = (ImportIO7DataView)Application.OpenForms[DesktopViewsEnum.ImportIO7DataView.ToString()];

            OpenFormDialogInCenterOfMainForm(view);
		}

		internal static void OpenFormToDatabase()
		{
			{
                ToDatabaseView view;
				if (Application.OpenForms[DesktopViewsEnum.ToDatabaseView.ToString()] == null)
                    view = new ToDatabaseView();
				else
                    view = (ToDatabaseView)Application.OpenForms[DesktopViewsEnum.ToDatabaseView.ToString()];

                OpenFormDialogInCenterOfMainForm(view);
			}
		}

        /// <summary>
        /// The entity type and id filters are applied only when supplied, so a reused view keeps
        /// any filter a null argument does not replace. Refresh repaints the view after it is
        /// shown.
        /// </summary>
        internal static void Open_Audit_History_Form(UserLogObjectTypeEnumList? type, long? entityID)
        {
            AuditHistoryView view;
            if (Application.OpenForms[DesktopViewsEnum.AuditHistoryView.ToString()] == null)
                view = new AuditHistoryView();
            else
                view = (AuditHistoryView)Application.OpenForms[DesktopViewsEnum.AuditHistoryView.ToString()];

            if (type != null)
                view.SetEntityType(type.Value);

            if (entityID != null)
                view.SetEntityId(entityID.Value);

            view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
            view.Refresh();
        }

        /// <summary>
        /// Looks for an open view both by name and by type, so an instance with a different Name is
        /// still found. An existing instance is only focused; a new one is shown modally.
        /// </summary>
        internal static void Open_FormAssignILinkKey()
        {
            AssignILinkKeyView iLinkForm;

            if (Application.OpenForms[DesktopViewsEnum.AssignILinkKeyView.ToString()] == null 
                && Application.OpenForms.OfType<AssignILinkKeyView>().FirstOrDefault() == null)
            {
                iLinkForm = new AssignILinkKeyView();
                OpenFormDialogInCenterOfMainForm(iLinkForm);
            }
            else
            {
                iLinkForm = (AssignILinkKeyView)Application.OpenForms[DesktopViewsEnum.AssignILinkKeyView.ToString()];
                if (iLinkForm == null)
                    iLinkForm = Application.OpenForms.OfType<AssignILinkKeyView>().FirstOrDefault();
                iLinkForm.Focus();
            }
        }

        internal static void Open_FormEnterILink()
        {
            EnterILinkView view;
            if (Application.OpenForms[DesktopViewsEnum.EnterILinkView.ToString()] == null)
                view = new EnterILinkView();
            else
                view = (EnterILinkView)Application.OpenForms[DesktopViewsEnum.EnterILinkView.ToString()];

            OpenFormDialogInCenterOfMainForm(view);
        }

        /// <summary>
        /// Moves focus to the save button on the toolbar and on the Office property view, on each
        /// one that is open.
        /// </summary>
        internal static void Set_Focus_On_BtnSave()
		{
            if (Application.OpenForms[DesktopViewsEnum.ToolbarView.ToString()] != null)
            {
                var frm = (ToolbarView) Application.OpenForms[DesktopViewsEnum.ToolbarView.ToString()];
                frm.Set_Focus_On_BtnSave();
            }

            if (Application.OpenForms[DesktopViewsEnum.OfficePropsView.ToString()] != null)
            {
                var frm = (OfficePropsView) Application.OpenForms[DesktopViewsEnum.OfficePropsView.ToString()];
                frm.SetFocusOnBtnSave();
            }
            
		}

        /// <summary>
        /// The two mail methods hand a mailto address to CommonFunction.Run_File_Process so the
        /// system mail handler opens; OpenWebsite starts the site's URL through Process.Start.
        /// </summary>
        internal static void OpenEmailSupport()
        {
            CommonFunction.Run_File_Process("mailto:support@vendor.example", null, null, false, false, null);
        }

        internal static void OpenEmailSales()
        {
            CommonFunction.Run_File_Process("mailto:sales@vendor.example", null, null, false, false, null);
        }

        internal static void OpenWebsite()
        {
            Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// The presenter is fetched only after the folders view is confirmed open by name.
        /// </summary>
        internal static void UpdateFormToolWindowDocumentFoldersFilterControl()
		{
			if (Application.OpenForms[DesktopViewsEnum.SmartFoldersView.ToString()] != null)
			{
                var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
                presenter.UpdateFormDockContentSearchFilterControl();
			}
		}

        /// <summary>
        /// Returns the presenter the property view was last loaded from, as the gateway reports it.
        /// </summary>
        internal static MeltaRexAbstractPresenter GetPropertyViewPresenter()
		{
			return DesktopContext.PropsUiGateway.GetPropertyViewFormSender();
		}

        /// <summary>
        /// Selection used for cut and copy. With no active selector the result is an empty list.
        /// When the selector can pick nodes and the selected node is the recycler, a warning is
        /// shown and an empty list is returned, so nothing in the recycler is cut or copied.
        /// </summary>
        internal static List<SelectedReferenceBase> GetSelectedDocAndNodeReferenceIds()
        {
            IDocOrNodeSelectable docOrNodeSelector = DesktopContext.ActiveDocOrNodeSelectablePresenter;

            if (docOrNodeSelector == null)
                return new List<SelectedReferenceBase>();

            if (docOrNodeSelector is INodeSelectable)
            {
                if (((INodeSelectable) docOrNodeSelector).Is_Node_Selected_Recycler())
                {
                    MessageManager.Show_Warning(String.Format(MessageStrings.Message_Cannot_Cut_Copy_Documents_In_Recycler));
                    return new List<SelectedReferenceBase>();
                }
            }
               
            return docOrNodeSelector.GetSelectedReferences();
        }

        /// <summary>
        /// Returns the active selector's selected items, or an empty list when no selector is
        /// active, so callers can loop without a null check.
        /// </summary>
        internal static List<CacheObject> GetSelectedItems()
        {
            IDocOrNodeSelectable docOrNodeSelector = DesktopContext.ActiveDocOrNodeSelectablePresenter;

            return docOrNodeSelector == null
                       ? new List<CacheObject>()
                       : docOrNodeSelector.GetSelectedItems();
        }

        /// <summary>
        /// Keeps only the items whose Tag is a Doc. For example, a selection of two documents and
        /// one folder returns the two document ids.
        /// </summary>
        internal static List<int> GetSelectedDocumentIds()
        {
            var selectedIds = new List<int>();
            var listOfSelected = GetSelectedItems();
            foreach(var selected in listOfSelected)
                if (selected.Tag is Doc)
                    selectedIds.Add(selected.Id);
            return selectedIds;
        }

        /// <summary>
        /// Updates the sub-property tab only when that window is already open and a value is given;
        /// OpenFormToolWindowPropertyDetails below also opens the window.
        /// </summary>
        internal static void LoadPropertyDetailByPropertyValue(PropValue value)
        {
            if (Application.OpenForms[DesktopViewsEnum.SubPropsView.ToString()] != null)
            {
                var propertyDetails = (SubPropsView)Application.OpenForms[DesktopViewsEnum.SubPropsView.ToString()];
                if (value != null)
                    propertyDetails.LoadSubPropertyTabByValue(value);
            }
        }

        public static void OpenFormToolWindowPropertyDetails(PropValue value)
        {
            SubPropsView view;
            if (Application.OpenForms[DesktopViewsEnum.SubPropsView.ToString()] == null)
                view = new SubPropsView();
            else
                view = (SubPropsView)Application.OpenForms[DesktopViewsEnum.SubPropsView.ToString()];

            view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);

            if (value != null)
                view.LoadSubPropertyTabByValue(value);
        }

		/// <summary>
		/// Opens the system admin view and switches to its workflow tab by control name, so the tab
		/// must keep the name tabPageWorkflow.
		/// </summary>
		internal static void OpenWorkFlowSettings()
		{
            AdminSystemView view;
			if (Application.OpenForms[DesktopViewsEnum.AdminSystemView.ToString()] == null)
                view = new AdminSystemView();
            else
                view = (AdminSystemView)Application.OpenForms[DesktopViewsEnum.AdminSystemView.ToString()];

            view.Show(DesktopContext.DesktopUiController.GetMainDockPanel(), DockState.Document);
			view.ShowTabName("tabPageWorkflow");
		}


        /// <summary>
        /// The toolbar button handlers below all forward to the property gateway, which acts on the
        /// property panel in use.
        /// </summary>
        internal static void BtnPreviousClick()
        {
            DesktopContext.PropsUiGateway.BtnPreviousClick();
        }

        internal static void BtnNextClick()
        {
            DesktopContext.PropsUiGateway.BtnNextClick();
        }

        internal static void BtnReuseClick()
        {
            DesktopContext.PropsUiGateway.BtnReuseClick();
        }

        internal static void BtnClearClick()
        {
            DesktopContext.PropsUiGateway.BtnClearClick();
        }

        internal static void BtnOpenClick()
        {
            DesktopContext.PropsUiGateway.BtnOpenFileClick();
        }

        internal static void BtnDocumentHistoryClick()
        {
            DesktopContext.PropsUiGateway.BtnHistoryClick();
        }

        internal static void BtnSaveFileOutClick()
        {
            DesktopContext.PropsUiGateway.BtnSaveFileOutClick();
        }

        internal static void BtnSecurityClick()
        {
            DesktopContext.PropsUiGateway.BtnSecurityClick();
        }

		/// <summary>
		/// Sends the selection through the shell's Send To mail recipient entry. Nothing happens
		/// when the Send To folder or that entry does not exist. When more items are selected than
		/// SettingsManager.MaximumFilesCanOpenWithoutQuestion, the user must confirm first; for
		/// example, with that setting at 5, selecting 6 items asks and answering No sends nothing.
		/// </summary>
		internal static void BtnEmailDocument()
		{
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + @"\Mail Recipient.MAPIMail";

            //if this doesnt exist disable
		    if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.SendTo)))
		        return;

            if (File.Exists(dir))
			{
				var cacheObjectLists = GetSelectedItems();
                if (cacheObjectLists.Count > SettingsManager.MaximumFilesCanOpenWithoutQuestion)
					if (MessageManager.Show_Question_YesNo("You are sending "+cacheObjectLists.Count+" files. Do you wish to continue?") == DialogResult.No)
						return;

				CommonFunction.SendTo_Process_Objects(dir, cacheObjectLists);
			}
		}

        /// <summary>
        /// A new SMTP settings dialog is built for each call; OpenWorkflowMailProfile below opens
        /// the same form.
        /// </summary>
        internal static void OpenFormSmtpSettings()
        {
            var frmEmailSettings = new FormSmtpSettings();
            OpenFormDialogInCenterOfMainForm(frmEmailSettings);
        }

        /// <summary>
        /// Rebuilds the main view's menus when the controller has a MainView; otherwise it does
        /// nothing.
        /// </summary>
        internal static void RefreshUiMenuLayout()
        {
            var formActive = DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.MainView);
            if (formActive == null)
                return;

            ((MainView)formActive).RefreshUiMenuLayout();
        }
        
        /// <summary>
        /// Shows the sequence dialog in locked mode and returns true only when it closes with OK.
        /// </summary>
        internal static bool CheckSequenceOnDocument(Sequence sequence)
        {
            var frmSequenceView = new SequenceView();

            frmSequenceView.InitalizeSequenceAsLocked(sequence);

            if (OpenFormDialogInCenterOfMainForm(frmSequenceView) != DialogResult.OK)
                return false;
            return true;
        }

        /// <summary>
        /// Opens in remove-password mode when the document already has a sequence code, and in
        /// new-password mode for this document id otherwise.
        /// </summary>
        internal static void SetSequenceCodeOnDocumentId(int documentId)
        {
            var frmSequenceView = new SequenceView();
            var sequence = SequenceUtility.GetDocumentSequenceCode(documentId);
            if (sequence != null)
                frmSequenceView.InitalizeSequenceAsRemovePassword(sequence);
            else
                frmSequenceView.InitalizeSequenceAsNewPassword(documentId);

            OpenFormDialogInCenterOfMainForm(frmSequenceView);
        }

        /// <summary>
        /// Centres the dialog on the main view and makes it the owner. When called from a thread
        /// other than the owner's, ShowDialog runs on the owner's UI thread through Invoke and its
        /// result is returned, because Windows Forms controls must be used from the thread that
        /// created them.
        /// </summary>
        internal static DialogResult OpenFormDialogInCenterOfMainForm(Form form)
        {
            form.StartPosition = FormStartPosition.CenterParent;
            IWin32Window formMain = GetParentForm();
            if (formMain == null)
            {
                return form.ShowDialog();
            }
            
            if(((Form)formMain).InvokeRequired)
                return (DialogResult) ((Form)formMain).Invoke(new Func<DialogResult>(() => form.ShowDialog(formMain)));

            return form.ShowDialog(formMain);
        }

        /// <summary>
        /// Same as above, but it sets TopMost first so the caller can keep the dialog above other
        /// windows.
        /// </summary>
        internal static DialogResult OpenFormDialogInCenterOfMainForm(Form form, bool isTopMost)
        {
            form.TopMost = isTopMost;
            form.StartPosition = FormStartPosition.CenterParent;
            IWin32Window formMain = GetParentForm();
            if (formMain == null)
            {
                return form.ShowDialog();
            }

            if (((Form) formMain).InvokeRequired)
                return
                    (DialogResult)
                    ((Form) formMain).Invoke(new Func<DialogResult>(() => form.ShowDialog(formMain)));

            return form.ShowDialog(formMain);
        }

        /// <summary>
        /// Shows a common dialog, such as a file picker, owned by the main view when one is
        /// available.
        /// </summary>
        public static DialogResult OpenCommonDialogInCenterOfMainForm(CommonDialog dialog)
        {
            IWin32Window formMain = GetParentForm();
            return formMain == null ? dialog.ShowDialog() : dialog.ShowDialog(formMain);
        }

        /// <summary>
        /// Returns the main view found by name or type name; with no main view it falls back to a
        /// new Form that is never shown.
        /// </summary>
        internal static IWin32Window GetParentForm()
        {

            Form formMain = GetOpenFormByName("MainView");
            if (formMain != null)
                return formMain;
            
            return new Form();
        }

        //Gets the center position of mainform
        //use this to position add Form
        internal static Form GetDialogParentForm()
        {
            // Builds a throwaway topmost owner. When the main view exists it is placed manually at
            // the point the main view reports as the centre for loading dialogs; otherwise it
            // keeps the default position.
            Form formMain = GetOpenFormByName("MainView");
            if (formMain != null)
                return new Form
                {
                    TopMost = true,
                    StartPosition = FormStartPosition.Manual,
                    Location = ((MainView) formMain).GetCenterLocationForLoadingDialog()
                };

            return new Form { TopMost = true };
        }

        /// <summary>
        /// Only selectedPropType reaches the gateway, which updates the property detail tab for
        /// that type.
        /// </summary>
        internal static void LoadPropertyDetailTabByDocumentInfo(Doc documentInfo, PropType selectedPropType)
        {
            DesktopContext.PropsUiGateway.UpdatePropertyDetailTab(selectedPropType);
        }

        /// <summary>
        /// Updates the main view's title bar when a main view can be found.
        /// </summary>
        internal static void UpdateFormMainTitle()
		{
            var formMain = GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
            if (formMain == null)
                return;

            ((MainView)formMain).UpdateTitle();
		}

        /// <summary>
        /// The workflow dialogs below are each created new on every call and shown modally.
        /// OpenHtmlTemplate and OpenWorkflowTextBlock open the same HTML template form.
        /// </summary>
        internal static void OpenHtmlTemplate()
        {
            var frmWorkflowBlockText = new FormHtmlTemplateSettings();
            OpenFormDialogInCenterOfMainForm(frmWorkflowBlockText);
        }

        internal static void OpenWorkflowSelect()
        {
            var frmWorkflowSelect = new FormSelectWorkflow();
            OpenFormDialogInCenterOfMainForm(frmWorkflowSelect);
        }

        internal static void OpenWorkflowCreate()
        {
            var frmWorkflowCreateNew = new FormCreateWorkflow();
            OpenFormDialogInCenterOfMainForm(frmWorkflowCreateNew);
        }

        internal static void OpenWorkflowTextBlock()
        {
            var frmWorkflowBlockText = new FormHtmlTemplateSettings();
            OpenFormDialogInCenterOfMainForm(frmWorkflowBlockText);
        }

        internal static void OpenWorkflowTemplates()
        {
            var frmWorkflowMailMessageTemplate = new FrmWorkflowTemplates();
            OpenFormDialogInCenterOfMainForm(frmWorkflowMailMessageTemplate);
        }

        internal static void OpenWorkflowMailMessage()
        {
            var frmWorkflowMailMessageTemplate = new FormMailMessageTemplate();
            OpenFormDialogInCenterOfMainForm(frmWorkflowMailMessageTemplate);
        }

        internal static void OpenWorkflowMailProfile()
        {
            var frmSmtpSettings = new FormSmtpSettings();
            OpenFormDialogInCenterOfMainForm(frmSmtpSettings);
        }

        /// <summary>
        /// The data-source dialog is created with a null argument.
        /// </summary>
        internal static void OpenWorkflowDataSource()
        {
            var frmSetExternalDatasource = new FormSetExternalDatasource(null);
            OpenFormDialogInCenterOfMainForm(frmSetExternalDatasource);
        }

        /// <summary>
        /// Opens the CSV export for the given search data only when no export view is open;
        /// otherwise the call does nothing.
        /// </summary>
        public static void OpenFrmExportToCsv(AdvSearchMaker data)
        {
            ExportToCsvView view;
            if (Application.OpenForms[DesktopViewsEnum.ExportToCsvView.ToString()] == null)
            {
                view = new ExportToCsvView(data);
                OpenFormDialogInCenterOfMainForm(view);
            }
        }

        /// <summary>
        /// Clears the notes view by loading it with a null document, when the controller has a
        /// NoteView.
        /// </summary>
        public static void ClearNotesView()
        {
            var notesView = (NoteView)DesktopContext.DesktopUiController.GetView(DesktopViewsEnum.NoteView);
            if (notesView != null)
                notesView.LoadByDocumentInfo(null);
        }
        #endregion
    }
}
