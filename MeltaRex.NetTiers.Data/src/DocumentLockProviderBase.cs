namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentLockProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentLockProviderBase : DocumentLockProviderBaseCore
	{
	} // end class
}
