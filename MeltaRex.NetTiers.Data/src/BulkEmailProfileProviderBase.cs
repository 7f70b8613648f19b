namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="BulkEmailProfileProviderBase"/> implementation.
	/// </summary>
	public abstract class BulkEmailProfileProviderBase : BulkEmailProfileProviderBaseCore
	{
	} // end class
}
