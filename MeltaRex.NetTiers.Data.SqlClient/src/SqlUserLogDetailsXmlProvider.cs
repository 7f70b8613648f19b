using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the UserLogDetailsXmlProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlUserLogDetailsXmlProvider : SqlUserLogDetailsXmlProviderBase
	{
		public SqlUserLogDetailsXmlProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
