namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the ExternalDataSource entity event handlers
	///</summary>
	public delegate void ExternalDataSourceEventHandler(object sender, ExternalDataSourceEventArgs e);
}
