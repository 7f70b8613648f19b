#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Xsl;
using System.Xml.XPath;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the concrete Sql provider for system information, built on <see cref="SqlSystemInformationProviderBase"/>.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlSystemInformationProvider : SqlSystemInformationProviderBase
	{
		/// <summary>
		/// All behaviour comes from the base class; this only passes through the connection
		/// settings.
		/// </summary>
		public SqlSystemInformationProvider(string connectionString, bool useStoredProcedure, string providerInvariantName): base(connectionString, useStoredProcedure, providerInvariantName) { }	
	} // SProc System Information Provider End
} // end namespace
