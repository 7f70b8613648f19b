using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentPropertyTypeCategoryProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentPropertyTypeCategoryProvider : SqlDocumentPropertyTypeCategoryProviderBase
	{
		public SqlDocumentPropertyTypeCategoryProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
