/*
 * Routes main-menu and toolbar button actions to the desktop UI and returns a bool that is false
 * only when the needed presenter or form is not available. Most document actions look up
 * DesktopContext.ActiveDocOrNodeSelectablePresenter and forward the call to it when it implements
 * IMenuAndToolbarConnectable. Other actions open forms through FormManager or single-instance
 * views through DesktopContext.DesktopUiController. Toggle actions flip a setting in the current
 * session's user profile and then update the matching button's highlight. The static helpers near
 * the end apply a button change to MainView first and then to ToolbarView, so the toolbar changes
 * only when the main view is open.
 */
using System.Diagnostics;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Desktop.Ui.Views.Search;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Desktop.Ui.Views.Toolbar;
using MeltaRex.Domain;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserProfile;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;

namespace MeltaRex.Desktop.Ui.Managers.MainMenuButton{
	/// <summary>
	/// Has no fields. Everything it reads or changes lives in DesktopContext,
	/// DesktopContextBase.CurrentSession, the static managers and the open forms, so any instance
	/// behaves the same as any other. The void actions report nothing back to the caller.
	/// </summary>
	internal class ButtonClickHandler : IButtonClickHandler{

		/// <summary>
		/// Passes false and null to the properties gateway's save-button handler and gives no
		/// result back.
		/// </summary>
		public void SaveDocument(){
			DesktopContext.PropsUiGateway.BtnSaveClick(false, null);
		}
		
		/// <summary>
		/// An explicit interface implementation that forwards to the public BulkEmail below and
		/// drops its bool result, so a caller using the interface cannot tell whether a presenter
		/// handled the email.
		/// </summary>
		void IButtonClickHandler.BulkEmail(string templateId, int templateCount){
			BulkEmail(templateId, templateCount);
		}
		
		/// <summary>
		/// The guard used by most document actions: return false when no document or node presenter
		/// is active, or when it does not implement IMenuAndToolbarConnectable, and otherwise
		/// forward the action and return true. Because the presenter is read from DesktopContext at
		/// call time, the action goes to whichever view is active when the button is clicked.
		/// </summary>
		public bool OpenDocument(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).OpenObjects();
			return true;
		}
		
		/// <summary>
		/// Returns true regardless of what the update handler does.
		/// </summary>
		public bool UpdateDocument(){
			DesktopContext.PropsUiGateway.BtnUpdateFileClick();
			return true;
		}
		
