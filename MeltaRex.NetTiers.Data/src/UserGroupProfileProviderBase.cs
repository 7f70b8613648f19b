using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="UserGroupProfileProviderBase"/> implementation.
	/// It exposes predefined set of functions to query and search for  <see cref="UserGroupProfile"/> object(s).
	/// To customize the behavior of this implementation, please use the partial <see cref="UserGroupProfileProviderBase"/> class.
	///</summary>
	public abstract class UserGroupProfileProviderBase : UserGroupProfileProviderBaseCore
	{
		#region Constructors
		
		///<summary>
		///  Initializes a new instance of the UserGroupProfileProviderBase class.
		///</summary>
		protected UserGroupProfileProviderBase() : base()
		{
		}
		#endregion
	} // end class
} // end namespace
