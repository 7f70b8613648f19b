using System;
using System.ComponentModel;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Data Access Logic Component for the Document_Info table.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentInfoProvider : SqlDocumentInfoProviderBase
	{
		#region Constructors
	
		///<summary>
		/// Initializes a new instance of the SqlDocumentInfoProvider class.
		///</summary>
		public SqlDocumentInfoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	} // end class
} // end namespace
