#region Using Directives
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentInfoProviderBase"/> implementation.
	///</summary>
	///<remarks>
	///	All custom DocumentInfoProvider should inherit from this class.
	///</remarks>
	public abstract class DocumentInfoProviderBase : DocumentInfoProviderBaseCore
	{
		#region Constructors
		///<summary>
		///		Initializes a new instance of the <see cref="DocumentInfoProviderBase"/> class.
		///</summary>
		protected DocumentInfoProviderBase() { }
		#endregion
	}
	
} // end namespace
