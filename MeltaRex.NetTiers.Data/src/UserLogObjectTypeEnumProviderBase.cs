#region Using Directives
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class in the class hierarchy for any <see cref="UserLogObjectTypeEnumProviderBase"/> type.
	/// <remarks>
	/// <note type="caution">Do not modify this class as your changes may be overwritten if the code is regenerated.</note>
	/// </remarks>
	///</summary>
	public abstract class UserLogObjectTypeEnumProviderBase : UserLogObjectTypeEnumProviderBaseCore 
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogObjectTypeEnumProviderBase"/> class.
		/// </summary>
		protected UserLogObjectTypeEnumProviderBase() : base()
		{
		}
		#endregion Constructors	
	
	}
} // end namespace
