namespace MeltaRex.Domain.DocNodes
{
    /// <summary>
    /// Where a folder's documents are listed from.
    /// </summary>
    public class NodeFolderPosition
    {
        public enum EnumDocGroupNodeFolderPosition
        {
            HomeFolder
        }
    }
}
