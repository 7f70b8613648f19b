/*
 * Handles main-menu button clicks, with one method per command. The commands cover document
 * actions, application settings, window toggles, workflow, searches, saved views, adding documents
 * and take-up. Every member up to ReuseProperties returns a bool; every member from SaveDocument
 * onward is void. A few methods take a string from the button, such as a tag, a search id, an icon
 * view type or a send-to file name.
 */
namespace MeltaRex.Desktop.Ui.Managers.MainMenuButton
{
    internal interface IButtonClickHandler
    {
        bool OpenDocument();

        bool UpdateDocument();

        bool SelectAllObjects();

        bool CopyObjects();

        bool CutObject();

        bool PasteObject();

        bool DeleteObject();

        bool RecoverDocument();

        bool CheckInOut();

        bool ClearProperties();

        bool Exit();

        bool LogOff();

        bool Eula();

        bool License();

        bool OfficeAddins();

        bool PelsaRioHome();

        bool SupportTicketing();

        bool EmailSales();

        bool EmailSupport();

        bool ReadmeNotes();

        bool About();

        bool Help();

        bool SuperAdmin();

        bool WorkflowConsole();

        bool UserManagement();

        bool PropertySettings();

        bool SystemSettings();

        bool GeneralSettings();

        bool ExportFileAndRecordVeo();

        bool ExportFileVeo();

        bool ExportRecordVeo();

        /// <summary>
        /// The icon view type arrives as a string, matching
        /// IMenuAndToolbarConnectable.DocumentIconView.
        /// </summary>
        bool DocumentIconView(string iconViewType);

        bool DocumentPropertiesWindow();

        bool UserDefinedPropertiesWindow();

        bool WorkflowPropertiesWindow();

        bool AddDocsWindow();

        bool PreviewWindow();

        bool FolderWindow();

        bool DocumentWindow();

        bool ToolbarWindow();

        bool NotesWindow();

        bool SubPropertyWindow();

        bool MultiDatabaseWindow();

        bool FolderTreeWindow();

        bool DefaultLayout();

        bool Refresh();

        bool WorkflowSelect();

        bool WorkflowCreate();

        bool WorkflowTextBlock();

        bool WorkflowTemplates();

        bool WorkflowMailMessage();

        bool WorkflowMailProfile();

        bool WorkflowDataSource();

        bool ChangeFolderIcon();

        bool NewFolder();

        bool CaseSensitive();

        bool FilterOutPropertiesNotUsed();

        /// <summary>
        /// NewSearch receives the button's tag text, while the two saved-search methods below
        /// receive a search id as a string.
        /// </summary>
        bool NewSearch(string tagInfo);

        bool MySavedSearches(string searchId);

        bool SharedSavedSearches(string searchId);

        bool AddSavedSearch();

        bool SavedSearchManagement();

        /// <summary>
        /// This group and the ones that follow through IncludeSubFoldersWhenAdding are
        /// adding-related options, each returning a bool like the document commands above.
        /// </summary>
        bool CopyIRLToClipboardAfterAddingDocument();

        bool LoadPropertiesFromFile();

        bool IndexLater();

        bool AddToCustomLocation();

        bool AddToMyDocuments();

        bool AddToPublicDocuments();

        bool AddToOfficeDocuments();

        bool UseLastLocationWhenAdding();

        bool TakeUp();

        bool IncludeSubFoldersWhenAdding();

        bool AddDocumentsFromFolder();

        bool AddDocuments();

        bool AddToPropertyQueue();

        bool CopyDocumentLegacyId();

        bool CopyObjectId();

        bool CopyObjectText();

        bool PreviousObject();

        bool NextObject();

        bool History();

        bool DocumentVersions();

        bool PasswordProtect();

        bool Security();

        bool PrintDocument();

        /// <summary>
        /// The send-to target is passed as a file name string.
        /// </summary>
        bool SendDocumentTo(string sendToFilename);

        bool EmailDocument();

        bool SaveDocumentOutWithXml();

        bool SaveDocumentOut();

        bool Properties();

        bool ReuseProperties();

        /// <summary>
        /// From here on, every handler returns void.
        /// </summary>
        void SaveDocument();

        /// <summary>
        /// The template id arrives as a string here, unlike the short that
        /// IMenuAndToolbarConnectable.BulkEmail takes.
        /// </summary>
        void BulkEmail(string templateId, int templateCount);

        void AddPaperDocument();

        void EnterIRL();

        void SetIlinkKey();

        void WorkflowButtonClick(string tagInfo);

        void AddEForm();

        /// <summary>
        /// Start and stop form a pair for automatic take-up; TakeUpSettings follows them.
        /// </summary>
        void StartAutoTakeUp();

        void StopAutoTakeUp();

        void TakeUpSettings();

        void DefaultView();

        /// <summary>
        /// Both saved-view handlers receive the button's tag text, the same way WorkflowButtonClick
        /// and NewEForm do.
        /// </summary>
        void MySavedViews(string tagInfo);

        void SharedSavedViews(string tagInfo);

        void ViewManagement();

        void SaveView();

        void Notifications();

        void TakeNextSet();

        void NewEForm(string tagInfo);

        void AddNewEFormMaster();

        void SearchForEForms();

        void SearchForEFormMasters();

        void WindowsExplorer();

        void CsvAutoComplete();
    }
}
