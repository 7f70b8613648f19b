using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the LicenseSlotProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlLicenseSlotProvider : SqlLicenseSlotProviderBase
	{
		public SqlLicenseSlotProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
