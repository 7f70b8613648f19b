namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueLinkGroup entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueLinkGroupEventHandler(object sender, DocumentPropertyValueLinkGroupEventArgs e);
}
