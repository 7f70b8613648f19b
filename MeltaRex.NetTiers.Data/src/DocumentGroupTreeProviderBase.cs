using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentGroupTreeProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentGroupTreeProviderBase : DocumentGroupTreeProviderBaseCore
	{
		
	} // end class
} // end namespace
