namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueDataType entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueDataTypeEventHandler(object sender, DocumentPropertyValueDataTypeEventArgs e);
}
