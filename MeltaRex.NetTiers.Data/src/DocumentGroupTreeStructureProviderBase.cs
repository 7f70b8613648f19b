namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentGroupTreeStructureProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentGroupTreeStructureProviderBase : DocumentGroupTreeStructureProviderBaseCore
	{
	}
}
