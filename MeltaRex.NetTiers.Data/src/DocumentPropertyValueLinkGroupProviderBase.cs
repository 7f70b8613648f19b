using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueLinkGroupProviderBase"/> implementation.
	/// It exposes predefined set of functions to query and search for  <see cref="DocumentPropertyValueLinkGroup"/> object(s).
	/// To customize the behavior of this implementation, please use the partial <see cref="DocumentPropertyValueLinkGroupProviderBase"/> class.
	///</summary>
	public abstract class DocumentPropertyValueLinkGroupProviderBase : DocumentPropertyValueLinkGroupProviderBaseCore
	{
		#region Constructors
		
		///<summary>
		///  Initializes a new instance of the DocumentPropertyValueLinkGroupProviderBase class.
		///</summary>
		protected DocumentPropertyValueLinkGroupProviderBase() : base()
		{
		}
		#endregion
	} // end class
} // end namespace
