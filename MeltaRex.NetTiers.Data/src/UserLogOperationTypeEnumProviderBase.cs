namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="UserLogOperationTypeEnumProviderBase"/> implementation.
	/// </summary>
	public abstract class UserLogOperationTypeEnumProviderBase : UserLogOperationTypeEnumProviderBaseCore
	{
	} // end class
}
