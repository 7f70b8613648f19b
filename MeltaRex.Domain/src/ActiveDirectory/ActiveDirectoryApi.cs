/*
 * Hands callers the default directory provider as the abstract ActiveDirectoryFactory type.
 */
using MeltaRex.Domain.ActiveDirectory.DefaultProvider;

namespace MeltaRex.Domain.ActiveDirectory
{
    public static class ActiveDirectoryApi
    {
        public static ActiveDirectoryFactory CreateDefaultProvider()
        {
            return new ActiveDirectoryDefaultProvider();
        }
    }
}
