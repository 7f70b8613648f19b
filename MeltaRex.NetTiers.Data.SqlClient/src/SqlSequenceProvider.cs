/*
 * Exposes the SQL Server provider for Sequence entities and adds no behaviour of its own. Its
 * constructor hands the connection string, stored-procedure flag and provider invariant name to
 * SqlSequenceProviderBase, whose data methods read them.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using System.ComponentModel;

using MeltaRex.NetTiers.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{		
	/// <summary>
	/// This class is the Sql implementation of the SequenceProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlSequenceProvider : SqlSequenceProviderBase
	{
		public SqlSequenceProvider(string connectionString,
			bool useStoredProcedure,
			string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
