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
	#region DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder

	/// <summary>
	/// Plain SQL filter text over DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn; the
	/// constructors only forward ignoreCase and useAnd to the base builder.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder class.
		///</summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder class.
		///</summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder class.
		///</summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
				
		#endregion Constructors
	}
	
	#endregion DocumentPropertyTypeRelationshipXdocumentPropertyValueFilterBuilder
}
