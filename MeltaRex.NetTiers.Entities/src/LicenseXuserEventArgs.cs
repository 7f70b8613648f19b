#region NetTiers using directives


#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///This Argument provide additional information about LicenseXuser
	///</summary>
	public delegate void LicenseXuserEventHandler(object sender, LicenseXuserEventArgs e);
}
