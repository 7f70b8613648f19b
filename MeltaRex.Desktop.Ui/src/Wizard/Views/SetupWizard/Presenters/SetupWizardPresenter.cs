/*
 * Passes the wizard's finish step to the gateway given at construction, which inserts the database
 * from the setup wizard. The three control hooks that the base presenter requires are empty, so
 * initialising or refreshing changes nothing.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.SetupWizard;

namespace MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard.Presenters
{
    /// <summary>
    /// Presenter of the setup wizard; finishing hands the work to the program's gateway.
    /// </summary>
    public class SetupWizardPresenter : MeltaRexAbstractPresenter
    {
        private readonly ISetupWizardDomainInteractor _gateway;

        public SetupWizardPresenter(ISetupWizardDomainInteractor gateway)
        {
            _gateway = gateway;
        }

        public void Finish()
        {
            _gateway.InsertDbFromSetupWizard();
        }

        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }
    }
}
