namespace MeltaRex.Desktop.Ui.Managers.SetupWizard
{
    /// <summary>
    /// What the setup wizard asks of the program when it finishes.
    /// </summary>
    public interface ISetupWizardDomainInteractor
    {
        void InsertDbFromSetupWizard();
    }
}
