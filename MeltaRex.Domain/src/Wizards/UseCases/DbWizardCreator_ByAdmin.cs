/*
 * Declares a command-pattern class whose constructor and Execute method both have empty bodies.
 */
using ZendaRex.Helper.Patterns;

namespace MeltaRex.Domain.Wizards.UseCases
{
    public class DbWizardCreator_ByAdmin : ICommandPattern
    {

        public DbWizardCreator_ByAdmin()
        {
        }

        public void Execute()
        {
           
        }
    }
}
