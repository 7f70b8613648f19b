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
	///An object representation of the 'DocumentPropertyType' table. [No description found.]
	///</summary>	
	[CLSCompliant(true)]
	public class DocumentPropertyTypeFilterBuilder : SqlFilterBuilder<DocumentPropertyTypeColumn>
	{		
		#region Constructors
		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeFilterBuilder class.
		///</summary>
		public DocumentPropertyTypeFilterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeFilterBuilder class.
		///</summary>
		public DocumentPropertyTypeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeFilterBuilder class.
		///</summary>
		public DocumentPropertyTypeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors

	}
}
