using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Service representation of the <c>LicenseSlot</c> domain object
	/// </summary>
	[CLSCompliant(true)]
	public class LicenseSlotService : LicenseSlotServiceBase
	{

	} // end class
} // end namespace
