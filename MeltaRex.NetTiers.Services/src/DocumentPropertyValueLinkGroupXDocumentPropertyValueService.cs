using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the 'Service' class for the entity-based table 'Document_Property_Value_Link_Group_X_Document_Property_Value'.
	/// This class is based off the DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase class which offers
	/// many convenient features such as logging, exception handling (through tiers).
	/// One advantage of .NetTiers generated code is that you can redefined the class completly by inheriting a generated base
	/// class. So don't hesitate to redefine any method to extend or replace the default behavior.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueService
		: DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueService"/> class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueService()
			: base()
		{
		}

		#endregion
	}
}
