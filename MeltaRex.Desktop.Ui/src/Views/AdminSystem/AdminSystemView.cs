/*
 * Hosts three administration tabs in a dockable window: a general settings grid, the workflow SMTP
 * settings with their own Save button, and document destruction. On load, the grid is filled from
 * the two key arrays below, and the other two controls are initialised. Each tab saves separately.
 */
using System;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.SystemInfo;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.AdminSystem
{
    /// <summary>
    /// System-wide settings for administrators: the general settings, the workflow e-mail profiles
    /// and document destruction, one tab each.
    /// </summary>
    public partial class AdminSystemView : MeltaRexDockableView
    {
        /// <summary>
        /// Keys shown as check boxes in the General grid; their stored values are read as true or
        /// false.
        /// </summary>
        private static readonly EnumSystemInformationKey[] GeneralFlags =
        {
            EnumSystemInformationKey.AutoSaveToNewFileVersion,
            EnumSystemInformationKey.IsForceAllDocumentsToBeFiledInSelectedFolder,
            EnumSystemInformationKey.ShowInformationIconForIndexToolTips,
            EnumSystemInformationKey.DefaultDateTimeControlsToToday,
            EnumSystemInformationKey.ActiveDirectoryAllowUsersToCreateNewAccounts,
            EnumSystemInformationKey.IsForceEFormFolderId
        };

        /// <summary>
        /// Keys shown as free text in the General grid; whatever is typed is stored as it stands.
        /// </summary>
        private static readonly EnumSystemInformationKey[] GeneralTexts =
        {
            EnumSystemInformationKey.ForceAllDocumentsToBeFiledInSelectedFolderId,
            EnumSystemInformationKey.ActiveDirectoryLogonGroupName,
            EnumSystemInformationKey.EFormFolderId,
            EnumSystemInformationKey.EFormMastersFolderId,
            EnumSystemInformationKey.IOTemplatesIOCloudAddress,
            EnumSystemInformationKey.ProvTransferNumber,
            EnumSystemInformationKey.ProvConsignmentType,
            EnumSystemInformationKey.ProvConsignmentId
        };

        public AdminSystemView()
        {
            // Makes the view open as a document tab in the dock panel.
            _defaultDockState = DockState.Document;
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        /// <summary>
        /// Brings the tab of this control name to the front.
        /// </summary>
        internal void ShowTabName(string tabName)
        {
            // Looking up TabPages by string matches a page's Name, such as "tabPageWorkflow"; an
            // unknown name gives null and the current tab stays selected.
            var tab = tabControl1.TabPages[tabName];
            if (tab != null) tabControl1.SelectedTab = tab;
        }

        private void AdminSystemView_Load(object sender, EventArgs e)
        {
            ucSystemSettingsGrid1.LoadSettings(GeneralFlags, GeneralTexts);
            ucSmtpSettings1.InitalizeControls();
            userControlDocumentDestruction1.InitalizeControls();
        }

        private void btnSaveWorkflow_Click(object sender, EventArgs e)
        {
            // Saves only the SMTP settings on the workflow tab; the General grid has its own Save
            // button.
            ucSmtpSettings1.Save(false);
        }
    }
}
