/*
 * Hosts the setup wizard page in a floating dock window, fixes it to dialog size and style, then
 * applies the theme.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard
{
    /// <summary>
    /// The setup wizard's window, shown as a dialog around its page.
    /// </summary>
    public class SetupWizardView : MeltaRexDockableView
    {
        public SetupWizardView(object args, UcSetupWizardView setupWizardView)
            : base(DockState.Float, setupWizardView)
        {
            Name = "SetupWizard";
            Text = "Setup Wizard";
            ClientSize = new System.Drawing.Size(480, 200);
            // A fixed dialog border with no maximize or minimize box keeps the 480 by 200 client
            // area that the page is laid out for.
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
