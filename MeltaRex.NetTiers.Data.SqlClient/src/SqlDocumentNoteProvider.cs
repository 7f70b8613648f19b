using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentNoteProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentNoteProvider : SqlDocumentNoteProviderBase
	{
		public SqlDocumentNoteProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
