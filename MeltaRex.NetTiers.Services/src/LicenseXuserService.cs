namespace MeltaRex.NetTiers.Services
{
	using System;
	/// <summary>
	/// Represents the Service class for the <see cref="LicenseXuser"/> type.
	/// </summary>
	[System.CLSCompliant(true)] 
	public class LicenseXuserService : LicenseXuserServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseXuserService"/> class.
		/// </summary>
		public LicenseXuserService() : base()
		{
		}
	}
}
