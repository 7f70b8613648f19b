using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Data Access Logic Component for the Sql Data Access provider.
	///</summary>
	/// <remarks>It calls on the data source to deliver and save values (domain or entity objects).</remarks>
	/// <remarks>
	///   <para>History</para>
	///   <par>
	///   	<list type="">
	///   		<item>
	///   			<term>Date Created: 29/09/2012</term>
	///   		</item>
	///   	</list>
	///   </par>
	///</remarks>
	
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlHtmlDocumentTemplateProvider : SqlHtmlDocumentTemplateProviderBase
	{
		/// <summary>
		/// The connection string, stored-procedure flag and provider invariant name are passed
		/// unchanged to the base class, which holds all the behaviour.
		/// </summary>
		public SqlHtmlDocumentTemplateProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
	}
}
