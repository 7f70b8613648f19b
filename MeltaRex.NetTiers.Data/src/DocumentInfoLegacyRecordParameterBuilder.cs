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
	public class DocumentInfoLegacyRecordParameterBuilder : ParameterizedSqlFilterBuilder<DocumentInfoLegacyRecordColumn>
	{					
		#region Constructors

		///<summary>
		/// Initializes a new instance of the DocumentInfoLegacyRecordParameterBuilder class.
		///</summary>
		public DocumentInfoLegacyRecordParameterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the DocumentInfoLegacyRecordParameterBuilder class.
		///</summary>
		public DocumentInfoLegacyRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the DocumentInfoLegacyRecordParameterBuilder class.
		///</summary>
		public DocumentInfoLegacyRecordParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }		
		
		#endregion Constructors
	}
}
