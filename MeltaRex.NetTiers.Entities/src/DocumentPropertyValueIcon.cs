#region Using Directives
using System;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a single entity in the database.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class DocumentPropertyValueIcon : DocumentPropertyValueIconBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIcon"/> class.
		/// </summary>
		public DocumentPropertyValueIcon() : base() {}

		#endregion
	}
}
