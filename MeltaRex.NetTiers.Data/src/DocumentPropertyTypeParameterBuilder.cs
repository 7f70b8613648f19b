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
	public class DocumentPropertyTypeParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeColumn>
	{					
		#region Constructors

		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeParameterBuilder class.
		///</summary>
		public DocumentPropertyTypeParameterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeParameterBuilder class.
		///</summary>
		public DocumentPropertyTypeParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeParameterBuilder class.
		///</summary>
		public DocumentPropertyTypeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }		
		
		#endregion Constructors
	}
}
