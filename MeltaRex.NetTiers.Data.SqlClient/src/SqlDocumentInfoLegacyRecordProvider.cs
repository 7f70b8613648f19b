using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentInfoLegacyRecordProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentInfoLegacyRecordProvider : SqlDocumentInfoLegacyRecordProviderBase
	{
		public SqlDocumentInfoLegacyRecordProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
