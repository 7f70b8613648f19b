using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Context;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// The notes on the version the user now runs, shown once after a new version.
    /// </summary>
    public partial class ReadmeNotesView : MeltaRexDialogBox
    {
        public ReadmeNotesView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            lblVersionValue.Text = SessionBase.ClientVersion;
        }
    }
}
