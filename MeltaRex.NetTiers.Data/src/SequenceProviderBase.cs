#region Using Directives

using System.Data.SqlClient;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="SequenceProviderBase"/> implementation.
	/// </summary>
	public abstract class SequenceProviderBase : SequenceProviderBaseCore
	{
	} // end class
}
