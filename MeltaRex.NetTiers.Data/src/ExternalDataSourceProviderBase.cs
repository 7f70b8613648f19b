namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="ExternalDataSourceProviderBase"/> implementation.
	/// </summary>
	public abstract class ExternalDataSourceProviderBase : ExternalDataSourceProviderBaseCore
	{
	} // end class
}
