namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the ExternalDataSourceTypeEnum entity event handlers
	///</summary>
	public delegate void ExternalDataSourceTypeEnumEventHandler(object sender, ExternalDataSourceTypeEnumEventArgs e);
}
