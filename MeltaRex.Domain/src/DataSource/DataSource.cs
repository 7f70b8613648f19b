/*
 * Provides DeleteByExampleId, which returns true for every exampleId passed.
 */
namespace MeltaRex.Domain.DataSource
{
    public class DataSource
    {
        public bool DeleteByExampleId(int exampleId)
        {
            return true;
        }
    }
}
