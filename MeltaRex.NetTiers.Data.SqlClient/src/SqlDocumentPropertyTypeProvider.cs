using System;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlDocumentPropertyTypeProvider
	
	/// <summary>
	/// This class is the Sql implementation of the <see cref="SqlDocumentPropertyTypeProviderBase"/> class.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlDocumentPropertyTypeProvider : SqlDocumentPropertyTypeProviderBase
	{
	    #region Constructor
	    /// <summary>
	    /// Creates a new instance of the <see cref="SqlDocumentPropertyTypeProvider"/> class.
	    /// </summary>
		public SqlDocumentPropertyTypeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	} // End Class

	#endregion
} // End Namespace
