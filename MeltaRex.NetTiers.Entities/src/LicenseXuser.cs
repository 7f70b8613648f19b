using System;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// A record of the LicenseXuser table; its columns and behaviour are in <see cref="LicenseXuserBase"/>.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class LicenseXuser : LicenseXuserBase
	{
		///<summary>
		/// Creates a new record.
		///</summary>
		public LicenseXuser()
		{
		}
	}
}
