#region NetTiers Namespaces

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	#region DocumentPropertyTypeAutoIdProviderBaseCore
	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeAutoIdProviderBase"/> implementation.
	/// It exposes the methods to delete, get, insert and update items.
	/// </summary>
	public abstract class DocumentPropertyTypeAutoIdProviderBase : DocumentPropertyTypeAutoIdProviderBaseCore
	{
	}
	
	#endregion
}
