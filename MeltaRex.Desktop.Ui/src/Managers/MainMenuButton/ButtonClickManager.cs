/*
 * Routes a click from a ribbon button, a standard button or a menu item to one method of an
 * IButtonClickHandler, chosen by the control's name. ButtonClick first reads the sender's name,
 * its Tag text and, for ribbon buttons only, its drop-down item count, and disables that control.
 * It then creates a ButtonClickHandler, sends names starting with "WorkFlow" to
 * WorkflowButtonClick, parses the name into a UiMenuItemEnum and switches on it to call the
 * matching handler method. The finally block enables the same control again whether the action
 * returns, the parse fails or an exception is thrown, so the control is disabled only while its
 * action runs.
 */
using System;

using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Domain;
using MeltaRex.Domain.Security;

namespace MeltaRex.Desktop.Ui.Managers.MainMenuButton
{
    ///<summary>
    /// Button Click manager.
    ///</summary>
    public class ButtonClickManager
    {
        #region internal methods

        ///<summary>
        /// Button Click.
        ///</summary>
        ///<param name="sender"></param>
        internal void ButtonClick(object sender)
        {
            // The control's identifier that picks the action. It stays empty for a null sender or
            // any other sender type; an empty name does not start with "WorkFlow" and fails the
            // TryParse, so such a click does nothing.
            var name = string.Empty;
            // Tag text passed to the cases that take an argument (NewEForm, BulkEmail,
            // SendDocumentTo, the search and view lists, DocumentIconView). It stays empty when
            // the Tag is null, so those handlers must accept an empty string.
            var optionalArgument = string.Empty;
            // Only ribbon buttons set this, and only BulkEmail uses it, so BulkEmail from a plain
            // button or menu item always receives 0.
            var childCount = 0;

            // Each branch reads the same three things from a different control type and disables
            // the control before any handler runs. The checks are matched by the finally block
            // below: a type added here must also be added there, or the control would stay
            // disabled after the click.
            if (sender is System.Windows.Forms.RibbonButton)
            {
                var ribbonButton = (System.Windows.Forms.RibbonButton) sender;

                // Ribbon buttons are identified by Value, not by Name as the other two types are,
                // so the Value text must spell a UiMenuItemEnum member exactly.
                name = ribbonButton.Value;
                ribbonButton.Enabled = false;
                // Example: a ribbon button with Value "BulkEmail", Tag 42 and three drop-down
                // items gives optionalArgument "42" and childCount 3, so the switch calls
                // BulkEmail("42", 3).
                if (ribbonButton.Tag != null) optionalArgument = (ribbonButton.Tag).ToString();
                childCount = ribbonButton.DropDownItems.Count;
            }
            else if (sender is System.Windows.Forms.Button)
            {
                var button = (System.Windows.Forms.Button)sender;
                // Plain buttons and menu items are matched by their Name property, so renaming the
                // control in the designer changes which case, if any, runs.
                name = button.Name;
                button.Enabled = false;
                if (button.Tag != null) optionalArgument = button.Tag.ToString();
            }
            else if (sender is System.Windows.Forms.MenuItem)
            {
                var menuItem = (System.Windows.Forms.MenuItem)sender;
                name = menuItem.Name;
                menuItem.Enabled = false;
                if (menuItem.Tag != null) optionalArgument = menuItem.Tag.ToString();
            }

            // The try wraps everything after the control was disabled, so the early return after a
            // failed parse and any exception from a handler still pass through the finally that
            // re-enables it.
            try
            {
                // A new handler is created on every click; this class holds no state of its own
                // between clicks.
                IButtonClickHandler handler = new ButtonClickHandler();

                // A name such as "WorkFlow-X" passes "X" to WorkflowButtonClick. Such a name
                // matches no enum member, so the TryParse below fails and the method returns
                // without reaching the switch. A name of exactly "WorkFlow" has no "WorkFlow-" to
                // strip, so it is passed whole; it parses but has no case. Any other
                // name that starts with "WorkFlow" also reaches this call before its own case
                // runs.
                if (name.StartsWith(UiMenuItemEnum.WorkFlow.ToString()))
                    handler.WorkflowButtonClick(name.Replace(UiMenuItemEnum.WorkFlow + "-", string.Empty));

                // The prefix check is case-sensitive, so names such as "WorkflowSelect"
                // (lower-case f) do not start with "WorkFlow" and go straight to this parse and
                // their own case.
                if (!Enum.TryParse(name, out UiMenuItemEnum enumUiMenuItem))
                    return;

                // Most cases call the handler method of the same name, but several do not:
                // CopyObject calls CopyObjects, the two IRL link cases call CopyObjectId and
                // CopyDocumentLegacyId, FilterOutUnused calls FilterOutPropertiesNotUsed, the
                // export cases call the Veo methods, Console calls WorkflowConsole and
                // Start/StopTakeUp call the auto take-up methods. When renaming, check the handler
                // name, not the enum name.
                switch (enumUiMenuItem)
                {
                    // NewEForm receives the Tag text, so one menu member can serve several buttons
                    // that differ only in their Tag.
                    case UiMenuItemEnum.NewEForm:
                        handler.NewEForm(optionalArgument);
                        break;
                    case UiMenuItemEnum.AddNewEFormMaster:
                        handler.AddNewEFormMaster();
                        break;
                    case UiMenuItemEnum.SearchForEForms:
                        handler.SearchForEForms();
                        break;
                    case UiMenuItemEnum.SearchForEFormMasters:
                        handler.SearchForEFormMasters();
                        break;
                    case UiMenuItemEnum.WindowsExplorer:
                        handler.WindowsExplorer();
                        break;
                    case UiMenuItemEnum.TakeNextSet:
                        handler.TakeNextSet();
                        break;
                    case UiMenuItemEnum.WorkflowSelect:
                        handler.WorkflowSelect();
                        break;
                    case UiMenuItemEnum.WorkflowCreate:
                        handler.WorkflowCreate();
                        break;
                    case UiMenuItemEnum.WorkflowTextBlock:
                        handler.WorkflowTextBlock();
                        break;
                    case UiMenuItemEnum.WorkflowTemplates:
                        handler.WorkflowTemplates();
                        break;
                    case UiMenuItemEnum.WorkflowMailMessage:
                        handler.WorkflowMailMessage();
                        break;
                    case UiMenuItemEnum.WorkflowMailProfile:
                        handler.WorkflowMailProfile();
                        break;
                    case UiMenuItemEnum.WorkflowDataSource:
                        handler.WorkflowDataSource();
                        break;
                    case UiMenuItemEnum.SetIlinkKey:
                        handler.SetIlinkKey();
                        break;
                    case UiMenuItemEnum.EnterIRL:
                        handler.EnterIRL();
                        break;
                    case UiMenuItemEnum.SaveDocument:
                        handler.SaveDocument();
                        break;
                    case UiMenuItemEnum.OpenDocument:
                        handler.OpenDocument();
                        break;
                    case UiMenuItemEnum.UpdateDocument:
                        handler.UpdateDocument();
                        break;
                    case UiMenuItemEnum.SelectAllObjects:
                        handler.SelectAllObjects();
                        break;
                    case UiMenuItemEnum.CopyObject:
                        handler.CopyObjects();
                        break;
                    case UiMenuItemEnum.CutObject:
                        handler.CutObject();
                        break;
                    case UiMenuItemEnum.PasteObject:
                        handler.PasteObject();
                        break;
                    case UiMenuItemEnum.DeleteObject:
                        handler.DeleteObject();
                        break;
                    case UiMenuItemEnum.RecoverDocument:
                        handler.RecoverDocument();
                        break;
                    case UiMenuItemEnum.CheckInOut:
                        handler.CheckInOut();
                        break;
                    case UiMenuItemEnum.ClearProperties:
                        handler.ClearProperties();
                        break;
                    case UiMenuItemEnum.ReuseProperties:
                        handler.ReuseProperties();
                        break;
                    case UiMenuItemEnum.CsvAutoComplete:
                        handler.CsvAutoComplete();
                        break;
                    case UiMenuItemEnum.Properties:
                        handler.Properties();
                        break;
                    case UiMenuItemEnum.SaveDocumentOut:
                        handler.SaveDocumentOut();
                        break;
                    case UiMenuItemEnum.SaveDocumentOutWithXml:
                        handler.SaveDocumentOutWithXml();
                        break;
                    case UiMenuItemEnum.EmailDocument:
                        handler.EmailDocument();
                        break;
                    case UiMenuItemEnum.BulkEmail:
                        // The only case that uses childCount; the handler receives both the Tag
                        // text and the ribbon button's drop-down count.
                        handler.BulkEmail(optionalArgument, childCount);
                        break;
                    case UiMenuItemEnum.SendDocumentTo:
                        // The Tag text chooses where the document is sent; a control without a Tag
                        // passes an empty string.
                        handler.SendDocumentTo(optionalArgument);
                        break;
                    case UiMenuItemEnum.PrintDocument:
                        handler.PrintDocument();
                        break;
                    case UiMenuItemEnum.Security:
                        handler.Security();
                        break;
                    case UiMenuItemEnum.DocumentVersions:
                        handler.DocumentVersions();
                        break;
                    case UiMenuItemEnum.PasswordProtect:
                        handler.PasswordProtect();
                        break;
                    case UiMenuItemEnum.History:
                        handler.History();
                        break;
                    case UiMenuItemEnum.NextObject:
                        handler.NextObject();
                        break;
                    case UiMenuItemEnum.PreviousObject:
                        handler.PreviousObject();
                        break;
                    case UiMenuItemEnum.CopyObjectText:
                        handler.CopyObjectText();
                        break;
                    case UiMenuItemEnum.CopyObjectIrlLinkToClipboard:
                        handler.CopyObjectId();
                        break;
                    case UiMenuItemEnum.CopyLegacyIdIrlLinkToClipboard:
                        handler.CopyDocumentLegacyId();
                        break;
                    case UiMenuItemEnum.AddDocuments:
                        handler.AddDocuments();
                        break;
                    case UiMenuItemEnum.AddPaperDocument:
                        handler.AddPaperDocument();
                        break;
                    case UiMenuItemEnum.AddEForm:
                        handler.AddEForm();
                        break;
                    case UiMenuItemEnum.AddDocumentsFromFolder:
                        handler.AddDocumentsFromFolder();
                        break;
                    case UiMenuItemEnum.IncludeSubFoldersWhenAdding:
                        handler.IncludeSubFoldersWhenAdding();
                        break;
                    case UiMenuItemEnum.TakeUp:
                        handler.TakeUp();
                        break;
                    case UiMenuItemEnum.UseLastLocationWhenAdding:
                        handler.UseLastLocationWhenAdding();
                        break;
                    case UiMenuItemEnum.AddToPublicDocuments:
                        handler.AddToPublicDocuments();
                        break;
                    case UiMenuItemEnum.AddToMyDocuments:
                        handler.AddToMyDocuments();
                        break;
                    case UiMenuItemEnum.AddToCustomLocation:
                        handler.AddToCustomLocation();
                        break;
                    case UiMenuItemEnum.AddToOfficeDocuments:
                        handler.AddToOfficeDocuments();
                        break;
                    case UiMenuItemEnum.AddToPropertyQueue:
                        handler.AddToPropertyQueue();
                        break;
                    case UiMenuItemEnum.IndexLater:
                        handler.IndexLater();
                        break;
                    case UiMenuItemEnum.LoadPropertiesFromFile:
                        handler.LoadPropertiesFromFile();
                        break;
                    case UiMenuItemEnum.CopyIRLToClipboardAfterAddingDocument:
                        handler.CopyIRLToClipboardAfterAddingDocument();
                        break;
                    case UiMenuItemEnum.NewSearch:
                        // The three search cases pass the Tag text, which lets one enum member
                        // stand for many saved-search entries that differ only in their Tag.
                        handler.NewSearch(optionalArgument);
                        break;
                    case UiMenuItemEnum.MySavedSearches:
                        handler.MySavedSearches(optionalArgument);
                        break;
                    case UiMenuItemEnum.SharedSavedSearches:
                        handler.SharedSavedSearches(optionalArgument);
                        break;
                    case UiMenuItemEnum.AddSavedSearch:
                        handler.AddSavedSearch();
                        break;
                    case UiMenuItemEnum.SavedSearchManagement:
                        handler.SavedSearchManagement();
                        break;
                    case UiMenuItemEnum.FilterOutUnused:
                        handler.FilterOutPropertiesNotUsed();
                        break;
                    case UiMenuItemEnum.CaseSensitive:
                        handler.CaseSensitive();
                        break;
                    case UiMenuItemEnum.NewFolder:
                        handler.NewFolder();
                        break;
                    case UiMenuItemEnum.ChangeFolderIcon:
                        handler.ChangeFolderIcon();
                        break;
                    case UiMenuItemEnum.Refresh:
                        handler.Refresh();
                        break;
                    case UiMenuItemEnum.DefaultLayout:
                        handler.DefaultLayout();
                        break;
                    case UiMenuItemEnum.DocumentWindow:
                        handler.DocumentWindow();
                        break;
                    case UiMenuItemEnum.FolderWindow:
                        handler.FolderWindow();
                        break;
                    case UiMenuItemEnum.PreviewWindow:
                        handler.PreviewWindow();
                        break;
                    case UiMenuItemEnum.DocumentPropertiesWindow:
                        handler.DocumentPropertiesWindow();
                        break;
                    case UiMenuItemEnum.UserDefinedPropertiesWindow:
                        handler.UserDefinedPropertiesWindow();
                        break;
                    case UiMenuItemEnum.WorkflowPropertiesWindow:
                        handler.WorkflowPropertiesWindow();
                        break;
                    case UiMenuItemEnum.AddDocsWindow:
                        handler.AddDocsWindow();
                        break;
                    case UiMenuItemEnum.DocumentIconView:
                        // The icon view choice comes from the Tag text, so each view button needs
                        // its own Tag while sharing this one name.
                        handler.DocumentIconView(optionalArgument);
                        break;
                    case UiMenuItemEnum.FolderTreeWindow:
                        handler.FolderTreeWindow();
                        break;
                    case UiMenuItemEnum.ToolbarWindow:
                        handler.ToolbarWindow();
                        break;
                    case UiMenuItemEnum.SubPropertyWindow:
                        handler.SubPropertyWindow();
                        break;
                    case UiMenuItemEnum.MultiDatabaseWindow:
                        handler.MultiDatabaseWindow();
                        break;
                    case UiMenuItemEnum.NotesWindow:
                        handler.NotesWindow();
                        break;
                    case UiMenuItemEnum.ExportRecordVeo:
                        handler.ExportRecordVeo();
                        break;
                    case UiMenuItemEnum.ExportFile:
                        handler.ExportFileVeo();
                        break;
                    case UiMenuItemEnum.ExportFileAndRecord:
                        handler.ExportFileAndRecordVeo();
                        break;
                    case UiMenuItemEnum.GeneralSettings:
                        handler.GeneralSettings();
                        break;
                    case UiMenuItemEnum.SystemSettings:
                        handler.SystemSettings();
                        break;
                    case UiMenuItemEnum.PropertySettings:
                        handler.PropertySettings();
                        break;
                    case UiMenuItemEnum.UserManagement:
                        handler.UserManagement();
                        break;
                    case UiMenuItemEnum.SuperAdmin:
                        handler.SuperAdmin();
                        break;
                    // The Console member maps to WorkflowConsole, not to a method named Console.
                    case UiMenuItemEnum.Console:
                        handler.WorkflowConsole();
                        break;
                    case UiMenuItemEnum.Help:
                        handler.Help();
                        break;
                    case UiMenuItemEnum.About:
                        handler.About();
                        break;
                    case UiMenuItemEnum.ReadmeNotes:
                        handler.ReadmeNotes();
                        break;
                    case UiMenuItemEnum.EmailSupport:
                        handler.EmailSupport();
                        break;
                    case UiMenuItemEnum.EmailSales:
                        handler.EmailSales();
                        break;
                    case UiMenuItemEnum.PelsaRioHome:
                        handler.PelsaRioHome();
                        break;
                    case UiMenuItemEnum.SupportTicketing:
                        handler.SupportTicketing();
                        break;
                    case UiMenuItemEnum.OfficeAddins:
                        handler.OfficeAddins();
                        break;
                    case UiMenuItemEnum.License:
                        handler.License();
                        break;
                    case UiMenuItemEnum.Eula:
                        handler.Eula();
                        break;
                    case UiMenuItemEnum.LogOff:
                        handler.LogOff();
                        break;
                    case UiMenuItemEnum.Exit:
                        handler.Exit();
                        break;
                    // StartTakeUp and StopTakeUp map to the auto take-up methods, while TakeUp
                    // above calls a separate TakeUp method.
                    case UiMenuItemEnum.StartTakeUp:
                        handler.StartAutoTakeUp();
                        break;
                    case UiMenuItemEnum.StopTakeUp:
                        handler.StopAutoTakeUp();
                        break;
                    case UiMenuItemEnum.TakeUpSettings:
                        handler.TakeUpSettings();
                        break;
                    case UiMenuItemEnum.DefaultView:
                        handler.DefaultView();
                        break;
                    case UiMenuItemEnum.MySavedViews:
                        // Like the saved searches, the two saved-view lists take the Tag text to
                        // pick the entry.
                        handler.MySavedViews(optionalArgument);
                        break;
                    case UiMenuItemEnum.SharedSavedViews:
                        handler.SharedSavedViews(optionalArgument);
                        break;
                    case UiMenuItemEnum.ViewManagement:
                        handler.ViewManagement();
                        break;
                    case UiMenuItemEnum.NotificationsWindow:
                    // Both notification members fall through to the same Notifications call, so
                    // the two windows share one action.
                    case UiMenuItemEnum.NotificationsRecievedWindow:
                        handler.Notifications();
                        break;
                    case UiMenuItemEnum.SaveView:
                        handler.SaveView();
                        break;
                    default:
                        // Reached by any parsed value without a case, for example the WorkFlow
                        // member itself, after WorkflowButtonClick has already run, or a numeric
                        // name. The exception leaves ButtonClick only after the finally below has
                        // re-enabled the control, and it propagates to the caller.
                        throw new ArgumentOutOfRangeException();
                }
            }
            finally 
            {
                // Re-enables the same control that was disabled above, using the same three type
                // checks in the same order. A sender of any other type was never disabled and is
                // left as it is.
                if (sender is System.Windows.Forms.RibbonButton)
                {
                    var button = (System.Windows.Forms.RibbonButton)sender;
                    button.Enabled = true;
                }
                else if (sender is System.Windows.Forms.Button)
                {
                    var button = (System.Windows.Forms.Button)sender;
                    button.Enabled = true;
                }
                else if (sender is System.Windows.Forms.MenuItem)
                {
                    // Menu items are enabled again here as well, so a menu entry is greyed out
                    // only while its own action runs.
                    var menuItem = (System.Windows.Forms.MenuItem)sender;
                    menuItem.Enabled = true;
                }
            }
        }

        #endregion
    }
}
