using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the '<c>CacheAuditDocumentPropertyValue</c>' table. [No description found]
	///</summary>
	[CLSCompliant(true)]	
	[Serializable]
	public class CacheAuditDocumentPropertyValue : CacheAuditDocumentPropertyValueBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyValue"/> class.
		/// </summary>
		public CacheAuditDocumentPropertyValue()
		{
		}
	}
}
