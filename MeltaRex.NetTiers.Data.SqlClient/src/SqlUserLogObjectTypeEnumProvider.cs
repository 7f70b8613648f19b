using System;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlUserLogObjectTypeEnumProvider

	///<summary>
	///	Provide Data Access Methods for the UserLogObjectTypeEnum. 
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class SqlUserLogObjectTypeEnumProvider : SqlUserLogObjectTypeEnumProviderBase
	{
		#region Constructs

		/// <summary>
		/// Creates a new <see cref="SqlUserLogObjectTypeEnumProvider"/> instance.
		/// </summary>
		public SqlUserLogObjectTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
	
	#endregion
}
