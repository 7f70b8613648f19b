/*
 * Declares CacheUpdate, which adds nothing to CacheUpdateBase's fields and behavior.
 */
#region Using Directives

using System;
using System.Runtime.Serialization.Formatters.Binary;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Serializable is not inherited from the base class, so it is declared here.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class CacheUpdate : CacheUpdateBase
	{	
	
	}
}
