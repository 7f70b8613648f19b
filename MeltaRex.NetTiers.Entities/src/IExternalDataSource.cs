#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object ExternalDataSource
	///</summary>
	public interface IExternalDataSource
	{
		#region Properties
	
		/// <summary>
		/// Internal id, for backward compatibility.
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Id {get; set;}
		
		/// <summary>
		/// Name of external data source.
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// UDL connection string, if exsits supersedes web.config and connection name
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string UdlConnectionString {get; set;}
		
		/// <summary>
		/// Command/Sp Text to execute upon search
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string SqlCommandText {get; set;}
		
		/// <summary>
		/// Xml containing field name and .net type pairs.
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string SearchParamPropTypesXml {get; set;}
		
		/// <summary>
		/// Wheter data is stored in a Sql Server, MS Excel, MS Access ... so connection sring can be generated.
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short TypeId {get; set;}
		
		/// <summary>
		/// URL/Web service method to invoke to search for records.
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Url {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy of the row, so callers must cast it back; Id, Name,
		/// UdlConnectionString, SqlCommandText, SearchParamPropTypesXml, TypeId and Url are the
		/// fields that make up its state, and TypeId is a SMALLINT that selects which kind of store
		/// the connection is built for.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
