using System;
using System.Transactions;
using System.Web;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;


namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The base service class to connect to the data class. This class is abstract.
	/// </summary>	
	[CLSCompliant(true)]
	public abstract class CacheUpdateTypeEnumServiceBase
	{
	}
} // end namespace
