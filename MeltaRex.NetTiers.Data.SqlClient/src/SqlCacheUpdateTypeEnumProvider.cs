using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the CacheUpdateTypeEnumProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlCacheUpdateTypeEnumProvider : SqlCacheUpdateTypeEnumProviderBase
	{
		public SqlCacheUpdateTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
