/*
 * Holds a tree's byte ID and its system and display names; the byte type caps tree IDs at 255.
 */
namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// Interface for the DADocumentGroupTree class.
    /// </summary>
    public interface IDADocumentGroupTree
    {
        byte Tree_ID
        {
            get; set;
        }

        string Tree_System_Name
        {
            get; set;
        }

        string Tree_Display_Name
        {
            get; set;
        }
    }
}
