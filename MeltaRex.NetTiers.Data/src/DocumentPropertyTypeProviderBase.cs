using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeProviderBase"/> implementation.
	/// The provider class is descendant from this class.
	/// </summary>
	public abstract class DocumentPropertyTypeProviderBase : DocumentPropertyTypeProviderBaseCore
	{
	}
} // end namespace
