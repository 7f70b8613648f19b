/*
 * Declares an internal helper class in the EForm bases namespace; it has no members.
 */
namespace MeltaRex.Domain.EFormBases.Helpers
{
    internal class EFormBaseHelper
    {
    }
}
