/*
 * Desktop implementation of the setup wizard's domain interactor, which the wizard reaches through
 * its interface.
 */
using ZendaRex.Helper.Logger;
using MeltaRex.Desktop.Ui.Managers.SetupWizard;
using MeltaRex.Desktop.Ui.Wizard.Views.SetupWizard;

namespace MeltaRex.Desktop.Ui.Context {
    class SetupWizardDomainInteractor:ISetupWizardDomainInteractor {

        public void InsertDbFromSetupWizard() {

        }
    }
}
