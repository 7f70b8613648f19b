using System;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentLock"/> class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentLock : DocumentLockBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLock"/> class.
		/// </summary>
		public DocumentLock() : base()
		{
		}
		#endregion		
	}
}
