/*
 * A Finish click calls the presenter's Finish first, and only after that marks the hosting form's
 * result as OK.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard.Presenters;

namespace MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard.Views
{
    /// <summary>
    /// The setup wizard's page; Finish completes the setup and closes the wizard.
    /// </summary>
    public partial class UcSetupWizardView : MeltaRexUserControl
    {
        public UcSetupWizardView(SetupWizardPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            ((SetupWizardPresenter)GetPresenter()).Finish();
            // Setting DialogResult on a form shown as a modal dialog closes it; if Finish throws,
            // this line is never reached and the dialog stays open.
            ParentForm.DialogResult = DialogResult.OK;
        }
    }
}
