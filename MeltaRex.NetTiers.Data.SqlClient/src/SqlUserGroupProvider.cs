#region Using Directives
using System;
using System.Data.Common;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.SqlClient; 
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the IUserGroupProvider interface.
	/// This class is used to communicate with the datastore exposing IBusinessObject that are retrieved from the datastore.
	/// The actual manipulation of IBusinessObject objects is done in the UserGroupLogic class which is the Business Logic Tier.
	/// </summary>
    [CLSCompliant(true)]
    [DataObject]
	public class SqlUserGroupProvider : SqlUserGroupProviderBase
	{
		#region Constructors

        /// <summary>
        /// Create an instance of SqlUserGroupProvider using a DatabaseUtilit for accessing the database.
        /// </summary>
        /// <param name="connectionString">The connection string used to access the datastore.</param>
        /// <param name="useStoredProcedure">A boolean indicating if stored procedures should be used to access the database.</param>
        /// <param name="providerInvariantName">The .NET invariant name of the database provider e.g. System.Data.SqlClient.</param>
        public SqlUserGroupProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
        {
        }
		#endregion			
	}
}
