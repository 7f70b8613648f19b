using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the ExternalDataSourceProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlExternalDataSourceProvider : SqlExternalDataSourceProviderBase
	{
		public SqlExternalDataSourceProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
