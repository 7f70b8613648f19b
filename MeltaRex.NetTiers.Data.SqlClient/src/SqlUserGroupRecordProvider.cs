using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the UserGroupRecordProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlUserGroupRecordProvider : SqlUserGroupRecordProviderBase
	{
		public SqlUserGroupRecordProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
