using System.Data.SqlClient;

using MeltaRex.NetTiers;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeFormStormFieldProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentPropertyTypeFormStormFieldProviderBase : DocumentPropertyTypeFormStormFieldProviderBaseCore
	{
	} // end class
} // end namespace
