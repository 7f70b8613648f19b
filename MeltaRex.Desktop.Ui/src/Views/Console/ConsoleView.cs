using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.Console
{
    /// <summary>
    /// The workflow console: the program's log as it is written.
    /// </summary>
    public class ConsoleView : MeltaRexDockableView
    {
        public ConsoleView()
            : base(DockState.Document, new UcConsoleView())
        {
            Name = "ConsoleView";
            Text = "Console";
            TabText = Text;
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
