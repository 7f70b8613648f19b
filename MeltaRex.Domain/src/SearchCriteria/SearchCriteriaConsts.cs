/*
 * Holds two mutable static integer settings, DefaultLastAmount and DefaultFirstAmount, both
 * starting at 10.
 */
namespace MeltaRex.Domain.SearchCriteria
{
    public class SearchCriteriaConsts
    {
        public static int DefaultLastAmount = 10;
        public static int DefaultFirstAmount = 10;
    }
}
