#region NetTiers using directives


#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///This Argument provide additional information about LicenseSlot
	///</summary>
	public delegate void LicenseSlotEventHandler(object sender, LicenseSlotEventArgs e);
}
