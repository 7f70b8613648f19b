/*
 * Plain data holder for one split record: the index value's ID, its original name and the two
 * names that replace it.
 */
namespace MeltaRex.Domain.PropValues.UseCase
{
    public class ProcessedName
    {
        public long IndexId;
        public string OriginalName;
        public string FatherName;
        public string MotherName;
    }
}
