using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the UserLogDetailsProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlUserLogDetailsProvider : SqlUserLogDetailsProviderBase
	{
		public SqlUserLogDetailsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
