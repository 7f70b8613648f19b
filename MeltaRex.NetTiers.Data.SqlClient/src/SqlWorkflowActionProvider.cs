#region Using Directives

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml.XPath;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the WorkflowActionProviderBase class
	/// </summary>
	[DataObject(true), CLSCompliant(true)]
	public class SqlWorkflowActionProvider : SqlWorkflowActionProviderBase
	{
		#region Constructors
		/// <summary>
		/// This constructor creates the provider object.
		/// </summary>
		/// <param name="connectionString">Database connection string used to connect to the Sql database.</param>
		/// <param name="useStoredProcedure">Indicates whether stored procedures or hardcoded Sql commands should be used when accessing the database.</param>
		/// <param name="providerInvariantName">The .NET Framework data provider used to connect to the data store.</param>
		public SqlWorkflowActionProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}//End Class
} // end namespace
