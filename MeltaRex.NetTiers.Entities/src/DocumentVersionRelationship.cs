/*
 * Declares DocumentVersionRelationship as an empty subclass whose members all come from
 * DocumentVersionRelationshipBase.
 */
#region Using Directives

using System;
using System.Runtime.Serialization.Formatters.Binary;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Serializable is not inherited, so the subclass must declare it itself.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentVersionRelationship : DocumentVersionRelationshipBase
	{	
	
	}
}
