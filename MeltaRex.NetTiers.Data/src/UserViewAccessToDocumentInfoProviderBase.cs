#region Using Directives

using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="UserViewAccessToDocumentInfoProviderBase"/> implementation.
	/// It exposes predefined Find methods, but the implementation is not specified meaning that the class
	/// is not mapped to any particular persistent storage.
	///</summary>
	public abstract class UserViewAccessToDocumentInfoProviderBase : UserViewAccessToDocumentInfoProviderBaseCore
	{
	} // end class
} // end namespace
