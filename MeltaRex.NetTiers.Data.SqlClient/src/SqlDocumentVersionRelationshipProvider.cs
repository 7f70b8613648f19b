using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentVersionRelationshipProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentVersionRelationshipProvider : SqlDocumentVersionRelationshipProviderBase
	{
		public SqlDocumentVersionRelationshipProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
