using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#region MeltaRex.NetTiers.Data.Bases namespace
namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueXuserInfoProviderBase"/> implementation.
	/// It exposes the methods associated with the abstract methods defined in the database.<br/>
	/// Use this base implementation for inherited classes to automatically supports two-phase updates.
	/// </summary>
	public abstract class DocumentPropertyValueXuserInfoProviderBase : DocumentPropertyValueXuserInfoProviderBaseCore
	{
		#region Contructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueXuserInfoProviderBase class.
		/// </summary>
		protected DocumentPropertyValueXuserInfoProviderBase() : base()
		{
		}
		#endregion
	}
} // end namespace
#endregion
