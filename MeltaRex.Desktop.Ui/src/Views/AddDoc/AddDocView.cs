using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.AddDoc
{
    /// <summary>
    /// The queue of files being added, with their properties, docked as a document tab.
    /// </summary>
    public partial class AddDocView : MeltaRexDockableView
    {
        public AddDocView()
            : base(DockState.Document, new UcAddDocView(new AddDocPresenter()))
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "AddDocView";
            TabText = "Add Documents";
        }
    }
}
