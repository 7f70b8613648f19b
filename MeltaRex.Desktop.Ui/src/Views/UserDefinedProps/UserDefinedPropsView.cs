/*
 * Dockable view that starts floating and hosts a UcIndexTool driven by a new
 * UserDefinedPropsPresenter, both created in the base constructor call before InitializeComponent
 * runs.
 */
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.UserDefinedProps
{
    /// <summary>
    /// The user-defined property lines of the selection, floating by default.
    /// </summary>
    public partial class UserDefinedPropsView : MeltaRexDockableView
    {
        public UserDefinedPropsView()
            : base(DockState.Float, new UcIndexTool(new UserDefinedPropsPresenter()))
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            // The designer sets only Text, so Name and TabText come from here.
            Name = "UserDefinedPropsView";
            TabText = "User Defined Properties";
        }
    }
}
