using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Entity=MeltaRex.NetTiers.Entities.DocumentGroupNode;
using EntityKey=MeltaRex.NetTiers.Entities.DocumentGroupNodeKey;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlDocumentGroupNodeProvider
		
	///<summary>
	/// This class is the SQL Server implementation of the data access logic for the DocumentGroupNode entity.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlDocumentGroupNodeProvider : SqlDocumentGroupNodeProviderBase
	{
		/// <summary>
		/// Passes all three settings unchanged to SqlDocumentGroupNodeProviderBase, which holds the
		/// connection behaviour; this constructor adds no checks or defaults, so null or empty
		/// values are the base's concern.
		/// </summary>
		public SqlDocumentGroupNodeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
	
	#endregion
}
