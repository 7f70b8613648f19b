using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentAdditionalXmlTypeProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentAdditionalXmlTypeProviderBase : DocumentAdditionalXmlTypeProviderBaseCore
	{
		
	} // end class
} // end namespace
