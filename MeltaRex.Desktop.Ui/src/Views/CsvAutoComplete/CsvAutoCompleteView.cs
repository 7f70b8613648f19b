using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.CsvAutoComplete
{
    /// <summary>
    /// Fills properties from a CSV file, docked as a document tab.
    /// </summary>
    public partial class CsvAutoCompleteView : MeltaRexDockableView
    {
        public CsvAutoCompleteView(object args)
            : base(DockState.Document, new UcCsvAutoCompleteView())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "CsvAutoCompleteView";
            TabText = "Csv Auto Complete";
        }
    }
}
