using System.Data.SqlClient;




using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="UserLogDetailsXmlProviderBase"/> implementation.
	/// </summary>
	public abstract class UserLogDetailsXmlProviderBase : UserLogDetailsXmlProviderBaseCore
	{		
	} // end class
} // end namespace
