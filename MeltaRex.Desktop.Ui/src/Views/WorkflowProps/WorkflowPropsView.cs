/*
 * Builds a floating dockable view whose content is an index tool driven by a new
 * workflow-properties presenter. The base constructor receives both, then this constructor applies
 * the theme and sets the view's name and tab text.
 */
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.WorkflowProps
{
    /// <summary>
    /// The workflow property lines of the selection, floating by default.
    /// </summary>
    public partial class WorkflowPropsView : MeltaRexDockableView
    {
        public WorkflowPropsView()
            : base(DockState.Float, new UcIndexTool(new WorkflowPropsPresenter()))
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "WorkflowPropsView";
            TabText = "Workflow Properties";
        }
    }
}
