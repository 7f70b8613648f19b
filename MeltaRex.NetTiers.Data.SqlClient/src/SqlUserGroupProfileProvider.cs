using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the UserGroupProfileProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlUserGroupProfileProvider : SqlUserGroupProfileProviderBase
	{
		public SqlUserGroupProfileProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
