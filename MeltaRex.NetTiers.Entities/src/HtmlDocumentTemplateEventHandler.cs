namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the HtmlDocumentTemplate entity event handlers
	///</summary>
	public delegate void HtmlDocumentTemplateEventHandler(object sender, HtmlDocumentTemplateEventArgs e);
}
