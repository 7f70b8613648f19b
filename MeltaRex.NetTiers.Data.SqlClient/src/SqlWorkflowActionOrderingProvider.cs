using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the WorkflowActionOrderingProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlWorkflowActionOrderingProvider : SqlWorkflowActionOrderingProviderBase
	{
		public SqlWorkflowActionOrderingProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
