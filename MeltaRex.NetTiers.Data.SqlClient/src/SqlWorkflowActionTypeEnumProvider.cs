using System;
using System.ComponentModel;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the WorkflowActionTypeEnumProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlWorkflowActionTypeEnumProvider : SqlWorkflowActionTypeEnumProviderBase
	{
		public SqlWorkflowActionTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
