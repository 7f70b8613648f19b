/*
 * Holds the space-separated characters that type names may not contain.
 */
namespace MeltaRex.Domain.PropTypes
{
    public class PropTypeConsts
    {
        public static string IllegalPropTypeNameCharacters
        {
            get { return "[ ] . +"; }
        }
    }
}
