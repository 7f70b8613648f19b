using System.Data.SqlClient;
using System.Data.SqlTypes;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// The base class of all UserGroupProviderBase implementations.
	///</summary>
	public abstract class UserGroupProviderBase : UserGroupProviderBaseCore
	{
	}
} // end namespace
