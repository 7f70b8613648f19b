namespace MeltaRex.Domain.PropTypes
{
    /// <summary>
    /// The system property types that a folder's documents can be listed in the order of.
    /// </summary>
    public enum EnumSystemPropertyType
    {
        NodeFolderPosition
    }
}
