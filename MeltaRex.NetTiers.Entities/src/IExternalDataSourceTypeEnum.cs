#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object ExternalDataSourceTypeEnum
	///</summary>
	public interface IExternalDataSourceTypeEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Id {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. ExternalDataSourceCollection holds the
		/// data sources whose TypeId equals this Id, so changing Id breaks that link for the rows
		/// already attached.
		/// </summary>
		object Clone();
		
		/// <summary>
		/// Gets the TList&lt; ExternalDataSource &gt; collection of properties related to this type.
		/// </summary>
		TList<ExternalDataSource> ExternalDataSourceCollection {get; set;}

 		#endregion
	}
}
