using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the WorkflowLastProcesedProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlWorkflowLastProcesedProvider : SqlWorkflowLastProcesedProviderBase
	{
		public SqlWorkflowLastProcesedProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
