#region NetTiers using directives

using System;

using NetTiers = MeltaRex.NetTiers;
using NetTiersEntity = MeltaRex.NetTiers.Entities;
using NetTiersData = MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the Service class for the <see cref="NetTiersEntity.DocumentPropertyTypeRelationshipChain"/> object.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipChainService : DocumentPropertyTypeRelationshipChainServiceBase
	{
	}
}
