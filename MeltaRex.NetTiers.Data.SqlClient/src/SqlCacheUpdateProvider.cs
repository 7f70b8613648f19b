using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the CacheUpdateProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlCacheUpdateProvider : SqlCacheUpdateProviderBase
	{
		public SqlCacheUpdateProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
