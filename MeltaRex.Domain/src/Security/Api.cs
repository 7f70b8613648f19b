/*
 * Declares an internal class Api whose only member is an empty public constructor.
 */
namespace MeltaRex.Domain.Security
{
    class Api
    {
        public Api()
        {

        }
    }
}
