#region Using Directives

using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the datasource for TextCasingEnum.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlTextCasingEnumProvider : SqlTextCasingEnumProviderBase
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTextCasingEnumProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param> 
		/// <param name="useStoredProcedure">if set to <c>true</c> to use stored procedure.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlTextCasingEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
