namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueIcon entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueIconEventHandler(object sender, DocumentPropertyValueIconEventArgs e);
}
