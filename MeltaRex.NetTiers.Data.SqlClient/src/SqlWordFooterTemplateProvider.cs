using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the WordFooterTemplateProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlWordFooterTemplateProvider : SqlWordFooterTemplateProviderBase
	{
		public SqlWordFooterTemplateProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
