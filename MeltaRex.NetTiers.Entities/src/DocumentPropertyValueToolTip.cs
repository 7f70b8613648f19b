#region Using Directives
using System;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a DocumentPropertyValueToolTip entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueToolTip : DocumentPropertyValueToolTipBase
	{
		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		public DocumentPropertyValueToolTip()
			: base()
		{
		}
		#endregion Constructors
	}
}
