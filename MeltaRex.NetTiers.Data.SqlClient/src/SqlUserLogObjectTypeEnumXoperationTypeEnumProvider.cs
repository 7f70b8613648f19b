using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the UserLogObjectTypeEnumXoperationTypeEnumProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlUserLogObjectTypeEnumXoperationTypeEnumProvider : SqlUserLogObjectTypeEnumXoperationTypeEnumProviderBase
	{
		public SqlUserLogObjectTypeEnumXoperationTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
