using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentAdditionalXmlTypeProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentAdditionalXmlTypeProvider : SqlDocumentAdditionalXmlTypeProviderBase
	{
		public SqlDocumentAdditionalXmlTypeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
