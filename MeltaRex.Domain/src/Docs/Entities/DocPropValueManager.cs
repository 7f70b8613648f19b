/*
 * Holds no state and has no members other than a parameterless constructor.
 */
namespace MeltaRex.Domain.Docs.Entities
{
    public class DocPropValueManager
    {
        #region Constructors

        public DocPropValueManager()
        {
        }

        #endregion
    }
}
