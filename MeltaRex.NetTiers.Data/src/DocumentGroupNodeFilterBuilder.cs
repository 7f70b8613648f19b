#region using directives

using System;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Xml.Xsl;
using System.Xml.XPath;

using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentGroupNodeFilterBuilder

	/// <summary>
	/// Builds plain SQL filter text over DocumentGroupNodeColumn values; the constructors only pass
	/// ignoreCase and useAnd through to the base builder.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentGroupNodeColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the DocumentGroupNodeFilterBuilder class.
		///</summary>
		public DocumentGroupNodeFilterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the DocumentGroupNodeFilterBuilder class.
		///</summary>
		public DocumentGroupNodeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the DocumentGroupNodeFilterBuilder class.
		///</summary>
		public DocumentGroupNodeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
				
		#endregion Constructors
	}
	
	#endregion DocumentGroupNodeFilterBuilder

	#region DocumentGroupNodeParameterBuilder

	/// <summary>
	/// Same column set as the filter builder, but it is built on ParameterizedSqlFilterBuilder, so
	/// values can travel as command parameters rather than as literal text.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeParameterBuilder : ParameterizedSqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentGroupNodeColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the DocumentGroupNodeParameterBuilder class.
		///</summary>
		public DocumentGroupNodeParameterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the DocumentGroupNodeParameterBuilder class.
		///</summary>
		public DocumentGroupNodeParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the DocumentGroupNodeParameterBuilder class.
		///</summary>
		public DocumentGroupNodeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
				
		#endregion Constructors
	}
	
	#endregion DocumentGroupNodeParameterBuilder
	
	#region DocumentGroupNodeSortBuilder

	/// <summary>
	/// Sort clauses over DocumentGroupNodeColumn; it has only a parameterless constructor, so every
	/// option is set through the base builder.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeSortBuilder : SqlSortBuilder<MeltaRex.NetTiers.Entities.DocumentGroupNodeColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the DocumentGroupNodeSortBuilder class.
		///</summary>
		public DocumentGroupNodeSortBuilder() : base() { }
		
		#endregion Constructors

	}
	
	#endregion DocumentGroupNodeSortBuilder
}
