using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#region Custom Using

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	///	Base class for any CacheUpdateTypeEnum provider implementation.
	///	Custom provider logic can be added here.
	///</summary>
	public abstract class CacheUpdateTypeEnumProviderBase : CacheUpdateTypeEnumProviderBaseCore
	{
	}
} // end namespace
