using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Asks the user to accept the end user licence agreement: Yes when accepted, No when not.
    /// </summary>
    public partial class EulaView : MeltaRexDialogBox
    {
        public EulaView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
