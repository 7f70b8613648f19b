using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentPropertyTypeFormStormFieldProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentPropertyTypeFormStormFieldProvider : SqlDocumentPropertyTypeFormStormFieldProviderBase
	{
		public SqlDocumentPropertyTypeFormStormFieldProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
