/*
 * Offers static Start and Stop calls taking a session; neither body contains any statements.
 */
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Cache
{
    internal class SqlCacheBroker
    {

        internal static void Stop(SessionBase session)
        {         
        }

        internal static void Start(SessionBase session)
        {

        }
    }
}
