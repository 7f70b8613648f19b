using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="CacheUpdateProviderBase"/> implementation. It exposes predefined Data Access Methods (DAM), and is intended to be overridden to implements or extend the base functionalities.
	/// You create a single instance of <see cref="DataServiceProviderBase"/> per data table entity. Thus, for multiple entities, you will need to create the same number 
	/// of instance under the same host as <see cref="DataRepository"/>.
	/// 
	/// Note: The custom implemented methods must be placed into <see cref="CacheUpdateProviderBase"/>.
	///</summary>
	public abstract class CacheUpdateProviderBase : CacheUpdateProviderBaseCore
	{
			/// <summary>
			/// Protected because the class is abstract; only concrete providers derived from it
			/// construct it.
			/// </summary>
			protected CacheUpdateProviderBase()
			{
			}
	}
	
} // end namespace
