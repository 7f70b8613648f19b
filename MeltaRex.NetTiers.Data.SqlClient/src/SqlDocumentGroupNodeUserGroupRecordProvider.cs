using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentGroupNodeUserGroupRecordProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentGroupNodeUserGroupRecordProvider : SqlDocumentGroupNodeUserGroupRecordProviderBase
	{
		public SqlDocumentGroupNodeUserGroupRecordProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
