namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	///		This class is the base class for any <see cref="UserInfoProviderBase"/> implementation.
	/// It exposes methods to  Select, Insert, Update and Delete data,
	/// along with the SPs used by each method.
	/// It is the only provider to exchange data.
	/// </summary>
	public abstract class UserInfoProviderBase : MeltaRex.NetTiers.Data.Bases.UserInfoProviderBaseCore
	{
		/// <summary>
		///		Initializes a new instance of the <see cref="UserInfoProviderBase"/> class.
		/// </summary>
		protected UserInfoProviderBase() : base() {}
	}
}
