using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the ExternalDataSourceTypeEnumProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlExternalDataSourceTypeEnumProvider : SqlExternalDataSourceTypeEnumProviderBase
	{
		public SqlExternalDataSourceTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
