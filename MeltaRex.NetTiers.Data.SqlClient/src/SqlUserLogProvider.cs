using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Configuration.Provider;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using SqlProvider = MeltaRex.NetTiers.Data.SqlClient;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the Sql implementation of the <see cref="MeltaRex.NetTiers.Data.SqlClient.SqlUserLogProviderBase"/> class.<br/>
	/// It is marked with the <see cref="DataObjectAttribute"/> attribute to facilitate binding with an ObjectDataSource control.<br/> 
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlUserLogProvider : SqlUserLogProviderBase
	{
		
		/// <summary>
		/// Create a new Sql instance of the <see cref="SqlUserLogProviderBase"/> class.
		/// </summary>
		public SqlUserLogProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
	}
}
