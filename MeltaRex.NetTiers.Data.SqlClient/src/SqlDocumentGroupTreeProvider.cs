using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentGroupTreeProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentGroupTreeProvider : SqlDocumentGroupTreeProviderBase
	{
		public SqlDocumentGroupTreeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
