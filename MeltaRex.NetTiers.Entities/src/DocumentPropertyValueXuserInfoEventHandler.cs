namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueXuserInfo entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueXuserInfoEventHandler(object sender, DocumentPropertyValueXuserInfoEventArgs e);
}
