using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the IoErrorProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlIoErrorProvider : SqlIoErrorProviderBase
	{
		public SqlIoErrorProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
