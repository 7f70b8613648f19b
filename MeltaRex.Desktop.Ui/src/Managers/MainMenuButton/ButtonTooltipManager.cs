/*
 * Maps each main-menu button, given as a UiMenuItemEnum value or as the text of its name, to a new
 * tooltip object that holds a title and a description. The string overload parses the name and
 * hands the value to the enum overload. The enum overload picks the wording in one large switch.
 * Each description is passed through CreateTooltipDescription, which gives every line a closing
 * full stop and puts a blank line between lines. Because of that, the per-button text can be
 * written as bare sentences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MeltaRex.Domain;
using System.IO;
using Newtonsoft.Json.Linq;

namespace MeltaRex.Desktop.Ui.Managers.MainMenuButton
{
    /// <summary>
    /// Manages all tooltips.
    /// </summary>
    class ButtonTooltipManager
    {
        /// <summary>
        /// Static, so one list is shared by every caller in the process; it is created empty the
        /// first time the class is used.
        /// </summary>
        internal static List<ButtonTooltip> ButtonHelpList = new List<ButtonTooltip>();

        /// <summary>
        /// Returns a button tooltip object using an string.
        /// </summary>
        internal static ButtonTooltip GetButtonTooltip(string menuItemEnum)
        {
            // Receives the parsed value; when parsing fails it holds the enum's default, which is
            // never used because the else branch returns null instead.
            UiMenuItemEnum tooltipKey;
            
            // This TryParse overload is case-sensitive, so "SaveDocument" resolves but
            // "savedocument" gives null, as do null and empty input. A numeric string such as "3"
            // also parses, even when no member has that value, and such a value then reaches the
            // enum overload's default branch and throws instead of returning null.
            if (Enum.TryParse(menuItemEnum, out tooltipKey))
                return GetButtonTooltip(tooltipKey);
            else
                return null;
        }

        /// <summary>
        /// Returns a button tooltip object using an UiMenuItemEnum object.
        /// </summary>
        internal static ButtonTooltip GetButtonTooltip(UiMenuItemEnum menuItemEnum)
        {
            // One local is reused by every branch, but each branch assigns a brand-new
            // ButtonTooltip, so two calls never return the same instance and a caller can change
            // Description or Title without affecting later lookups.
            ButtonTooltip t;

            // Each case builds the object, fills it and returns at once, because C# allows no
            // fall-through into the next label. Duplicate labels will not compile, so a value maps
            // to at most one tooltip, and any value with no label reaches default and throws.
            switch (menuItemEnum)
            {
                case UiMenuItemEnum.SaveDocument:
                    t = new ButtonTooltip();
                    // Two arguments become two paragraphs: "Save documents into MeltaRex." and a
                    // line break, an empty line, then "Saves all properties once changed." and a
                    // line break.
                    t.Description = CreateTooltipDescription("Save documents into MeltaRex.",
                                                             "Saves all properties once changed.");
                    t.Title = "Save";
                    return t;
                case UiMenuItemEnum.OpenDocument:
                    t = new ButtonTooltip();
                    // A single line that already ends in a full stop is left as it is apart from
                    // the trailing line break, so the description is one paragraph.
                    t.Description = CreateTooltipDescription("Opens the selected documents from the MeltaRex database.");
                    t.Title = "Open";
                    return t;
                case UiMenuItemEnum.UpdateDocument:
                    t = new ButtonTooltip();
                    // The first line has no full stop, so the helper adds one, giving "Updates the
                    // document." above the second paragraph.
                    t.Description = CreateTooltipDescription("Updates the document", "Either saves the document as a new version or replaces the lastest version.");
                    t.Title = "Update";
                    return t;
                case UiMenuItemEnum.SelectAllObjects:
                    t = new ButtonTooltip();
                    // The title is stored exactly as written; only description lines get a full
                    // stop added, so "Select All" stays without one.
                    t.Description = CreateTooltipDescription("Selects all documents","This is usually a precursor to performing an additional function.");
                    t.Title = "Select All";
                    return t;
                case UiMenuItemEnum.CopyObject:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Copies the current documents selected.");
                    t.Title = "Copy";
                    return t;
                case UiMenuItemEnum.CutObject:
                    t = new ButtonTooltip();
                    // This line has no closing full stop; the helper appends one, so the stored
                    // text ends "current location." followed by a line break.
                    t.Description = CreateTooltipDescription("Cut the documents from the current location");
                    t.Title = "Cut";
                    return t;
                case UiMenuItemEnum.PasteObject:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Paste the documents in a new location");
                    t.Title = "Paste";
                    return t;
                case UiMenuItemEnum.CheckInOut:
                    t = new ButtonTooltip();
                    // Three arguments give three paragraphs with two blank lines between them. The
                    // separator is written only between lines, never after the last one.
                    t.Description = CreateTooltipDescription("This checks the document out of the database to enable editing/modification", "Once this is selected no other user can edit the document.", "Read-only access is still available when checked out.");
                    t.Title = "Check In/Out";
                    return t;
                case UiMenuItemEnum.RecoverDocument:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Recovers document from the recycler that may have been accidententally deleted");
                    t.Title = "Recover";
                    return t;
                case UiMenuItemEnum.DeleteObject:
                    t = new ButtonTooltip();
                    // A "Note:" line is just another paragraph; notes get no special formatting
                    // beyond the full stop added at their end.
                    t.Description = CreateTooltipDescription("Delete the document selected", "Note: your administrator may have restricted this function");
                    t.Title = "Delete";
                    return t;
                case UiMenuItemEnum.ClearProperties:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Clears all user defined document properties from the document", "Note: system Metadata is NOT cleared");
                    t.Title = "Clear";
                    return t;
                case UiMenuItemEnum.ReuseProperties:
                    t = new ButtonTooltip();
                    // Three lines, of which the last two have no full stop; each gets one
                    // appended, so the third paragraph ends "once done." in the result.
                    t.Description = CreateTooltipDescription("Reuse populates the document being edited with the user defined values saved on the previous document.", "You can then edit any of the fields after using reuse", "Press save once done");
                    t.Title = "Reuse";
                    return t;
                case UiMenuItemEnum.Properties:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Shows all properties associated with the document");
                    t.Title = "Properties";
                    return t;
                case UiMenuItemEnum.SaveDocumentOut:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Save the documents out from the database and onto a location on your computer");
                    t.Title = "Save Out";
                    return t;
                case UiMenuItemEnum.SaveDocumentOutWithXml:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Saves the document out with all metadata in an XML format");
                    t.Title = "Save Out With Xml";
                    return t;
                case UiMenuItemEnum.EmailDocument:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Select the document and click e-mail and it will send the document as an attachment to Outlook ready for sending", "Multiple document can be selected and e-mailled");
                    t.Title = "Email";
                    return t;
                case UiMenuItemEnum.SendDocumentTo:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Integrates with your windows SEND TO functions", "Use the drop down list to select your function.");
                    t.Title = "Send To";
                    return t;
                case UiMenuItemEnum.PrintDocument:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Send the document to your default printer for printing");
                    t.Title = "Print";
                    return t;
                case UiMenuItemEnum.Security:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Shows the active security setting on a document", "See your administrator to change these");
                    t.Title = "Security";
                    return t;
                case UiMenuItemEnum.DocumentVersions:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Shows all document versions for the document");
                    t.Title = "Versions";
                    return t;
                case UiMenuItemEnum.History:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Show a complete history for the document");
                    t.Title = "History";
                    return t;
                case UiMenuItemEnum.NextObject:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Moves you to the next document in the active window");
                    t.Title = "Next";
                    return t;
                case UiMenuItemEnum.PreviousObject:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Moves you to the previous document in the active window");
                    t.Title = "Previous";
                    return t;
                case UiMenuItemEnum.CopyObjectText:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Copies the user-defined metadata to the windows clipboard", "You can paste this into any other document.");
                    t.Title = "Copy text";
                    return t;
                // This case has the same title and the same second and third lines as the
                // legacy-Id case that follows. Only the first line tells the two apart, so the
                // title alone does not show which menu item produced the tooltip.
                case UiMenuItemEnum.CopyObjectIrlLinkToClipboard:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Works by using the document Id. IRL link allows you to paste a link into another windows program.", "This allows for the document to be accessed using i-Link from another program", "Note: see admin i-Link for more options.");
                    t.Title = "Copy IRL Link";
                    return t;
                case UiMenuItemEnum.CopyLegacyIdIrlLinkToClipboard:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Works by using the legacy Id. IRL link allows you to paste a link into another windows program.", "This allows for the document to be accessed using i-Link from another program", "Note: see admin i-Link for more options.");
                    t.Title = "Copy IRL Link";
                    return t;
                case UiMenuItemEnum.BulkEmail:
                    t = new ButtonTooltip();
                    // All three lines already end in a full stop, so the helper only adds line
                    // breaks and the two blank separators.
                    t.Description = CreateTooltipDescription("This function sends selected documents as email attachments.", "The mail message is created as a template in admin system settings.", "You can send email via your own email server or via a gmail account.");
                    t.Title = "Bulk Email";
                    return t;
                case UiMenuItemEnum.AddDocuments:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Adds a copy of the document from your computer");
                    t.Title = "Add";
                    return t;
                case UiMenuItemEnum.AddDocumentsFromFolder:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Adds all documents from an entire folder", "Click and navigate to a folder and select");
                    t.Title = "From Folder";
                    return t;
                case UiMenuItemEnum.AddPaperDocument:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Adds a place holder within MeltaRex to represent a physical file", "This can be indexed so it then appears on all document searches");
                    t.Title = "Paper Document";
                    return t;
                case UiMenuItemEnum.NewEForm:
                    t = new ButtonTooltip();
                    // The empty second argument is not dropped. It becomes a lone "." paragraph
                    // after a blank line, so the description ends with a second paragraph that
                    // holds just a full stop.
                    t.Description = CreateTooltipDescription("Creates a template that does not change. After opening it and saving it creates a new copy of itself.", "");
                    t.Title = "IoTemplate";
                    return t;
                case UiMenuItemEnum.IncludeSubFoldersWhenAdding:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Adds all documents from an entire folder and sub folders", "Click and navigate to a parent folder", "Note: all sub folders are stripped out in the add file screen");
                    t.Title = "Include Sub Folders";
                    return t;
                case UiMenuItemEnum.TakeUp:
                    t = new ButtonTooltip();
                    // The third argument holds two sentences; they stay in one paragraph, because
                    // only the boundary between arguments produces a blank line.
                    t.Description = CreateTooltipDescription("This will add all documents in the TakeUp folder ready to add into MeltaRex.", "TakeUp is configured in the General Settings Tab.", "Note: TakeUp documents are moved from the takeup folder into MeltaRex. If you remove a document on the add document screen it will be placed in the windows recycle bin.");
                    t.Title = "TakeUp";
                    return t;
                case UiMenuItemEnum.UseLastLocationWhenAdding:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Sets the document folder location based on the last location saved");
                    t.Title = "Last Location";
                    return t;
                // The next four add-to-folder cases follow the same one-line pattern; only the
                // folder named in the text and the title change.
                case UiMenuItemEnum.AddToPublicDocuments:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Saves the document into the Public Document folder");
                    t.Title = "Public Document";
                    return t;
                case UiMenuItemEnum.AddToMyDocuments:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Saves the document into your MeltaRex my documents folder");
                    t.Title = "My Documents";
                    return t;
                case UiMenuItemEnum.AddToOfficeDocuments:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Saves the document into the Office Document folder");
                    t.Title = "Office Documents";
                    return t;
                case UiMenuItemEnum.AddToPropertyQueue:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Saves the document into the Index Queue folder", "Documents will wait here for future indexing");
                    t.Title = "Index Later";
                    return t;
                case UiMenuItemEnum.AddToCustomLocation:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Saves the document into a Custom location folder", "Note: the location can be selected in the folder stucture section on the folder tree");
                    t.Title = "Custom Location";
                    return t;
                // Shares the title "Index Later" with AddToPropertyQueue while the descriptions
                // differ, so two menu items show the same heading.
                case UiMenuItemEnum.FromSource:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Saves the document into MeltaRex and places it in the 'index Later' location folder");
                    t.Title = "Index Later";
                    return t;
                case UiMenuItemEnum.LoadPropertiesFromFile:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Allows all properties to be added via a CSV file", "CSV file needs to be created consistent with your 'user defined' property structure");
                    t.Title = "Load Properties From a file";
                    return t;
                case UiMenuItemEnum.CopyIRLToClipboardAfterAddingDocument:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("IRL (Links) can be added to any windows based program", "Paste the IRL link from your clipboard to any windows program", "Use the i-Link Feature to retrieve any file");
                    t.Title = "Copy IRL to Clipboard (of last added document)";
                    return t;
                case UiMenuItemEnum.NewSearch:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens a new search window");
                    t.Title = "New Search";
                    return t;
                case UiMenuItemEnum.MySavedSearches:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Drop down shows all search saved", "Select your option and click", "Returns all documents in your search criteria");
                    t.Title = "My Searches";
                    return t;
                // Uses the same last two lines as MySavedSearches; only the first line and the
                // title differ.
                case UiMenuItemEnum.SharedSavedSearches:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Drop down shows all search saved by other users and shared", "Select your option and click", "Returns all documents in your search criteria");
                    t.Title = "Shared Search";
                    return t;
                case UiMenuItemEnum.AddSavedSearch:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Any search created can be saved", "Once added it can be selected in 'My Searches' or 'Shared Searches'");
                    t.Title = "Add Search";
                    return t;
                case UiMenuItemEnum.SavedSearchManagement:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Shows all saved searches", "These can be edited here (deleted, set to shared etc)");
                    t.Title = "Search Management";
                    return t;
                // Empty text still goes through the helper, so this tooltip gets an empty title
                // and a description of "." plus a line break, not an empty string.
                case UiMenuItemEnum.ClearSearch:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.FilterProperties:
                    t = new ButtonTooltip();
                    // The second line starts with a space, which is kept; the helper neither trims
                    // nor changes text apart from adding the final full stop.
                    t.Description = CreateTooltipDescription("Only show properties being used by documents", " This filters out all properites not used on MeltaRex documents from the search criteria and results", "It also filters search criteria when mulitple are used");
                    t.Title = "Filter Properties";
                    return t;
                case UiMenuItemEnum.CaseSensitive:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Creates all search results to either be case sensitive or not");
                    t.Title = "Case sensitive";
                    return t;
                // Like ClearSearch, this case and the next few placeholders return an empty title
                // and a description made of a single full stop.
                case UiMenuItemEnum.SearchAndOr:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.CustomTab:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.UserTab:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.KeywordSearch:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                // Same title as ShowDetailView and almost the same text; the two differ only in
                // the capital D of "Drop down", so a wording change here may need matching there.
                case UiMenuItemEnum.DocumentIconView:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Allows you to change the display of your document views", "Select from Drop down", "Detailed, Small Icons, Large Icon, List");
                    t.Title = "Icon View";
                    return t;
                case UiMenuItemEnum.DetailRefresh:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.NoIcons:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.Refresh:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Refresh the current view.");
                    t.Title = "Refresh";
                    return t;
                case UiMenuItemEnum.DefaultLayout:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Restores the default layout settings.");
                    t.Title = "Default Layout";
                    return t;
                case UiMenuItemEnum.DocumentWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Open the document view window.");
                    t.Title = "Document Window";
                    return t;
                case UiMenuItemEnum.FolderTreeWindow:
                    t = new ButtonTooltip();
                    // The three arguments span several source lines but are still three
                    // paragraphs; the breaks inside the call are only source layout.
                    t.Description = CreateTooltipDescription("Opens the folder tree. Which is a list of folders where documents are added to.",
                                                             "Opens virtual properties folder tree. Which is a tree view of properties that filter the document view.",
                                                             "Note: you can drag documents from windows onto a virtual properties folder to automatically populate the properties. Also can select a folder to populate properties in add documents.");
                    t.Title = "Folder Tree";
                    return t;
                case UiMenuItemEnum.PreviewWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the document preview window.");
                    t.Title = "Preview Window";
                    return t;
                case UiMenuItemEnum.DocumentPropertiesWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the document properties window", "This includes standard meltarex document properties");
                    t.Title = "Document Properties window";
                    return t;
                case UiMenuItemEnum.UserDefinedPropertiesWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the user-defined properties window", "This includes user defined properties, which are custom created to suit your business");
                    t.Title = "User-Defined properties window";
                    return t;
                case UiMenuItemEnum.ShowDetailView:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Allows you to change the display of your document views", "Select from drop down", "Detailed, Small Icons, Large Icon, List");
                    t.Title = "Icon View";
                    return t;
                case UiMenuItemEnum.Toolbar:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.ToolbarWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the tool bar and allows you to move it to your desired position", "Note: You can right click any main menu item and add it to the toolbar for quick access.");
                    t.Title = "Toolbar window";
                    return t;
                case UiMenuItemEnum.SubPropertyWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the property details for a property.", "These show detailed information on a property, like an address for a customer", "This is configured in admin properties.");
                    t.Title = "Sub-Properties";
                    return t;
                case UiMenuItemEnum.NotesWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Select your document and shows any notes on the document.");
                    t.Title = "Notes Window";
                    return t;
                // The three export cases share the same second line; only the first line and the
                // title differ from one to the next.
                case UiMenuItemEnum.ExportVeoFolder:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Exports documents to VERS VEO format.", "MeltaRex is VERS certified and can export documents to the Public Record Office of Victoria for storage.");
                    t.Title = "Export Record Veo(s)";
                    return t;
                case UiMenuItemEnum.ExportVeoFile:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Exports properties as a VERS FILE format", "MeltaRex is VERS certified and can export documents to the Public Record Office of Victoria for storage.");
                    t.Title = "Export File Veo(s)";
                    return t;
                case UiMenuItemEnum.ExportFileAndFolderVeo:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Exports properties and documents that containt the properties as VERS VEO(s) format", "MeltaRex is VERS certified and can export documents to the Public Record Office of Victoria for storage.");
                    t.Title = "Export File And Record Veo(s)";
                    return t;
                case UiMenuItemEnum.GeneralSettings:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Access the administration for individual users settings", "General, search, TakeUp, printing, preview, cache");
                    t.Title = "General Settings";
                    return t;
                // Here the short "Administrators only" argument comes first, so it becomes the
                // opening paragraph and gains a full stop; the next two cases use the same pattern
                // with a capital O.
                case UiMenuItemEnum.SystemSettings:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Administrators only", "Access the administration for system-wide settings");
                    t.Title = "System Settings";
                    return t;
                case UiMenuItemEnum.PropertySettings:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Administrators Only", "Settings system wide property settings including permissions");
                    t.Title = "Property Settings";
                    return t;
                case UiMenuItemEnum.UserManagement:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Administrators Only", "Settings user access settings including permissions and security groups");
                    t.Title = "User Management";
                    return t;
                case UiMenuItemEnum.SuperAdmin:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("MeltaRex development team only");
                    t.Title = "Super admin";
                    return t;
                // Has the same description text as SuperAdmin; only the title tells the two
                // tooltips apart.
                case UiMenuItemEnum.Console:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("MeltaRex development team only");
                    t.Title = "Workflow console";
                    return t;
                case UiMenuItemEnum.Help:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Access online help file");
                    t.Title = "Help";
                    return t;
                case UiMenuItemEnum.About:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Technical details about the version you are running");
                    t.Title = "About";
                    return t;
                case UiMenuItemEnum.ReadmeNotes:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Information on version changes");
                    t.Title = "Readme Notes";
                    return t;
                case UiMenuItemEnum.EmailSupport:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Sends an email to the support team");
                    t.Title = "Email Support";
                    return t;
                case UiMenuItemEnum.EmailSales:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Sends an email to the sales team");
                    t.Title = "Email Sales";
                    return t;
                case UiMenuItemEnum.PelsaRioHome:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the MeltaRex website for the latest news and blogs");
                    t.Title = "MeltaRex Home";
                    return t;
                case UiMenuItemEnum.SupportTicketing:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the MeltaRex support website where you can post issues and ask for help");
                    t.Title = "MeltaRex Support";
                    return t;
                case UiMenuItemEnum.OfficeAddins:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Downloads the latest office add-ins");
                    t.Title = "Office add-ins";
                    return t;
                case UiMenuItemEnum.License:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Shows your software licensing details");
                    t.Title = "License";
                    return t;
                case UiMenuItemEnum.Eula:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Shows our end user license agreement");
                    t.Title = "Eula";
                    return t;
                // SaveDoc and OpenDoc return empty titles and a "." description, unlike SaveDocument
                // and OpenDocument, which carry full text.
                case UiMenuItemEnum.SaveDoc:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.OpenDoc:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.PasswordProtect:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Add a password to a document. The document cannot be opened without the password.");
                    t.Title = "Password Protect";
                    return t;
                case UiMenuItemEnum.EnterIRL:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Enter an IRL link or text to search on.");
                    t.Title = "Enter IRL";
                    return t;
                case UiMenuItemEnum.SetIlinkKey:
                    t = new ButtonTooltip();
                    // The escaped "\\" in the source is one backslash at run time, so the text
                    // shows IRL: followed by a single backslash and (Document Id). Because the
                    // line ends in a closing parenthesis, a full stop is appended after it.
                    t.Description = CreateTooltipDescription("This sets the shortcut you can use to search on text in other programs or IRL links.", "IRL links are in the format IRL:\\(Document Id)");
                    t.Title = "Set i-Link key";
                    return t;
                case UiMenuItemEnum.WorkflowCreate:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Create and manage workflow.", "Customize standard workflow or create your own.");
                    t.Title = "Create/manage workflow";
                    return t;
                case UiMenuItemEnum.WorkflowMailMessage:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Create mail message templates for emailing to customers or alerts for MeltaRex users.");
                    t.Title = "Email message template";
                    return t;
                case UiMenuItemEnum.WorkflowMailProfile:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Create E-Mail profiles. Setup SMTP, Recipents, cc etc.");
                    t.Title = "E-Mail profiles";
                    return t;
                case UiMenuItemEnum.WorkflowSelect:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Activate an MeltaRex preset workflow.", "When you select a workflow it will be added to the create workflow section. You can then customize it further.");
                    t.Title = "Select preset workflow";
                    return t;
                case UiMenuItemEnum.WorkflowTextBlock:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Create a text block template that can be used in e-mail messages, cover sheets, headers, footers. ");
                    t.Title = "Text block templates";
                    return t;
                case UiMenuItemEnum.WorkflowDataSource:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Create connections to external datasources using a UDL connection and a SQL statement.", "These can be used to read data from a 3rd party datasource into MeltaRex.");
                    t.Title = "Create external datasouce connections";
                    return t;
                case UiMenuItemEnum.WorkflowTemplates:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Create printable templates from MeltaRex propertes.");
                    t.Title = "Templates";
                    return t;
                case UiMenuItemEnum.MultiDatabaseWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Connect and switch between mulitple MeltaRex databases.");
                    t.Title = "Multi Database";
                    return t;
                case UiMenuItemEnum.WorkflowPropertiesWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the Workflow properties window", "This includes Workflow properties, which are built in properties for document control (assgined to, status etc)");
                    t.Title = "Workflow properties window";
                    return t;
                case UiMenuItemEnum.TakeUpSettings:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the TakeUp settings window", "Configure and add new TakeUp folders in this area");
                    t.Title = "TakeUp settings window";
                    return t;
                case UiMenuItemEnum.TakeUpProcessAmount:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Controls how many TakeUp files you receive at one time to process", "This allows sharing of takeup folders by distrubing documents between users");
                    t.Title = "Shared TakeUp amount";
                    return t;
                case UiMenuItemEnum.StartTakeUp:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Starts auto TakeUp on all folders");
                    t.Title = "Start auto TakeUp";
                    return t;
                case UiMenuItemEnum.StopTakeUp:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Stops auto TakeUp on all folders");
                    t.Title = "Stop auto TakeUp";
                    return t;
                case UiMenuItemEnum.DefaultView:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the default windows view", "saved and set in view management");
                    t.Title = "Loads default view";
                    return t;
                case UiMenuItemEnum.MySavedViews:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the list of views you have saved.", "Select which one you want to load from the list");
                    t.Title = "Select your saved view to load";
                    return t;
                case UiMenuItemEnum.SharedSavedViews:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens the list of views that are shared to everyone.", "Select which one you want to load from the list");
                    t.Title = "Select shared saved view to load";
                    return t;
                case UiMenuItemEnum.SaveView:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Save the current windows layout into a view");
                    t.Title = "Save the current view";
                    return t;
                case UiMenuItemEnum.ViewManagement:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Opens view management window", "Here you can rename, delete, add and share views");
                    t.Title = "Opens view management window";
                    return t;
                case UiMenuItemEnum.NotificationsRecievedWindow:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Check all notifications you have recieved from other users");
                    t.Title = "Opens notifications recieved window";
                    return t;
                case UiMenuItemEnum.ShowTasksSent:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Check all notifications you have sent to other users and groups");
                    t.Title = "Opens notifications sent window";
                    return t;
                case UiMenuItemEnum.TakeNextSet:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("TakeUp next set amount of docs");
                    t.Title = "TakeUp next set amount of docs";
                    return t;
                // The four cache cases all return the placeholder form: an empty title and a
                // description that is only a full stop and a line break.
                case UiMenuItemEnum.CacheRefresh:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.CacheCleanup:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.CacheReset:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.CacheCleanFiles:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                // These buttons have no tooltip text of their own.
                case UiMenuItemEnum.AddDocsWindow:
                case UiMenuItemEnum.WindowsExplorer:
                case UiMenuItemEnum.PropertiesWindow:
                case UiMenuItemEnum.NotificationsWindow:
                case UiMenuItemEnum.SavedSearches:
                case UiMenuItemEnum.SearchForEForms:
                case UiMenuItemEnum.AddNewEFormMaster:
                case UiMenuItemEnum.SearchForEFormMasters:
                case UiMenuItemEnum.Windows:
                    // The stacked labels share this one body, which C# allows because the labels
                    // in between have no statements. Each of them still returns a new object with
                    // an empty title and a "." description, not null, so only a failed parse in
                    // the string overload yields null.
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("");
                    t.Title = "";
                    return t;
                case UiMenuItemEnum.CsvAutoComplete:
                    t = new ButtonTooltip();
                    t.Description = CreateTooltipDescription("Auto complete seleted document properties from CSV file");
                    // The title and the description use the same words, but only the description
                    // gets a full stop appended and a trailing line break.
                    t.Title = "Auto complete seleted document properties from CSV file";
                    return t;
                default:
                    // Reached by any value that has no label, including numbers parsed from
                    // strings that match no member. The exception's parameter name is the value's
                    // ToString(), which is the member name for named values and the digits for
                    // unnamed ones. Nothing in this class catches it.
                    throw new ArgumentOutOfRangeException(menuItemEnum.ToString());
            }
        }

        /// <summary>
        /// Turns description lines into paragraphs. Each line without a final full stop gets one,
        /// each line is followed by a line break, and a blank line goes between lines. Example:
        /// ("A", "B.") gives "A.", a line break, an empty line, then "B." and a line break. With no
        /// arguments the result is an empty string, and a null element throws at EndsWith. If a
        /// caller passes an existing array, its elements are rewritten in place.
        /// </summary>
        private static string CreateTooltipDescription(params string[] descriptionLines)
        {
            // Collects the paragraphs; AppendLine uses Environment.NewLine, so each break is the
            // platform's newline sequence.
            StringBuilder s = new StringBuilder();

            // Count() is called again on each pass; for an array LINQ takes the array's length, so
            // the bound equals descriptionLines.Length.
            for (int i = 0; i < descriptionLines.Count(); i++)
            {
                // Only the very last character is checked, so text that ends in a space or a
                // bracket still gets a full stop, and an empty string becomes "." on its own.
                if (!descriptionLines[i].EndsWith("."))
                    descriptionLines[i] = descriptionLines[i] + ".";

                // Every line, the last included, ends with a line break, so the result always
                // finishes with a newline when at least one line was given.
                s.AppendLine(descriptionLines[i]);
                // Writes the blank separator only between lines. For three lines it runs after the
                // first and second but not after the third, giving five text lines: three
                // paragraphs and two blanks.
                if(i < descriptionLines.Count()-1)
                    s.AppendLine();
            }
            
            // Returns the whole text with its trailing line break; callers store it unchanged in
            // Description.
            return s.ToString();
        }
    }
}
