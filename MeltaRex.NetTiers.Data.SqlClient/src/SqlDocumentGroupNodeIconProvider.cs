using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentGroupNodeIconProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentGroupNodeIconProvider : SqlDocumentGroupNodeIconProviderBase
	{
		public SqlDocumentGroupNodeIconProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
