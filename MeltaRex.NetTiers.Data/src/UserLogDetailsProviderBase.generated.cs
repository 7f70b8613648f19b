using System.Data.SqlClient;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserLogDetailsProviderBase"/> implementation.
	/// It exposes predefined Query Methods (based on DEEP Loadings).
	///</summary>
	public abstract class UserLogDetailsProviderBase : UserLogDetailsProviderBaseCore
	{	} // end class
} // end namespace
