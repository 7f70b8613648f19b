using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the WorkflowActionOptionEnumProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlWorkflowActionOptionEnumProvider : SqlWorkflowActionOptionEnumProviderBase
	{
		public SqlWorkflowActionOptionEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
