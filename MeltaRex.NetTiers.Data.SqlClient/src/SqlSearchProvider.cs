using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the SearchProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlSearchProvider : SqlSearchProviderBase
	{
		public SqlSearchProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
