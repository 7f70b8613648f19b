namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueXuserGroup entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueXuserGroupEventHandler(object sender, DocumentPropertyValueXuserGroupEventArgs e);
}
