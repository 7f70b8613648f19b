using System;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.AdminGeneral
{
    /// <summary>
    /// The current user's own settings (general, search, TakeUp, printing, preview), edited in
    /// place in the session's profile and stored with Save.
    /// </summary>
    public partial class AdminGeneralView : MeltaRexDockableView
    {
        public AdminGeneralView()
        {
            _defaultDockState = DockState.Document;
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        private void AdminGeneralView_Load(object sender, EventArgs e)
        {
            propertyGridSettings.SelectedObject = DesktopContextBase.CurrentSession.UserProfileSettings;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DesktopContextBase.CurrentSession.SaveUserProfile();
            MessageManager.Show_Information("Settings saved.");
        }
    }
}
