using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentPropertyTypeDetailRecordProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentPropertyTypeDetailRecordProvider : SqlDocumentPropertyTypeDetailRecordProviderBase
	{
		public SqlDocumentPropertyTypeDetailRecordProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
