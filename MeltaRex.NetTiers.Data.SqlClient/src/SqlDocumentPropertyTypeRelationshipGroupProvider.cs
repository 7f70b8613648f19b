using System;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{	
	///  <summary>
	/// 
	///  This class is return a strongly typed collection.
	///  It Inherits from the SqlDocumentPropertyTypeRelationshipGroupProviderBase.
	///  </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlDocumentPropertyTypeRelationshipGroupProvider : SqlDocumentPropertyTypeRelationshipGroupProviderBase
	{
		/// <summary>
		/// All settings are handed to the base class. This class adds no members of its own, so it
		/// only exists as a type that can be created and used as a data object.
		/// </summary>
		public SqlDocumentPropertyTypeRelationshipGroupProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
			
		}

    } // end class - SqlDocumentPropertyTypeRelationshipGroupProvider
} // end namespace
