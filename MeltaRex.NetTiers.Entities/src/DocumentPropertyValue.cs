#region Using Directives

using System;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class represents a document property value entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValue : DocumentPropertyValueBase
	{
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValue"/> class.
		/// </summary>
		public DocumentPropertyValue() : base() {}
		#endregion
	
	}
}
