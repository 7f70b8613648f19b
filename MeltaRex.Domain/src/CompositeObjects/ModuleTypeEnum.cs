namespace MeltaRex.Domain.CompositeObjects
{
    /// <summary>
    /// The module that a document belongs to; its name is stored as the value of the "Module" property.
    /// </summary>
    public enum ModuleTypeEnum
    {
        None
    }
}
