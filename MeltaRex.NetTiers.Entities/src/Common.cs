namespace MeltaRex.NetTiers.Entities
{
    /// <summary>
    ///     Signature for the DocumentPropertyValue entity event handlers
    /// </summary>
    public delegate void DocumentPropertyValueEventHandler(object sender, DocumentPropertyValueEventArgs e);
}
