#region Using Directives

using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

using MeltaRex.NetTiers.Services;




#endregion


namespace MeltaRex.NetTiers.Services
{
	#region DocumentPropertyTypeRelationshipServiceBase
	/// <summary>
	/// Represents the service class to work with <see cref="DocumentPropertyTypeRelationship"/> objects.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipService : DocumentPropertyTypeRelationshipServiceBase
	{
	} // end class
	#endregion
} // end namespace
