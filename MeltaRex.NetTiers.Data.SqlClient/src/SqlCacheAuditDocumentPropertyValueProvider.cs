using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the CacheAuditDocumentPropertyValueProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlCacheAuditDocumentPropertyValueProvider : SqlCacheAuditDocumentPropertyValueProviderBase
	{
		public SqlCacheAuditDocumentPropertyValueProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
