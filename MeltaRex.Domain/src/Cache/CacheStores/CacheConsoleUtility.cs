/*
 * Empty internal class in the cache-store namespace, with no members.
 */
using ZendaRex.Helper.Text;
using MeltaRex.Domain.ConsoleDisplay;

namespace MeltaRex.Domain.Cache.CacheStores
{
    class CacheConsoleUtility
    {
		 
    }
}
