/*
 * Fills the text box from the stored series identifier when the dialog opens. On OK it saves the
 * trimmed text under the same system-information key, reloads the session's cached system
 * information, and closes with an OK result.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Desktop.Ui.Views.VersSeriesIdentifier
{
    /// <summary>
    /// Asks, before a VERS export, for the series identifier that the exported records carry; it
    /// is kept as the ProvSeriesIdentifier setting.
    /// </summary>
    public partial class VersSeriesIdentifierView : MeltaRexDialogBox
    {
        public VersSeriesIdentifierView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            txtSeriesIdentifier.Text = new BLSystemInformationManager(DesktopContextBase.CurrentSession)
                .Read_System_Information_ByKey_FromDb(EnumSystemInformationKey.ProvSeriesIdentifier, string.Empty);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            new BLSystemInformationManager(DesktopContextBase.CurrentSession).Save_System_Information(EnumSystemInformationKey.ProvSeriesIdentifier, txtSeriesIdentifier.Text.Trim());
            // The save writes to the database only, so the cache is reloaded here; otherwise code
            // that reads the cached settings would keep the old identifier.
            DesktopContextBase.CurrentSession.SqlDataCache.LoadSystemInformation();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
