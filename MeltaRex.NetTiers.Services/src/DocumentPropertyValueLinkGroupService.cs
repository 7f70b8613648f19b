using System;
using System.Security.Principal;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	using Base = DocumentPropertyValueLinkGroupServiceBase;

	/// <summary>
	/// Contains the 'Service' interface for the DocumentPropertyValueLinkGroup business service
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupService : Base
    {
		/// <summary>
		/// The empty public parameterless constructor lets callers and tooling create the service
		/// with no arguments; all create, read, update and delete behaviour comes from the base
		/// service.
		/// </summary>
		public DocumentPropertyValueLinkGroupService()
		{
		}
    }
}
