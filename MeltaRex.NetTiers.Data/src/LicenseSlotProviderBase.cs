namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="LicenseSlotProviderBase"/> implementation.
	/// </summary>
	public abstract class LicenseSlotProviderBase : LicenseSlotProviderBaseCore
	{
	} // end class
}
