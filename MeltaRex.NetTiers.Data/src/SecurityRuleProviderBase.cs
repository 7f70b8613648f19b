namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="SecurityRuleProviderBase"/> implementation.
	/// </summary>
	public abstract class SecurityRuleProviderBase : SecurityRuleProviderBaseCore
	{
	} // end class
}
