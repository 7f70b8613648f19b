#region Using Directives

using System;
using System.Data.SqlClient;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlLicenseXuserProvider
	
	/// <summary>
	/// This class is the datasource for LicenseXuser.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlLicenseXuserProvider : SqlLicenseXuserProviderBase
	{
		#region Constructors

		///<summary>
		/// Creates a new <see cref="SqlLicenseXuserProvider"/> instance.
		///</summary>
		public SqlLicenseXuserProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	} // end class
	#endregion
} // end namespace
