using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentAdditionalXmlProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentAdditionalXmlProvider : SqlDocumentAdditionalXmlProviderBase
	{
		public SqlDocumentAdditionalXmlProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
