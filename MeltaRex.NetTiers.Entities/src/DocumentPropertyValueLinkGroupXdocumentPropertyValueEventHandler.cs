namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueLinkGroupXdocumentPropertyValue entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueLinkGroupXdocumentPropertyValueEventHandler(object sender, DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs e);
}
