#region Using Directives

using System;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the <c>ExternalDataSource</c> class.
	/// </summary>	
	[Serializable]
	[CLSCompliant(true)]
	public class ExternalDataSource : ExternalDataSourceBase
	{
	}
}
