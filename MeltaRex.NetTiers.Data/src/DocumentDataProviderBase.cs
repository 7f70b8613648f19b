using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// This class is the base class for the <see cref="DocumentDataProvider"/> implementations.
	/// </summary>
	/// <remarks>
	/// This class lets you implement a generic DataProvider layer to map <br />
	/// all unimplemented sub Typed EntityProviderBase of the generation.<br />
	/// </remarks>
#if NETFRAMEWORK_3_5
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
#endif
	public abstract class DocumentDataProviderBase : DocumentDataProviderBaseCore
	{
		protected DocumentDataProviderBase() : base()
		{
		}
	}
}
