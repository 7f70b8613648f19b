/*
 * Empty base type that IndexToolbarErrorHandlerAction derives from.
 */
namespace MeltaRex.Domain.IoErrorHandling
{
    public class IoErrorHandlerAction
    {
    }
}