		public bool SelectAllObjects(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).SelectAllObjects();
			return true;
		}
		
		public bool NotesWindow(){
			// Opens the notes form with a null argument rather than with a specific object.
			FormManager.Open_Notes_Form(null);
			return true;
		}
		
		public bool CopyObjects(){
			CopyPasteManager.Copy_Objects_FromView();
			return true;
		}
		
		public bool CutObject(){
			CopyPasteManager.Cut_Objects_FromView();
			return true;
		}
		
		public bool PasteObject(){
			// Passes the negated Shift state, so the flag is false while Shift is held and true
			// otherwise.
			CopyPasteManager.Paste_Objects_To_Node(!KeyboardListenerManager.ShiftPresssed);
			return true;
		}
		
		public bool DeleteObject(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).DeleteObject();
			return true;
		}
		
		public bool RecoverDocument(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).RecoverFiles();
			return true;
		}
		
		public bool CheckInOut(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).CheckInOut();
			return true;
		}
		
		public bool ClearProperties(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).ClearProperties();
			return true;
		}
		
		/// <summary>
		/// Finds the main window by the name string of DesktopViewsEnum.MainView and returns false
		/// when it is not open. The cast assumes that a form registered under that name is a
		/// MainView, and a form of any other type would throw InvalidCastException.
		/// </summary>
		[IgnoreReflectionTest]
		public bool Exit(){
			var form = FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (form == null) return false;
			((MainView)form).ExitMeltarex();
			return true;
		}
		
		[IgnoreReflectionTest]
		public bool LogOff(){
			var form = FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (form == null) return false;
			((MainView)form).LogOffMeltaRex();
			return true;
		}
		
		public bool Eula(){
			FormManager.OpenFormEula();
			return true;
		}
		
		public bool ReadmeNotes(){
			FormManager.OpenReadmeNotes();
			return true;
		}
		
		public bool License(){
			FormManager.OpenLicenseForm(DesktopContextBase.CurrentSession);
			return true;
		}
		
		public bool OfficeAddins(){
			// Hands a fixed download address to Process.Start. Any exception that Process.Start
			// raises reaches the caller, because nothing here catches it.
			Process.Start("http://downloads.example/OfficeAddins.zip");
			return true;
		}
		
		public bool PelsaRioHome(){
			FormManager.OpenWebsite();
			return true;
		}
		
		/// <summary>
		/// Calls the same FormManager method as EmailSupport, so the two buttons open the same
		/// thing.
		/// </summary>
		public bool SupportTicketing(){
			FormManager.OpenEmailSupport();
			return true;
		}
		
		public bool EmailSales(){
			FormManager.OpenEmailSales();
			return true;
		}
		
		public bool EmailSupport(){
			FormManager.OpenEmailSupport();
			return true;
		}
		
		public bool About(){
			FormManager.OpenAboutForm();
			return true;
		}
		
		public bool Help(){
			return true;
		}
		
		public bool SuperAdmin(){
			FormManager.OpenSuperAdminForm();
			return true;
		}
		
		public bool WorkflowConsole(){
			FormManager.OpenConsole();
			return true;
		}
		
		public bool UserManagement(){
			FormManager.OpenUserGroupViewForm();
			return true;
		}
		
		public bool PropertySettings(){
			FormManager.OpenAdminIndexForm();
			return true;
		}
		
		public bool SystemSettings(){
			FormManager.OpenSystemForm();
			return true;
		}
		
		public bool GeneralSettings(){
			FormManager.OpenAdminGeneralForm();
			return true;
		}
		
		public bool ExportFileAndRecordVeo(){
			// Asks the UI controller for the smart folders presenter directly instead of using the
			// active presenter, so the export targets that view whichever window has focus.
			// Returns false when the controller gives no presenter.
			var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
			if (presenter == null) return false;
			presenter.ExportFileAndRecordVeo();
			return true;
		}
		
		public bool ExportFileVeo(){
			var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
			if (presenter == null) return false;
			presenter.ExportFileVeo();
			return true;
		}
		
		public bool ExportRecordVeo(){
			// Unlike the two exports above, this one goes through the active presenter guard.
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).ExportRecordVeo();
			return true;
		}
		
		public bool DocumentIconView(string iconViewType){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).DocumentIconView(iconViewType);
			return true;
		}
		
		public bool DocumentPropertiesWindow(){
			// Opens the document properties view as a single-instance view instead of through
			// FormManager.
			DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.DocPropsView);
			return true;
		}
		
		public bool WorkflowPropertiesWindow(){
			FormManager.OpenWorkflowPropertiesView();
			return true;
		}
		
		public bool AddDocsWindow(){
			FormManager.Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum.None);
			return true;
		}
		
		public bool UserDefinedPropertiesWindow(){
			FormManager.OpenFrmUserDefinedProperties();
			return true;
		}
		
		public bool PreviewWindow(){
			FormManager.OpenMainPreview();
			return true;
		}
		
		public bool FolderWindow(){
			FormManager.OpenClassicLayout();
			return true;
		}
		
		public bool DocumentWindow(){
			FormManager.Open_Document_View_Form(false);
			return true;
		}
		
		public bool FolderTreeWindow(){
			DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.SmartFoldersView);
			return true;
		}
		
		public bool ToolbarWindow(){
			FormManager.OpenFormToolWindowDocumentPropertyButtons();
			return true;
		}
		
		public bool SubPropertyWindow(){
			FormManager.OpenFormToolWindowPropertyDetails(null);
			return true;
		}
		
		public bool MultiDatabaseWindow(){
			DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.MultiDbView);
			return true;
		}
		
		public bool DefaultLayout(){
			// Returns false when the main window is not open. Otherwise the main window restores
			// its default layout.
			var form = FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (form == null) return false;
			((MainView)form).DefaultLayout();
			return true;
		}
		
		public bool Refresh(){
			FormManager.RefreshFolderView(false);
			return true;
		}
		
		public bool ChangeFolderIcon(){
			// Opens or reuses the smart folders view first and ends with false when that returns
			// null. Only then does it fetch that view's presenter from the controller and ask it
			// to change the folder icon.
			var presenter = (SmartFoldersView)DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.SmartFoldersView);
			if (presenter == null) return false;
			var presenter1 = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
			presenter1.ChangeFolderIcon();
			return true;
		}
		
		public bool NewFolder(){
			// Unlike ChangeFolderIcon, this does not open the view, so it returns false when no
			// smart folders presenter is registered.
			var presenter = (SmartFoldersPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
			if (presenter == null) return false;
			presenter.NewFolder();
			return true;
		}
		
		public bool CaseSensitive(){
			// Toggles case-sensitive search. For example, if the flag is true it becomes false and
			// the button is unhighlighted. If it is false it becomes true and the button is
			// highlighted. The highlight always follows the new value.
			var caseSensitive = DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Case_Sensitive_On_Search;
			if (caseSensitive){
				DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Case_Sensitive_On_Search=false;
				UnHighlightButton(UiMenuItemEnum.Btn_CaseSensitive.ToString());
			}else{
				DesktopContextBase.CurrentSession.UserProfileSettings.Case_Sensitive_On_Search=true;
				HighlightButton(UiMenuItemEnum.Btn_CaseSensitive.ToString());
			}
			
			return true;
		}
		
		public bool FilterOutPropertiesNotUsed(){
			// Reads the setting as text and parses it back to a bool. bool.Parse accepts "True" or
			// "False" in any letter case and throws FormatException for any other text. The flip
			// and highlight then work as in CaseSensitive.
			var filterOutPropertiesNotUser = bool.Parse(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Filter_Values_On_Search_Results.ToString());
			if (filterOutPropertiesNotUser){
				DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Filter_Values_On_Search_Results=false;
				UnHighlightButton(UiMenuItemEnum.Btn_FilterValuesOnSearchResultsPane.ToString());
			}else{
				DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.Filter_Values_On_Search_Results=true;
				HighlightButton(UiMenuItemEnum.Btn_FilterValuesOnSearchResultsPane.ToString());
			}
			
			return true;
		}
		
		public bool MySavedSearches(string searchId){
			// A blank or non-numeric id is ignored and the method still returns true. The int is
			// cast to short, so under the default unchecked context an id above 32767, such as
			// 40000, arrives as -25536.
			var searchIdInt = GetIdFromText(searchId);
			
			if (searchIdInt != null) FormManager.OpenSavedSearch((short)searchIdInt);
			return true;
		}
		
		public bool SharedSavedSearches(string searchId){
			// Follows the same path as MySavedSearches. Shared and personal saved searches are
			// both opened by id through OpenSavedSearch.
			var searchIdInt = GetIdFromText(searchId);
			
			if (searchIdInt != null) FormManager.OpenSavedSearch((short)searchIdInt);
			return true;
		}
		
		public bool AddSavedSearch(){
			// Uses GetActivatePresenter for the search view. When it yields null, nothing is
			// added, but the method still returns true.
			var presenter = (SearchPresenter)DesktopContext.DesktopUiController.GetActivatePresenter(DesktopViewsEnum.SearchView);
			if (presenter != null) presenter.AddNewSavedSearch();
			return true;
		}
		
		public bool SavedSearchManagement(){
			FormManager.OpenSavedSearchManagement();
			return true;
		}
		
		public bool NewSearch(string tagInfo){
			FormManager.OpenSearchFormInNewWindow();
			return true;
		}
		
		public bool WorkflowSelect(){
			FormManager.OpenWorkflowSelect();
			return true;
		}
		
		public bool WorkflowCreate(){
			FormManager.OpenWorkflowCreate();
			return true;
		}
		
		public bool WorkflowTextBlock(){
			FormManager.OpenWorkflowTextBlock();
			return true;
		}
		
		public bool WorkflowTemplates(){
			FormManager.OpenWorkflowTemplates();
			return true;
		}
		
		public bool WorkflowMailMessage(){
			FormManager.OpenWorkflowMailMessage();
			return true;
		}
		
		public bool WorkflowMailProfile(){
			FormManager.OpenWorkflowMailProfile();
			return true;
		}
		
		public bool WorkflowDataSource(){
			FormManager.OpenWorkflowDataSource();
			return true;
		}
		
		public bool CopyIRLToClipboardAfterAddingDocument(){
			// Another toggle of the same form: parse the stored value, store its opposite, and set
			// the button highlight to match.
			var copyIRLToClipboardAfterAddingDocument = bool.Parse(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CopyLastFileIDAddedToClipboard.ToString());
			if (copyIRLToClipboardAfterAddingDocument){
				DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CopyLastFileIDAddedToClipboard=false;
				UnHighlightButton(UiMenuItemEnum.Btn_CopyLastFileIDAddedToClipboard.ToString());
			}else{
				DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CopyLastFileIDAddedToClipboard=true;
				HighlightButton(UiMenuItemEnum.Btn_CopyLastFileIDAddedToClipboard.ToString());
			}
			
			return true;
		}
		
		[IgnoreReflectionTest]
		public bool LoadPropertiesFromFile(){
			// Acts only when the add-document presenter exists. It returns true either way, so a
			// caller cannot tell whether properties were loaded.
			var presenter = (AddDocPresenter)DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.AddDocView);
			if (presenter != null) presenter.LoadPropertiesFromFile();
			return true;
		}
		
		public bool TakeUp(){
			// Asks the session's take-up manager to run on its next timer tick instead of running
			// it inline during the click.
			DesktopContextBase._currentSession.TakeUpManager.RunTakeupOnNextTimer();
			return true;
		}
		
		public bool UseLastLocationWhenAdding(){
			// The add-location buttons behave as a radio group. All six are unhighlighted first,
			// then the chosen enum name is stored as the setting string, and then only the chosen
			// button is highlighted. For example, AddToMyDocuments stores "AddToMyDocuments".
			// Clearing after highlighting would leave no button lit, so the order matters.
			UnhighlightAllAddToButtons();
			DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum = UiMenuItemEnum.UseLastLocationWhenAdding.ToString();
			HighlightButton(UiMenuItemEnum.UseLastLocationWhenAdding.ToString());
			return true;
		}
		
		public bool AddToMyDocuments(){
			UnhighlightAllAddToButtons();
			DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum = UiMenuItemEnum.AddToMyDocuments.ToString();
			HighlightButton(UiMenuItemEnum.AddToMyDocuments.ToString());
			return true;
		}
		
		public bool AddToPublicDocuments(){
			UnhighlightAllAddToButtons();
			DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum = UiMenuItemEnum.AddToPublicDocuments.ToString();
			HighlightButton(UiMenuItemEnum.AddToPublicDocuments.ToString());
			return true;
		}
		
		public bool AddToOfficeDocuments(){
			UnhighlightAllAddToButtons();
			DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum = UiMenuItemEnum.AddToOfficeDocuments.ToString();
			HighlightButton(UiMenuItemEnum.AddToOfficeDocuments.ToString());
			return true;
		}
		
		public bool AddToCustomLocation(){
			UnhighlightAllAddToButtons();
			DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum = UiMenuItemEnum.AddToCustomLocation.ToString();
			HighlightButton(UiMenuItemEnum.AddToCustomLocation.ToString());
			return true;
		}
		
		public bool AddToPropertyQueue(){
			UnhighlightAllAddToButtons();
			DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum = UiMenuItemEnum.AddToPropertyQueue.ToString();
			HighlightButton(UiMenuItemEnum.AddToPropertyQueue.ToString());
			return true;
		}
		
		public bool IncludeSubFoldersWhenAdding(){
			// Toggles whether subfolders are included when adding, using the same parse, flip and
			// highlight steps as the other toggles.
			var includeSubFoldersAfterAdding = bool.Parse(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IncludSubFoldersWhenAdding.ToString());
			if (includeSubFoldersAfterAdding){
				DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IncludSubFoldersWhenAdding=false;
				UnHighlightButton(UiMenuItemEnum.IncludeSubFoldersWhenAdding.ToString());
			}else{
				DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IncludSubFoldersWhenAdding=true;
				HighlightButton(UiMenuItemEnum.IncludeSubFoldersWhenAdding.ToString());
			}
			
			return true;
		}
		
		public bool IndexLater(){
			return true;
		}
		
		[IgnoreReflectionTest]
		public bool AddDocumentsFromFolder(){
			// Opens the add-document form in folder mode. The other add actions differ only in the
			// OpenAddDocumentTypeEnum value they pass.
			FormManager.Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum.Folder);
			return true;
		}
		
		[IgnoreReflectionTest]
		public bool AddDocuments(){
			FormManager.Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum.Document);
			return true;
		}
		
		[IgnoreReflectionTest]
		public void AddPaperDocument(){
			FormManager.Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum.PaperDocument);
		}
		
		[IgnoreReflectionTest]
		public void AddEForm(){
			FormManager.Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum.EFormMaster);
		}
		
		public void EnterIRL(){
			// Opens the enter-link form. The next method opens the form that assigns a link key.
			FormManager.Open_FormEnterILink();
		}
		
		public void SetIlinkKey(){
			FormManager.Open_FormAssignILinkKey();
		}
		
		public void WorkflowButtonClick(string tagInfo){
			// The button tag must hold a workflow uid that parses as a short. Text that is not a
			// number throws FormatException and a value outside the short range throws
			// OverflowException.
			var workflowUid = short.Parse(tagInfo);
			var wfem = new WorkflowEngineManager(DesktopContextBase.CurrentSession);
			
			
			// The trigger carries the currently selected document ids and the current advanced
			// search, so the workflow runs against what the user has selected when the button is
			// clicked.
			var trigger = new CustomButtonTrigger(DesktopContextBase.CurrentSession);
			trigger.DocumentIds = FormManager.GetSelectedDocumentIds();
			trigger.AdvSearchMaker = FormManager.GetAdvSearch();
			// Runs the chosen workflow synchronously with the UI-side action and trigger managers.
			// The refresh flag below is read only after this call returns.
			wfem.RunSpecificWorkflowByTrigger(trigger, workflowUid, new ActionManagerUiCore(), new TriggerManagerUiCore());
			
			// When the trigger asks for it, refreshes the file version history tool window, the
			// document view and every search window, in that order.
			if (trigger.IsRefreshWindowsOnCompletion){
				FormManager.Refresh_Form_ToolWindow_FileVersionHistory();
				FormManager.Full_Refresh_Form_DockContent_DocumentView(false);
				FormManager.Full_Refresh_All_Form_DockContent_Search();	
			}
		}
		
		public bool CopyDocumentLegacyId(){
			// Copies the legacy id through the active presenter, using the shared guard.
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).CopyDocumentLegacyId();
			return true;
		}
		
		public bool CopyObjectId(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).CopyObjectId();
			return true;
		}
		
		public bool CopyObjectText(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).CopyObjectText();
			return true;
		}
		
		public bool PreviousObject(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).PreviousObject();
			return true;
		}
		
		public bool NextObject(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).NextObject();
			return true;
		}
		
		public bool History(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).History();
			return true;
		}
		
		public bool DocumentVersions(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).DocumentVersions();
			return true;
		}
		
		public bool PasswordProtect(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).PasswordProtect();
			return true;
		}
		
		public bool Security(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).OpenSecurity();
			return true;
		}
		
		public bool PrintDocument(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).PrintDocument();
			return true;
		}
		
		public bool SendDocumentTo(string sendToFilename){
			// The target file name is forwarded as-is to the active presenter.
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).SendDocumentTo(sendToFilename);
			return true;
		}
		
		public bool EmailDocument(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).EmailDocument();
			return true;
		}
		
		public bool SaveDocumentOutWithXml(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).SaveDocumentOutWithXml();
			return true;
		}
		
		public bool SaveDocumentOut(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).SaveDocumentOut();
			return true;
		}
		
		public bool Properties(){
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null) return false;
			if (!(presenter is IMenuAndToolbarConnectable)) return false;
			((IMenuAndToolbarConnectable)presenter).Properties();
			return true;
		}
		
		public bool ReuseProperties(){
			// The same guard, written with braces. It still returns false for no presenter or an
			// unsupported one.
			var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
			if (presenter == null){ 
				return false; 
			}
			if (!(presenter is IMenuAndToolbarConnectable)){
				return false;
			}
			((IMenuAndToolbarConnectable)presenter).ReuseProperties();
			return true;
		}
		
		public bool WorkflowSearch(){
			return true;
		}
		
		/// <summary>
		/// Clears the highlight of all six add-location buttons so that the caller can light
		/// exactly one. Each call goes through UnHighlightButton, so the toolbar is skipped when
		/// the main window is closed.
		/// </summary>
		private void UnhighlightAllAddToButtons(){
			UnHighlightButton(UiMenuItemEnum.UseLastLocationWhenAdding.ToString());
			UnHighlightButton(UiMenuItemEnum.AddToPublicDocuments.ToString());
			UnHighlightButton(UiMenuItemEnum.AddToMyDocuments.ToString());
			UnHighlightButton(UiMenuItemEnum.AddToOfficeDocuments.ToString());								
			UnHighlightButton(UiMenuItemEnum.AddToCustomLocation.ToString());
			UnHighlightButton(UiMenuItemEnum.AddToPropertyQueue.ToString());	
		}
		
		public bool BulkEmail(string templateId, int templateCount){
			// A blank template id never reaches a presenter. The information message appears only
			// when the template count is zero, and true is returned either way. For example, ("",
			// 0) shows the message, ("", 3) does nothing, and ("7", 3) calls the presenter's
			// BulkEmail with 7 and 3.
			if (string.IsNullOrWhiteSpace(templateId)){
				if (templateCount == 0) MessageManager.Show_Information("No E-Mail message templates have been created. Create them in 'Workflow', 'Message'.");
				return true;
			}else{
				// Parsing happens before the presenter check, so a non-numeric or out-of-range id
				// throws even when no presenter is active.
				var messageTemplateUid = short.Parse(templateId);
				var presenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;
				if (presenter == null) return false;
				if (!(presenter is IMenuAndToolbarConnectable)) return false;
				((IMenuAndToolbarConnectable)presenter).BulkEmail(messageTemplateUid, templateCount);
				return true;
			}
		}
		
		#region Internal Form Methods To Call From Document Process Manager

		/// <summary>
		/// Returns null when the main window is not open. Otherwise the main window resolves the
		/// button by its name.
		/// </summary>
		internal static RibbonItem GetMainMenuButton(string buttonName){
			var form = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (form == null) return null;
			return form.GetMainMenuButton(buttonName);
		}

		internal static void DisableDocumentOperationButtons(){
			// ButtonLayoutManager.DocumentOperationButtonsEnabled makes repeated calls do nothing.
			// The flag is cleared before the forms are looked up, so it reads as disabled even
			// when the main window is closed, and a later EnableDocumentOperationButtons will then
			// proceed.
			if (!ButtonLayoutManager.DocumentOperationButtonsEnabled) return;
			ButtonLayoutManager.DocumentOperationButtonsEnabled = false;

			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.DisableDocumentOperationButtons();

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			// Reached only when the main window exists, because the method returns as soon as the
			// main window is missing.
			if (toolbar == null) return;
			toolbar.DisableDocumentOperationButtons();
		}

		internal static void EnableDocumentOperationButtons(){
			// Mirrors DisableDocumentOperationButtons: it returns early when the buttons are
			// already enabled, sets the flag before touching any form, and updates the toolbar
			// only after the main window.
			if (ButtonLayoutManager.DocumentOperationButtonsEnabled) return;
			ButtonLayoutManager.DocumentOperationButtonsEnabled = true;

			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.EnableDocumentOperationButtons();

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.EnableDocumentOperationButtons();
		}

		internal static void DisableButton(string buttonName){
			// Like every per-button helper below, this changes the main window first and returns
			// early when that window is missing, so the toolbar is never updated on its own.
			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.DisableButton(buttonName);

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.DisableButton(buttonName);
		}

		internal static void UnHighlightButton(string buttonName){
			// Used by the toggle and add-location actions to show the off state on both the main
			// window and the toolbar.
			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.UnHighlightButton(buttonName);

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.UnHighlightButton(buttonName);
		}

		internal static void HighlightButton(string buttonName){
			// The highlight counterpart of UnHighlightButton, with the same main-window-first
			// order.
			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.HighlightButton(buttonName);

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.HighlightButton(buttonName);
		}

		internal static void EnableButton(string buttonName){
			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.EnableButton(buttonName);

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.EnableButton(buttonName);
		}

		internal static CheckedInOutStatusEnum GetCheckedInOutButtonStatus(){
			// Reports UnLocked when the main window is not open. The toolbar is never consulted
			// for this status.
			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return CheckedInOutStatusEnum.UnLocked;
			return main.GetCheckedInOutButtonStatus();
		}

		internal static void ChangeButtonToLocked(){
			// Switches the check-in/out button to its locked state on the main window and then on
			// the toolbar. ChangeButtonToUnLocked below is its counterpart.
			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.ChangeButtonToLocked();

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.ChangeButtonToLocked();
		}

		internal static void ChangeButtonToUnLocked(){
			var main = (MainView)FormManager.GetOpenFormByName(DesktopViewsEnum.MainView.ToString());
			if (main == null) return;
			main.ChangeButtonToUnLocked();

			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.ChangeButtonToUnLocked();
		}

		internal static void UpdateToolbarIcons(){
			// Touches only the toolbar, so it works even when the main window is closed.
			var toolbar = (ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
			if (toolbar == null) return;
			toolbar.RefreshUiToolbarMenuLayout();
		}

		internal static void FormMainButtonClick(object sender){
			// Creates a new ButtonClickManager for each click and passes it the clicked control as
			// the sender.
			var buttonClickManager = new ButtonClickManager();
			buttonClickManager.ButtonClick(sender);
		}

		#endregion

		#region View Buttons
		
		public void StartAutoTakeUp(){
			// Stores the Automatic enum name as the take-up method string. No button highlight is
			// changed here. StopAutoTakeUp stores Manual in the same way.
			DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method = Domain.UserProfile.UserProfile.TakeUp_Method.Automatic.ToString();
		}
		
		public void StopAutoTakeUp(){
			DesktopContextBase.CurrentSession.UserProfileSettings.TakeUp_Method = Domain.UserProfile.UserProfile.TakeUp_Method.Manual.ToString();
		}
		
		public void TakeUpSettings(){
			// Opens the same general admin form as GeneralSettings.
			FormManager.OpenAdminGeneralForm();
		}
		
		public void DefaultView(){
			DockPanelUtility.LoadDefaultSavedView();
		}

		public void MySavedViews(string viewId){
			// A blank or non-numeric id is ignored silently. A valid id is cast to short before
			// the saved layout is loaded, with the same wrap-around as the saved searches.
			var viewIdInt = GetIdFromText(viewId);
			if (viewIdInt != null) DockPanelUtility.LoadSavedView((short)viewIdInt);
		}
		
		public void SharedSavedViews(string viewId){
			// Shared saved views load through the same DockPanelUtility call as personal ones.
			var viewIdInt = GetIdFromText(viewId);
			if (viewIdInt != null) DockPanelUtility.LoadSavedView((short)viewIdInt);
		}
		
		public void ViewManagement(){
			DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.SavedViewsView);
		}
		
		public void SaveView(){
			DockPanelUtility.SaveView();
		}

		public void Notifications(){
			DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.NotificationsView);
		}
		
		public void TakeNextSet(){
			// Asks the take-up manager for the next set immediately, whereas TakeUp only schedules
			// a run.
			DesktopContextBase._currentSession.TakeUpManager.TakeNextSet();
		}
		
		public void WindowsExplorer(){
			DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.WindowsExplorerView);
		}
		
		public void CsvAutoComplete(){
			DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.CsvAutoCompleteView);
		}

		#endregion
		
		#region Document Buttons
		
		public void NewEForm(string tagInfo){
			// The tag must hold a document id. Blank text is ignored, but non-numeric text makes
			// int.Parse throw after the previewer has already been opened.
			if (string.IsNullOrWhiteSpace(tagInfo)) return;
			var previewView = (PreviewerView)DesktopContext.DesktopUiController.OpenSingleInstanceView(DesktopViewsEnum.PreviewerView);
			// Gets the presenter from the opened previewer view and not from the controller, then
			// shows the document read by id, passing null as the first argument.
			var previewPresenter = (PreviewerPresenter)previewView.GetPresenter();
			var documentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
			var doc = documentManager.Read_Document_Info_ByID(int.Parse(tagInfo));
			previewPresenter.ShowPreview(null, doc);
		}
		
		public void AddNewEFormMaster(){
			// Opens the add-document form in eForm master mode and then focuses it and brings it
			// to the front, which AddEForm does not do.
			var view = FormManager.Open_Add_Document_Form(UcAddDocView.OpenAddDocumentTypeEnum.EFormMaster);
			view.Focus();
			view.BringToFront();
		}
		
		public void SearchForEForms(){
			// Uses OpenActiveInstanceView rather than OpenSingleInstanceView. The casts assume the
			// returned view and its presenter are search types.
			var view = (SearchView)DesktopContext.DesktopUiController.OpenActiveInstanceView(DesktopViewsEnum.SearchView);
			var presenter = (SearchPresenter)view.GetPresenter();
			presenter.SearchForEForms();
		}
		
		public void SearchForEFormMasters(){
			var view = (SearchView)DesktopContext.DesktopUiController.OpenActiveInstanceView(DesktopViewsEnum.SearchView);
			var presenter = (SearchPresenter)view.GetPresenter();
			presenter.SearchForEFormMasters();
		}
		
		#endregion
		
		/// <summary>
		/// Turns button tag text into an id, or null when the text is blank or not an int. For
		/// example, "12" gives 12, "abc" gives null, and " 5 " gives 5, because int.TryParse allows
		/// surrounding spaces. The starting value of 0 is always overwritten by TryParse.
		/// </summary>
		private static int? GetIdFromText(string idText){
			if (string.IsNullOrWhiteSpace(idText)) return null;
			var viewIdInt = 0;
			if (!int.TryParse(idText, out viewIdInt)) return null;
			return viewIdInt;
		}
	}
}
