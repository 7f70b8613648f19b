/*
 * Declares a public class that has no members or behaviour.
 */
namespace MeltaRex.Domain.FormView
{
    public class FormViewSettings
    {
    }
}
