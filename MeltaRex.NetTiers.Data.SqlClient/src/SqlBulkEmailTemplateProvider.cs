using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the BulkEmailTemplateProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlBulkEmailTemplateProvider : SqlBulkEmailTemplateProviderBase
	{
		public SqlBulkEmailTemplateProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
