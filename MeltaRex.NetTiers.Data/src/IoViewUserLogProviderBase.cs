namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="IoViewUserLogProviderBase"/> implementation.
	/// </summary>
	public abstract class IoViewUserLogProviderBase : IoViewUserLogProviderBaseCore
	{
	} // end class
}
