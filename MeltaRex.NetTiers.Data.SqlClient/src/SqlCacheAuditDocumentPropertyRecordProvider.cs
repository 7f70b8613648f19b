using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the CacheAuditDocumentPropertyRecordProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlCacheAuditDocumentPropertyRecordProvider : SqlCacheAuditDocumentPropertyRecordProviderBase
	{
		public SqlCacheAuditDocumentPropertyRecordProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
