using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentPropertyValueDataTypeProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentPropertyValueDataTypeProvider : SqlDocumentPropertyValueDataTypeProviderBase
	{
		public SqlDocumentPropertyValueDataTypeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
