#region Using Directives
using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	///An object representation of the 'DocumentInfoLegacyRecord' table.
	///</summary>	
	[CLSCompliant(true)]
	public class DocumentInfoLegacyRecordSortBuilder : SqlSortBuilder<DocumentInfoLegacyRecordColumn>
	{		
	
		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the DocumentInfoLegacyRecordSortBuilder class.
		///</summary>
		public DocumentInfoLegacyRecordSortBuilder() : base() { }
		
		#endregion Constructors

	}
}
