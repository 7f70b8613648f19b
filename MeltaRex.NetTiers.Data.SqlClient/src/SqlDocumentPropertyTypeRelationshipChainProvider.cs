using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentPropertyTypeRelationshipChainProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentPropertyTypeRelationshipChainProvider : SqlDocumentPropertyTypeRelationshipChainProviderBase
	{
		public SqlDocumentPropertyTypeRelationshipChainProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
