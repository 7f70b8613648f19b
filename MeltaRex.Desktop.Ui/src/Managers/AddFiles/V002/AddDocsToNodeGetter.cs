/*
 * Decides which folder node newly added documents go into by walking a fixed priority order and
 * returning the first answer it finds. The session's forced folder and the user-profile flags are
 * checked first, then the saved add-to-location preference, then the folder selected in the
 * smart-folders view, and last, if the caller allows it, a folder-picker dialog. A folder chosen
 * in the dialog is written back to the profile as the last-used location, which
 * GetLastSaveLocationNode reads on later calls when that preference is active. No folder, or a
 * cancelled dialog, comes back as an invalid-value constant rather than an exception.
 */
using System;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Domain;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    public class AddDocsToNodeGetter
    {
        DesktopSession _session;
        DesktopUiController _uiController;

        
        public AddDocsToNodeGetter(DesktopSession session, DesktopUiController uiController)
        {
            _session = session;
            _uiController = uiController;
        }

        /// <summary>
        /// Returns a node id, or an invalid-value constant when no folder is found or the user
        /// cancels. showSelectFolder decides whether the dialog may be shown as the last resort.
        /// </summary>
        internal int GetNodeToAddDocuments(bool showSelectFolder)
        {
            // The session-wide forced folder wins over every profile setting.
            if (_session.IsForceAllDocsToBeFiledInSelectedFolder)
                return _session.ForceAllDocsToBeFiledInSelectedFolderId;
            
            // The default-folder flag returns the same forced-folder id as the check above, not a
            // separate profile value.
            if (Convert.ToBoolean(_session.User_Profile.UserProfileSettings.IsAddFilesToDefaultFolder))
                return _session.ForceAllDocsToBeFiledInSelectedFolderId;
            
            if (Convert.ToBoolean(_session.User_Profile.UserProfileSettings.IsAddFilesToCustomFolder))
                return Convert.ToInt32(_session.User_Profile.UserProfileSettings.AddFilesToCustomFolderId);

            int nodeIdToAddTo = InvalidValueConsts.InvalidValueInt32;
            // A preference that matches none of these five cases falls through to the
            // smart-folders check below.
            switch (GetAddToLocationFromSetting())
            {
                case UiMenuItemEnum.UseLastLocationWhenAdding:
                    return GetLastSaveLocationNode();
                case UiMenuItemEnum.AddToPublicDocuments:
                    return ConstsToRefactor.PublicDocumentsNodeId;
                case UiMenuItemEnum.AddToMyDocuments:
                    return _session.User_Documents_Node.Node_ID;
                case UiMenuItemEnum.AddToOfficeDocuments:
                    return _session.OfficeDocumentsNode.Node_ID;
                case UiMenuItemEnum.AddToPropertyQueue:
                    return _session.User_Index_Queue_Node.Node_ID;
            }

            // The presenter is looked up through the UI controller and cast; a null result skips
            // this step.
            SmartFoldersPresenter searchView = (SmartFoldersPresenter)_uiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            if (searchView != null)
            {
                int selectedPropertyTypeId = searchView.GetSelectedPropertyTypeId();
                // The selected node is used only when the view has one and the selected
                // property-type id marks folder mode.
                if (searchView.SelectedDocNode != null && selectedPropertyTypeId == ConstsToRefactor.IsFolderViewSelectedId)
                    return searchView.SelectedDocNode.Node_ID;
            }

            if (nodeIdToAddTo == InvalidValueConsts.InvalidValueInt64)
            {
                if (showSelectFolder)
                {
                    // this is the most general case which will result for all save locations
                    // unless the settings are set to use last save location, or i have overriden
                    //  the address for a specific case such as add attachments, or add to current location, etc)

                    FolderSelectorView folderSelector = new FolderSelectorView(null);
                    folderSelector.Text = @"Save in:";
                    if (FormManager.OpenFormDialogInCenterOfMainForm(folderSelector) == System.Windows.Forms.DialogResult.OK)
                    {
                        nodeIdToAddTo = folderSelector.GetSelectedFolder().Node_ID;
                        // Stored so that the use-last-location preference starts from this folder
                        // on the next call.
                        _session.UserProfileSettings.Add_Document_Use_Last_Location_Node = nodeIdToAddTo;
                    }
                    else
                    {
                        return InvalidValueConsts.InvalidValueInt64;
                    }
                }
                else
                {
                    return  InvalidValueConsts.InvalidValueInt64;
                }
            }
            return nodeIdToAddTo;
        }

       

        /// <summary>
        /// With no stored setting, public documents is the fallback. A non-null string that
        /// TryParse cannot parse leaves the enum's default value.
        /// </summary>
        UiMenuItemEnum GetAddToLocationFromSetting()
        {
            UiMenuItemEnum nextLocationPreference;
            if (_session.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum != null)
                Enum.TryParse(_session.User_Profile.UserProfileSettings.AddToLocationMenuButtonEnum, out nextLocationPreference);
            else
                nextLocationPreference = UiMenuItemEnum.AddToPublicDocuments;

            return nextLocationPreference;
        }

        int GetLastSaveLocationNode()
        {
            // Prefers the remembered node, then the user's documents node, and returns the invalid
            // constant only when neither exists.
            int lastSaveLocationNode = Convert.ToInt32(_session.UserProfileSettings.Add_Document_Use_Last_Location_Node);
            if (lastSaveLocationNode != InvalidValueConsts.InvalidValueInt32)
                return lastSaveLocationNode;
            else if (_session.User_Documents_Node != null)
                return _session.User_Documents_Node.Node_ID;
            else
                return InvalidValueConsts.InvalidValueInt64;
        }
    }
}
