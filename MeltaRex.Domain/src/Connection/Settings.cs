/*
 * Declares an internal class in this namespace that has no members.
 */
namespace MeltaRex.Domain.Connection
{
    internal class Settings
    {
    }
}
