using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;


namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the concrete service layer implementation for DocumentPropertyTypeRelationshipXdocumentPropertyValue. It inherits its behaviour from <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueServiceBase"/>.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipXdocumentPropertyValueService : DocumentPropertyTypeRelationshipXdocumentPropertyValueServiceBase
	{	
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the DocumentPropertyTypeRelationshipXdocumentPropertyValueService class.
		/// </summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueService() 
		{
		}
		#endregion Constructors
	}
	
} // end namespace
