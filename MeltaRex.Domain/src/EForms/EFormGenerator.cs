/*
 * Declares an internal class that has no members or behaviour.
 */
namespace MeltaRex.Domain.EForms
{
    class EFormGenerator
    {
    }
}
