namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueToolTip entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueToolTipEventHandler(object sender, DocumentPropertyValueToolTipEventArgs e);
}
