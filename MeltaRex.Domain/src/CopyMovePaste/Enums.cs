/*
 * Nests the copy/cut operation enum inside a class; None is its first member and so its zero
 * default.
 */
namespace MeltaRex.Domain.CopyMovePaste
{
    public class Enums
    {
        public enum CopyMovePasteOperationEnum
        {
            None, Copy, Cut
        }
    }
}
