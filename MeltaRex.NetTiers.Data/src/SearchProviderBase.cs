#region Using Directives
using System.Data.Common;
using System.Xml.XPath;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any Search data provider implementation.
	/// </summary>
	public abstract class SearchProviderBase : SearchProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the SearchProviderBase class.
		/// </summary>
		protected SearchProviderBase() { }
	}
}
