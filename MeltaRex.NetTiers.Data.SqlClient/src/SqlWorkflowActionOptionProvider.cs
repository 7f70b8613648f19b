using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the WorkflowActionOptionProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlWorkflowActionOptionProvider : SqlWorkflowActionOptionProviderBase
	{
		public SqlWorkflowActionOptionProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
