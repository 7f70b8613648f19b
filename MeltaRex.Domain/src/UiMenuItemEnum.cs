/*
 * Names every command that the main menu, ribbon and toolbar can raise, as one flat enum with no
 * explicit values. Each member's number comes from its position, counting from zero. A member
 * inserted in the middle therefore shifts the numbers of all later members, and only the names
 * stay stable across such a change.
 */
namespace MeltaRex.Domain
{
    /// <summary>
    /// The commands of the main menu, ribbon and toolbar. A ribbon button's Value, or a button's or
    /// menu item's Name, holds the member name; user profiles store the names as text.
    /// </summary>
    public enum UiMenuItemEnum
    {
        /// <summary>
        /// Members appear in case-insensitive alphabetical order. Because values follow position,
        /// adding a member where its name sorts renumbers every member that sorts after it.
        /// </summary>
        About, AboutShow, AddBarcodesWithPrompt, AddDocsWindow, AddDocumentFromVolumeWatcher, AddDocuments,
        AddDocumentsFromFolder, AddEForm, AddFile, AddFolder, AddNewEFormMaster, AddPaperDocument,
        AddSavedSearch, AddSearch, AddToCustomLocation, AddToMyDocuments, AddToOfficeDocuments,
        /// <summary>
        /// The Btn_ members sit beside plain members with similar names, such as Btn_CaseSensitive
        /// and CaseSensitive. They are separate values, and matching a name to a member needs the
        /// exact spelling, prefix included.
        /// </summary>
        AddToPropertyQueue, AddToPublicDocuments, AdminAdvShow, Btn_AddProperyQueue, Btn_AddToCustomLocation,
        Btn_AddToLatestLocationUsed, Btn_AddToMyDocuments, Btn_AddToOfficeDocuments, Btn_AddToPublicDocuments,
        Btn_CaseSensitive, Btn_CopyLastFileIDAddedToClipboard, Btn_FilterValuesOnSearchResultsPane,
        Btn_IncludeSubFoldersWhenAdding, BulkEmail, CacheCleanFiles, CacheCleanup, CacheRefresh, CacheReset,
        CaseSensitive, CaseSensitiveMode, ChangeFolderIcon, CheckInOut, Clear, ClearProperties, ClearSearch,
        /// <summary>
        /// CLONE, LOOK_UP and the other upper-case members are ordinary members, and a
        /// case-sensitive parse of stored text needs their exact capitals.
        /// </summary>
        CLONE, Console, Copy, CopyId, CopyIRL, CopyIrlLinkByDocumentId, CopyIrlLinkByLastDocument,
        CopyIrlLinkByLegacyId, CopyIRLToClipboardAfterAddingDocument, CopyLastFileIdToClipboard,
        CopyLegacyIdIrlLinkToClipboard, CopyObject, CopyObjectIrlLinkToClipboard, CopyObjectText,
        CopyUserDefinedMetadataProperties, CreateExternalDatasourceConnections, CreateManageWorkflow,
        CreateWorkflow, CsvAutoComplete, CustomTab, Cut, CutObject, DefaultLayout, DefaultView, Delete,
        DeleteObject, DetailRefresh, DocumentIconView, DocumentProperties, DocumentPropertiesWindow,
        DocumentVersions, DocumentWindow, Email, EmailDocument, EmailMessageTemplate, EmailSales, EmailSupport,
        EnterIRL, Eula, Exit, ExportFile, ExportFileAndFolderVeo, ExportFileAndRecord, ExportRecordVeo,
        ExportVeoFile, ExportVeoFolder, FilterOutUnused, FilterProperties, FolderTreeWindow, FolderWindow,
        FromSource, GeneralSettings, GeneralSettingsShow, Help, HelpShow, History, IconView, IncludeChildren,
        IncludeSubFolders, IncludeSubFoldersWhenAdding, IndexAutoSave, IndexDocumentInCabinet,
        IndexDocumentInDrawer, IndexDocumentInFile, IndexLater, IoTemplate, IrlOpen, KeywordSearch, License,
        LoadDefaultView, LoadFromCSV, LoadPropertiesFromFile, LoadSharedView, LoadUsersView, LogOff, LOOK_UP,
        MailProfiles, ManageViews, MultiDatabaseConnection, MultiDatabaseWindow, MySavedSearches, MySavedViews,
        MySearches, NewEForm, NewFolder, NewSearch, Next, NextObject, NoIcons, NotesWindow,
        NotificationsRecievedWindow, NotificationsWindow, OfficeAddins, OfficeInstallerDownload, Open, OpenDoc,
        OpenDocument, PasswordProtect, PasswordProtectedOnly, Paste, PasteObject, PelsaRioHome, PreviewWindow,
        Previous, PreviousObject, Print, PrintDocument, Properties, PropertiesWindow, PropertySettings,
        PropertySettingsShow, ReadmeNotes, ReadmeShow, Recover, RecoverDocument, Refresh, Reuse,
        ReuseProperties, Save, SaveCustomLocation, SaveDoc, SaveDocument, SaveDocumentOut,
        SaveDocumentOutWithXml, SavedSearches, SavedSearchManagement, SaveLastLocation, SaveLocation_IndexQueue,
        SaveLocation_MyDocuments, SaveLocation_OfficeDocuments, SaveLocation_PublicDocuments,
        SaveLocation_UseLast, SaveMyDocuments, SaveOut, SaveOutWithXml, SavePublic, SaveRecord,
        SaveToOfficeDocreposFolder, SaveView, Scan, ScanSingle, Scripts, SearchAndOr, SearchDisplayValuesMode,
        SearchForEFormMasters, SearchForEForms, SearchManagement, SearchSaved, SearchShared, Security,
        SelectAll, SelectAllObjects, SelectionFakeUp, SelectionTakeUp, SelectPresetWorkflow, SendDocumentTo,
        /// <summary>
        /// Profiles keep the names rather than the numbers, so renaming any member leaves text
        /// stored under the old name with no member to match it.
        /// </summary>
        SendEmailWithAttachmentMergedUsingTemplate, SendTo, SetHotkey, SetIlinkKey, SharedSavedSearches,
        SharedSavedViews, SharedSearches, SharedTakeUpAmount, ShowDetailView, ShowDocumentPropertiesView,
        ShowDocumentView, ShowFolderView, ShowIoPropertiesView, ShowNotesView, ShowPreviewView,
        ShowPropertyDetailSubPropView, ShowTakeUpSettingsView, ShowTasksRecieved, ShowTasksSent, ShowToolBar,
        ShowUserDefinedPropertiesView, StartTakeUp, StopTakeUp, SubPropertyWindow, SuperAdmin, SupportTicketing,
        SystemSettings, SystemSettingsShow, TakeNextSet, TakeUp, TakeUpFolder, TakeUpNextSet,
        TakeUpProcessAmount, TakeUpSettings, TEMPLATE_EDITOR, Templates, TextBlockTemplates, Toolbar,
        ToolbarWindow, Update, UpdateDocument, UseLastLocationWhenAdding, UserDefinedPropertiesWindow,
        UserManagement, UserSettingsShow, UserTab, VERSION_INFO, Versions, ViewManagement, Website,
        /// <summary>
        /// WorkFlow and Workflow are two members whose names differ only in case. A case-sensitive
        /// lookup keeps them apart, while a case-insensitive parse of either text cannot tell which
        /// one was meant.
        /// </summary>
        WebsiteSupport, Windows, WindowsExplorer, WorkFlow, Workflow, WorkflowConsoleShow, WorkflowCreate,
        WorkflowDataSource, WorkflowMailMessage, WorkflowMailProfile, WorkflowPropertiesWindow, WorkflowSelect,
        WorkflowTemplates, WorkflowTextBlock
    }
}
