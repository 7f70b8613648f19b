#region using directives

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	///This class is the SqlClient Data Access Logic Component for the DocumentLog business entity/object.
	///It extends the base class SqlDocumentLogProviderBase and inherits default implementation.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlDocumentLogProvider : SqlDocumentLogProviderBase
	{
		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the "SqlClient.SqlDocumentLogProvider"	class.
		///</summary>
		/// <param name="connectionString">The connection used to acces the underlying database.</param>
		/// <param name="useStoredProcedure">Specifies whether or not stored procedure should be used when accessing the underlying database.</param>
		/// <param name="providerInvariantName">The ADO.Net provider invariant name used to create the underlying DbProviderFactory.</param>
		public SqlDocumentLogProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion Constructors
	}//End Class

} // end namespace
