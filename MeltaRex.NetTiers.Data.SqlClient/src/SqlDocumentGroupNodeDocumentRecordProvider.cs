/*
 * Supplies a concrete SQL provider class that adds no behaviour of its own, so all its data access
 * comes from the inherited base class.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the SQL implementation of the DocumentGroupNodeDocumentRecordProviderBase
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlDocumentGroupNodeDocumentRecordProvider : SqlDocumentGroupNodeDocumentRecordProviderBase
	{
		#region Constructor
        /// <summary>
        /// Forwards the connection string, stored-procedure flag and provider invariant name to the
        /// base constructor unchanged, without checking them.
        /// </summary>
        public SqlDocumentGroupNodeDocumentRecordProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            :base ( connectionString,  useStoredProcedure,  providerInvariantName)
        {
        }
		#endregion
	}

}
