using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DbVersionProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDbVersionProvider : SqlDbVersionProviderBase
	{
		public SqlDbVersionProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
