using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the IoViewUserLogProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlIoViewUserLogProvider : SqlIoViewUserLogProviderBase
	{
		public SqlIoViewUserLogProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
