/*
 * Sets up the main view's ribbon from the current session and user profile. It sets checked and
 * enabled states, wires click and mouse-up handlers, and refills drop-down buttons from services:
 * send-to targets, bulk email templates, saved searches and views, and eForm masters. It also
 * applies tooltips and hides the admin tab. Buttons are matched by their Value string against
 * UiMenuItemEnum names. A left mouse-up goes to a fresh ButtonClickManager. A right mouse-up opens
 * a context menu and marks the button's Tag with "RightClicked", which GetCheckedButton later
 * looks up; changing tabs clears every top-level Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Managers.SendTo;
using MeltaRex.Desktop.Ui.Theme;
using MeltaRex.Domain;
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormMasters.Helpers;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserProfile;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using Microsoft.Win32;

namespace MeltaRex.Desktop.Ui.Views.Main
{
    using Search = MeltaRex.NetTiers.Entities.Search;

    public partial class MainView : MeltaRexDockableView
    {
        /// <summary>
        /// Walks only the items placed directly on each panel, so items inside a drop-down are
        /// never matched here. Each match sets that control's state from the profile settings;
        /// buttons that match no branch are left as they are.
        /// </summary>
        private void SetupHighlightedButtons()
        {
            foreach (RibbonTab tab in ribbon1.Tabs)
            {
                foreach (RibbonPanel item in tab.Panels)
                {
                    foreach (RibbonItem itemToCheckIfUpDown in item.Items)
                    {
                        if (itemToCheckIfUpDown is RibbonUpDown)
                        {
                            var itemTakeUpProcessAmount = (RibbonUpDown) itemToCheckIfUpDown;
                            // The up-down control is found by its Value string, just like the
                            // buttons below.
                            if (itemTakeUpProcessAmount.Value == UiMenuItemEnum.TakeUpProcessAmount.ToString())
                            {
                                // int.TryParse always writes its out value and writes 0 on
                                // failure, so text that won't parse shows "0", not this 5.
                                int takeupProcessAmount = 5;
                                int.TryParse(
                                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.TakeUpTakeAmount.
                                        ToString(), out takeupProcessAmount);
                                itemTakeUpProcessAmount.TextBoxText = takeupProcessAmount.ToString();
                                // The handler is added without removing it first, so each call to
                                // this method attaches it one more time.
                                itemTakeUpProcessAmount.TextBoxTextChanged += TakeUpProcessAmount_TextBoxTextChanged;
                            }
                        }

                        // Everything below concerns only RibbonButton items; other item types skip
                        // the rest of the loop.
                        if (!(itemToCheckIfUpDown is RibbonButton))
                            continue;

                        var itemToCheck = (RibbonButton) itemToCheckIfUpDown;

                        if (itemToCheck.Value == UiMenuItemEnum.IncludeSubFoldersWhenAdding.ToString())
                        {
                            // bool.Parse accepts only "True" or "False", ignoring case and
                            // surrounding spaces. A setting whose text is anything else, including
                            // empty, throws FormatException here and stops the whole setup.
                            var value = bool.Parse(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.
                                IncludSubFoldersWhenAdding.ToString());
                            itemToCheck.Checked = value;
                        }
                        else if (itemToCheck.Value == UiMenuItemEnum.CopyLastFileIdToClipboard.ToString())
                        {
                            var value = bool.Parse(
                                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.
                                    CopyLastFileIDAddedToClipboard.ToString());
                            itemToCheck.Checked = value;
                        }

                        else if (itemToCheck.Value == UiMenuItemEnum.IndexDocumentInCabinet.ToString() ||
                                 itemToCheck.Value == UiMenuItemEnum.IndexDocumentInDrawer.ToString() ||
                                 itemToCheck.Value == UiMenuItemEnum.IndexDocumentInFile.ToString() ||
                                 itemToCheck.Value == UiMenuItemEnum.Scan.ToString() ||
                                 itemToCheck.Value == UiMenuItemEnum.ScanSingle.ToString() ||
                                 itemToCheck.Value == UiMenuItemEnum.AddDocumentFromVolumeWatcher.ToString())
                        {
                            // These six buttons choose where added documents go. If a fixed
                            // location is already set, all six are disabled.
                            if (IsAddToLocationSetInSettings())
                                itemToCheck.Enabled = false;
                            else
                            {
                                // Otherwise only the button whose Value equals the saved enum name
                                // is checked. The others are not unchecked here, so they keep
                                // whatever state they already had.
                                if (itemToCheck.Value ==
                                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.
                                        AddToLocationMenuButtonEnum)
                                {
                                    itemToCheck.Checked = true;
                                }
                            }
                        }
                        else if (itemToCheck.Value == UiMenuItemEnum.SearchDisplayValuesMode.ToString())
                        {
                            var value = bool.Parse(
                                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.
                                    Filter_Values_On_Search_Results.ToString());
                            itemToCheck.Checked = value;
                        }
                        else if (itemToCheck.Value == UiMenuItemEnum.CaseSensitiveMode.ToString())
                        {
                            var value = bool.Parse(
                                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.
                                    Case_Sensitive_On_Search.ToString());
                            itemToCheck.Checked = value;
                        }
                        else if (itemToCheck.Value == UiMenuItemEnum.IndexAutoSave.ToString())
                        {
                            var value = bool.Parse(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.
                                IndexAutoSave.ToString());
                            itemToCheck.Checked = value;
                        }
                        else if (itemToCheck.Value == UiMenuItemEnum.SelectionTakeUp.ToString())
                        {
                            var value =
                                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.TakeUp_Method.
                                    ToString();
                            // Any take-up method other than Manual checks the button. For example,
                            // a saved method of Manual gives false, and any other method name
                            // gives true.
                            itemToCheck.Checked = value == UserProfile.TakeUp_Method.Manual.ToString() ? false : true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the typed amount back to the session's profile settings on every text change. For
        /// example, "12" stores 12, while "abc" or an empty box leaves the stored amount unchanged.
        /// </summary>
        private void TakeUpProcessAmount_TextBoxTextChanged(object sender, EventArgs e)
        {
            var processAmount = (RibbonUpDown) sender;
            int takeUpAmount;
            if (int.TryParse(processAmount.TextBoxText, out takeUpAmount))
                DesktopContextBase.CurrentSession.UserProfileSettings.TakeUpTakeAmount = takeUpAmount;
        }

        /// <summary>
        /// True when the session forces filing into the selected folder, or when the profile turns
        /// on adding files to the default folder or to a custom folder. Any one of the three is
        /// enough.
        /// </summary>
        private bool IsAddToLocationSetInSettings()
        {
            if (DesktopContextBase.CurrentSession.IsForceAllDocsToBeFiledInSelectedFolder ||
                Convert.ToBoolean(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IsAddFilesToDefaultFolder) ||
                Convert.ToBoolean(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IsAddFilesToCustomFolder))
                return true;

            return false;
        }

        /// <summary>
        /// Wires handlers onto every top-level ribbon button and rebuilds the data-driven
        /// drop-downs. Each handler is removed before it is added, so running this again leaves one
        /// subscription per handler instead of stacking them.
        /// </summary>
        internal void AddMouseUpEventToButtons()
        {
            foreach (RibbonTab tab in ribbon1.Tabs)
            {
                foreach (RibbonPanel item in tab.Panels)
                {
                    foreach (RibbonItem itemButton in item.Items)
                    {
                        // Null entries in a panel's item list are skipped, not dereferenced.
                        if (itemButton == null)
                            continue;

                        if (!(itemButton is RibbonButton))
                            continue;

                        var button = (RibbonButton) itemButton;

                        // Take-up buttons get Click handlers, not MouseUp. ButtonClick dispatches
                        // first, then TakeUpButtonClick checks the button. The continue also skips
                        // the canvas styling at the end of the loop.
                        if (button.Value == UiMenuItemEnum.SelectionTakeUp.ToString() ||
                            button.Value == UiMenuItemEnum.SelectionFakeUp.ToString())
                        {
                            button.Click -= ButtonClick;
                            button.Click -= TakeUpButtonClick;
                            button.Click += ButtonClick;
                            button.Click += TakeUpButtonClick;
                            continue;
                        }

                        if (button.Value == UiMenuItemEnum.SendTo.ToString())
                        {
                            // The list is cleared before it is refilled, so repeated calls don't
                            // duplicate entries. Entries removed from the service since the last
                            // call disappear.
                            button.DropDownItems.Clear();

                            var sendToManager = new SendToManager();

                            // When send-to is disabled for the session, the button is still styled
                            // below but keeps an empty drop-down.
                            if (DesktopContextBase.CurrentSession.IsSendToEnabled)
                            {
                                foreach (SendToClass toClass in sendToManager.GetSendToObjects())
                                {
                                    if (toClass == null)
                                        continue;
                                    var dropDownButton = new RibbonButton();
                                    dropDownButton.Image = toClass.Image;
                                    // Shows only the file name without folder or extension, so a
                                    // target file "Notepad.lnk" appears as "Notepad". Tag keeps
                                    // the full Filename so the click handler can find the target.
                                    dropDownButton.Text = Path.GetFileNameWithoutExtension(toClass.Filename);
                                    dropDownButton.MouseUp -= ButtonMouseUp;
                                    dropDownButton.MouseUp += ButtonMouseUp;
                                    dropDownButton.SmallImage = toClass.Image;
                                    dropDownButton.ToolTipImage = toClass.Image;
                                    dropDownButton.Tag = toClass.Filename;
                                    // Every child gets its parent's Value, so ButtonClickManager
                                    // sees the same menu item. The chosen entry is told apart by
                                    // its Tag.
                                    dropDownButton.Value = button.Value.ToString();
                                    button.DropDownItems.Add(dropDownButton);
                                }
                            }
                        }
                        else if (button.Value == UiMenuItemEnum.BulkEmail.ToString())
                        {
                            button.DropDownItems.Clear();
                            // This profile flag is passed straight into the BulkEmailer
                            // constructor as its last argument.
                            var displayOnlyFileIdInFileName =
                                Convert.ToBoolean(
                                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.
                                        Use_Display_File_Name_For_Saving_File_Out);
                            // The emailer is built here only to list its templates; nothing else
                            // is called on it in this method.
                            var bulkEMailer = new BulkEmailer((SessionBase) DesktopContextBase.CurrentSession,
                                DesktopContextBase.CurrentSession.Current_User_ID,
                                DesktopContextBase.CurrentSession.DateTime_Format,
                                DesktopContextBase.CurrentSession.Current_User_Login_Name,
                                displayOnlyFileIdInFileName);

                            // Bulk email children carry no images of their own; they reuse the
                            // parent button's small image.
                            foreach (var bulkEmailTemplate in bulkEMailer.GetAllTemplates())
                            {
                                if (bulkEmailTemplate == null)
                                    continue;
                                var dropDownButton = new RibbonButton();
                                dropDownButton.Image = button.SmallImage;
                                dropDownButton.Text = Path.GetFileNameWithoutExtension(bulkEmailTemplate.Name);
                                dropDownButton.MouseUp -= ButtonMouseUp;
                                dropDownButton.MouseUp += ButtonMouseUp;
                                dropDownButton.SmallImage = button.SmallImage;
                                dropDownButton.ToolTipImage = button.SmallImage;
                                // The template Id, not its name, is what the click handler
                                // receives through Tag.
                                dropDownButton.Tag = bulkEmailTemplate.Id;
                                dropDownButton.Value = button.Value.ToString();
                                button.DropDownItems.Add(dropDownButton);
                            }
                        }

                        else if (button.Value == UiMenuItemEnum.MySavedSearches.ToString())
                        {
                            button.DropDownItems.Clear();
                            var searchService = new SearchService();
                            // Only searches saved by the current user ID are listed here. The
                            // shared list below takes no user argument.
                            TList<Search> searches = searchService.GetMySavedSearchList(
                                DesktopContextBase.CurrentSession.Current_User_ID);
                            foreach (Search search in searches)
                            {
                                if (search == null)
                                    continue;
                                var dropDownButton = new RibbonButton();
                                dropDownButton.Image = button.SmallImage;
                                dropDownButton.Text = search.SearchDisplayName;
                                dropDownButton.MouseUp -= ButtonMouseUp;
                                dropDownButton.MouseUp += ButtonMouseUp;
                                dropDownButton.SmallImage = button.SmallImage;
                                dropDownButton.ToolTipImage = button.SmallImage;
                                // Tag holds the SearchId so the handler can load that search.
                                dropDownButton.Tag = search.SearchId;
                                dropDownButton.Value = button.Value.ToString();
                                button.DropDownItems.Add(dropDownButton);
                            }
                        }
                        else if (button.Value == UiMenuItemEnum.SharedSavedSearches.ToString())
                        {
                            button.DropDownItems.Clear();
                            var searchService = new SearchService();
                            // Shared searches are fetched without a user filter, unlike the
                            // personal list above.
                            TList<Search> searches = searchService.GetSharedSavedSearches();
                            foreach (Search search in searches)
                            {
                                if (search == null)
                                    continue;
                                var dropDownButton = new RibbonButton();
                                dropDownButton.Image = button.SmallImage;
                                dropDownButton.Text = search.SearchDisplayName;
                                dropDownButton.MouseUp -= ButtonMouseUp;
                                dropDownButton.MouseUp += ButtonMouseUp;
                                dropDownButton.SmallImage = button.SmallImage;
                                dropDownButton.ToolTipImage = button.SmallImage;
                                dropDownButton.Tag = search.SearchId;
                                dropDownButton.Value = button.Value.ToString();
                                button.DropDownItems.Add(dropDownButton);
                            }
                        }

                        else if (button.Value == UiMenuItemEnum.MySavedViews.ToString())
                        {
                            button.DropDownItems.Clear();
                            var savedViewService = new SavedViewService();
                            // Personal views are looked up by DesktopContextBase.CurrentUserId,
                            // whereas personal searches use the session's Current_User_ID.
                            TList<SavedView> savedViews = savedViewService.GetMySavedViews(
                                DesktopContextBase.CurrentUserId);
                            foreach (SavedView savedView in savedViews)
                            {
                                if (savedView == null)
                                    continue;
                                var dropDownButton = new RibbonButton();
                                dropDownButton.Image = button.SmallImage;
                                dropDownButton.Text = savedView.DisplayName;
                                dropDownButton.MouseUp -= ButtonMouseUp;
                                dropDownButton.MouseUp += ButtonMouseUp;
                                dropDownButton.SmallImage = button.SmallImage;
                                dropDownButton.ToolTipImage = button.SmallImage;
                                dropDownButton.Tag = savedView.Id;
                                dropDownButton.Value = button.Value.ToString();
                                button.DropDownItems.Add(dropDownButton);
                            }
                        }
                        else if (button.Value == UiMenuItemEnum.SharedSavedViews.ToString())
                        {
                            button.DropDownItems.Clear();
                            var savedViewService = new SavedViewService();
                            // Shared views are fetched without a user filter.
                            TList<SavedView> savedViews = savedViewService.GetSharedSavedViews();
                            foreach (SavedView savedView in savedViews)
                            {
                                if (savedView == null)
                                    continue;
                                var dropDownButton = new RibbonButton();
                                dropDownButton.Image = button.SmallImage;
                                dropDownButton.Text = savedView.DisplayName;
                                dropDownButton.MouseUp -= ButtonMouseUp;
                                dropDownButton.MouseUp += ButtonMouseUp;
                                dropDownButton.SmallImage = button.SmallImage;
                                dropDownButton.ToolTipImage = button.SmallImage;
                                dropDownButton.Tag = savedView.Id;
                                dropDownButton.Value = button.Value.ToString();
                                button.DropDownItems.Add(dropDownButton);
                            }
                        }
                        else if (button.Value == UiMenuItemEnum.NewEForm.ToString())
                        {
                            button.DropDownItems.Clear();


                            // eForm masters come from a helper that is given the whole session.
                            // Each child shows the document's File_Name and carries its
                            // Document_ID in Tag.
                            List<Doc> fileMasters = EFormMasterHelper.GetEFormMasters(DesktopContextBase.CurrentSession);
                            foreach (Doc fileMaster in fileMasters)
                            {
                                if (fileMaster == null)
                                    continue;
                                var dropDownButton = new RibbonButton();
                                dropDownButton.Image = button.SmallImage;
                                dropDownButton.Text = fileMaster.File_Name;
                                dropDownButton.MouseUp -= ButtonMouseUp;
                                dropDownButton.MouseUp += ButtonMouseUp;
                                dropDownButton.SmallImage = button.SmallImage;
                                dropDownButton.ToolTipImage = button.SmallImage;
                                dropDownButton.Tag = fileMaster.Document_ID;
                                dropDownButton.Value = button.Value.ToString();
                                button.DropDownItems.Add(dropDownButton);
                            }
                        }
                        else if (button.Value == UiMenuItemEnum.AddBarcodesWithPrompt.ToString())
                        {
                            // This button's drop-down always holds exactly one fixed entry. Its
                            // Tag is the string "NewSearchInNewWindow", which lets the handler
                            // tell it apart from a click on the parent.
                            button.DropDownItems.Clear();

                            var dropDownButton = new RibbonButton();
                            dropDownButton.Image = button.SmallImage;
                            dropDownButton.Text = "Open in new window";
                            dropDownButton.MouseUp -= ButtonMouseUp;
                            dropDownButton.MouseUp += ButtonMouseUp;
                            dropDownButton.SmallImage = button.SmallImage;
                            dropDownButton.ToolTipImage = button.SmallImage;
                            dropDownButton.Tag = "NewSearchInNewWindow";
                            dropDownButton.Value = button.Value.ToString();
                            button.DropDownItems.Add(dropDownButton);
                            // This subscription is removed and added again at the end of the loop
                            // body, so the button still ends with a single MouseUp handler.
                            button.MouseUp -= ButtonMouseUp;
                            button.MouseUp += ButtonMouseUp;
                        }
                        else if (button.Style == RibbonButtonStyle.DropDown)
                        {
                            foreach (RibbonItem dropDownItem in button.DropDownItems)
                            {
                                if (dropDownItem == null)
                                    continue;
                                dropDownItem.MouseUp -= ButtonMouseUp;
                                dropDownItem.MouseUp += ButtonMouseUp;
                            }
                        }
                        // Every button that reaches this point, which is every one except the two
                        // take-up buttons, loses its canvas background image and gets a Gainsboro
                        // back colour.
                        button.Canvas.BackgroundImage = null;
                        button.Canvas.BackColor = Color.Gainsboro;
                        button.MouseUp -= ButtonMouseUp;
                        button.MouseUp += ButtonMouseUp;
                    }
                }
            }
        }

        /// <summary>
        /// Only ever sets Checked to true; nothing in this file unchecks a take-up button after it
        /// is clicked.
        /// </summary>
        private void TakeUpButtonClick(object sender, EventArgs e)
        {
            var button = (RibbonButton) sender;
            button.Checked = true;
        }

        /// <summary>
        /// Returns the first top-level item on any tab whose Value equals the name, or null if none
        /// matches. Drop-down children are not searched.
        /// </summary>
        private RibbonItem GetRibbonButton(string buttonName)
        {
            foreach (RibbonTab tab in ribbon1.Tabs)
            {
                foreach (RibbonPanel item in tab.Panels)
                {
                    foreach (RibbonItem itemButton in item.Items)
                        if (itemButton.Value == buttonName)
                            return itemButton;
                }
            }
            return null;
        }

        /// <summary>
        /// The second parameter is typed object, which lets this method be attached to Click. A new
        /// manager is created for each click, so no state carries over between clicks here.
        /// </summary>
        private void ButtonClick(object sender, object e)
        {
            var buttonClickManager = new ButtonClickManager();
            buttonClickManager.ButtonClick(sender);
        }

        /// <summary>
        /// A left release runs the same dispatch as a click. A right release opens a context menu
        /// and marks the button. Releases of any other mouse button do nothing.
        /// </summary>
        private void ButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var buttonClickManager = new ButtonClickManager();
                buttonClickManager.ButtonClick(sender);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Only ribbon buttons get a context menu and a marker; other item types are
                // ignored.
                if (!(sender is RibbonButton))
                    return;

                // The Home tab has its own context menu; every other tab shares one. MousePosition
                // is in screen coordinates, so the menu opens under the cursor.
                if (ribbon1.ActiveTab == ribbonTabHome)
                    contextMenuRibbonTabHome.Show(MousePosition.X, MousePosition.Y);
                else
                    contextMenuRibbonTab.Show(MousePosition.X, MousePosition.Y);

                // Tags are cleared before the new mark is set, so at most one top-level button
                // carries "RightClicked" at a time.
                UnTagAllButtons();
                var button = (RibbonButton) sender;
                // A button whose Tag already holds a value, such as a drop-down child carrying an
                // ID, keeps that value and is not marked.
                if (button.Tag == null)
                    button.Tag = "RightClicked";
            }
        }

        /// <summary>
        /// Finds the button that was right-clicked, searching only the items placed directly on the
        /// active tab's panels. It returns null when the mark sits on another tab or on a drop-down
        /// child, or when there is no mark.
        /// </summary>
        private RibbonButton GetCheckedButton()
        {
            foreach (RibbonPanel item in ribbon1.ActiveTab.Panels)
            {
                foreach (RibbonItem itemButton in item.Items)
                    if (itemButton is RibbonButton)
                        if (((RibbonButton) itemButton).Tag as string == "RightClicked")
                            return (RibbonButton) itemButton;
            }
            return null;
        }

        /// <summary>
        /// Sets Tag to null on every top-level button on every tab. This wipes any value a
        /// top-level button held there, not just the "RightClicked" mark.
        /// </summary>
        private void UnTagAllButtons()
        {
            foreach (RibbonTab tab in ribbon1.Tabs)
            {
                foreach (RibbonPanel item in tab.Panels)
                {
                    foreach (RibbonItem itemButton in item.Items)
                        if (itemButton is RibbonButton)
                            ((RibbonButton) itemButton).Tag = null;
                }
            }
        }

        /// <summary>
        /// Switching tabs drops the right-click mark, so GetCheckedButton does not return a button
        /// marked before the switch.
        /// </summary>
        private void ribbon1_ActiveTabChanged(object sender, EventArgs e)
        {
            UnTagAllButtons();
        }

        /// <summary>
        /// Order matters here. The colour table is set first so later drawing uses it; tooltips and
        /// admin visibility come next; the menu layout is refreshed last.
        /// </summary>
        internal void InitalizeUiLayout()
        {
            // ColorTable is set through the type name, so this single theme applies to every
            // ribbon drawn afterwards, not only this view's ribbon.
            System.Windows.Forms.Theme.ColorTable = new RibbonRed(ThemeState.ThemeSettings);
            InitalizeMenuButtons();
            RefreshUiMenuLayout();
        }

        private void InitalizeMenuButtons()
        {
            foreach (RibbonTab tab in ribbon1.Tabs)
            {
                // The admin check runs once per tab, before that tab's buttons are processed.
                DoAdminTabVisibility(tab);
                foreach (RibbonPanel item in tab.Panels)
                {
                    foreach (RibbonItem itemButton in item.Items)
                    {
                        if (!(itemButton is RibbonButton))
                            continue;

                        // The tooltip shows the button's large Image. Non-button items are skipped
                        // before this point and get nothing.
                        itemButton.ToolTipImage =((RibbonButton) itemButton).Image;

                        // Tooltip text is looked up by the button's Value string.
                        ButtonTooltip thisToolTip = ButtonTooltipManager.GetButtonTooltip(itemButton.Value);
                        // Buttons with no tooltip entry skip DoAdminButtonVisibility as well, so
                        // their visibility is not changed by this loop.
                        if (thisToolTip == null) 
                            continue;
                        itemButton.ToolTipTitle = thisToolTip.Title;
                        itemButton.ToolTip = thisToolTip.Description;
                        DoAdminButtonVisibility(itemButton);
                    }
                }
            }
        }

        /// <summary>
        /// Hides the tab only when all of these hold: its text is exactly "ADMIN", the
        /// ShowAdminOnlyTabs system setting exists and reads true, and the logged-in user is not an
        /// admin. A missing setting leaves the tab visible, and nothing here makes a hidden tab
        /// visible again.
        /// </summary>
        private void DoAdminTabVisibility(RibbonTab tab)
        {
            if (tab.Text != "ADMIN") return;

            SystemInfo system_Information =
                DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(
                    EnumSystemInformationKey.ShowAdminOnlyTabs);
            if (system_Information != null && Convert.ToBoolean(system_Information.Information_Value) &&
                !DesktopContextBase.CurrentSession.Is_Login_User_Admin)
            {
                tab.Visible = false;
            }
        }
    }
}
