#region Using Directives

using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The ParameterBuilder data access utility class that provides helper methods to 
	///	create command parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn>
	{	        
		#region Constructors
		
		/// <summary>
		///		Creates a new instance of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder() : base()
		{
		}
		
		/// <summary>
		///		Creates a new instance of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Compare string case insensitive.</param>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		///		Creates a new instance of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Compare string case insensitive.</param>
		/// <param name="useAnd">Use AND to terminate SQL Where clause. Otherwise, OR.</param>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
		
    }//End Class

} //end namespace
