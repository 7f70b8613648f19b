using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Tells the user that the program needs the .NET Framework 4 installed.
    /// </summary>
    public partial class InstallNet4View : MeltaRexDialogBox
    {
        public InstallNet4View()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
