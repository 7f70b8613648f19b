namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueDataTypeFile entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueDataTypeFileEventHandler(object sender, DocumentPropertyValueDataTypeFileEventArgs e);
}
