#region Using Directives

using System;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.ComponentModel;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{	
	/// <summary>
	/// This class is the Sql implementation of the <see cref="DocumentGroupTreeStructureProviderBase"/> class.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlDocumentGroupTreeStructureProvider : SqlDocumentGroupTreeStructureProviderBase
	{	
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlDocumentGroupTreeStructureProvider"/> instance.
		/// </summary>
		public SqlDocumentGroupTreeStructureProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		#endregion Constructors	
	}
}
