using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.AdvSearch;

namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    /// <summary>
    /// The dialog that exports the search given as its argument to CSV.
    /// </summary>
    public partial class ExportToCsvView : MeltaRexDialogBox
    {
        public ExportToCsvView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            ucExportToCsvView1.InitalizeControl((AdvSearchMaker)args);
        }
    }
}
