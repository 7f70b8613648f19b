using System;
using System.ComponentModel;
using System.Data.Common;
using System.Linq.Expressions;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the SQL Server 'data access' class for the 'DocumentPropertyValue' entity.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlDocumentPropertyValueProvider : SqlDocumentPropertyValueProviderBase
	{
		#region Provider Constructors

		/// <summary>
		/// Initializes a new instance of the SqlDocumentPropertyValueProvider class.
		/// </summary>
		public SqlDocumentPropertyValueProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
