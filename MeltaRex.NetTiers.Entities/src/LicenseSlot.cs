#region Using Directives
using System;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region LicenseSlotBase
	/// <summary>
	/// Class of typed entity LicenseSlot
	/// </summary>
	[CLSCompliant(true), Serializable]
	public class LicenseSlot : LicenseSlotBase
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseSlot"/> class.
		/// </summary>
		public LicenseSlot()
		{
		}

		#endregion Constructors
	}
	#endregion LicenseSlotBase
}
