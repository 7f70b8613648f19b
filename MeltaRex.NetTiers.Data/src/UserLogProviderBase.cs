namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="UserLogProviderBase"/> implementation.
	/// </summary>
	public abstract class UserLogProviderBase : UserLogProviderBaseCore
	{
	} // end class
}
