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
	public class DocumentInfoLegacyRecordFilterBuilder : SqlFilterBuilder<DocumentInfoLegacyRecordColumn>
	{		
		#region Constructors
		///<summary>
		/// Initializes a new instance of the DocumentInfoLegacyRecordFilterBuilder class.
		///</summary>
		public DocumentInfoLegacyRecordFilterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the DocumentInfoLegacyRecordFilterBuilder class.
		///</summary>
		public DocumentInfoLegacyRecordFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the DocumentInfoLegacyRecordFilterBuilder class.
		///</summary>
		public DocumentInfoLegacyRecordFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors

	}
}
