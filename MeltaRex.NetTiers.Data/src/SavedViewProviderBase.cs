#region Using directives

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="SavedViewProviderBase"/> implementation.
	/// It exposes predefined Select By and Delete By functions corresponding to common uses cases based on primary keys or any unique indexes.
	/// Please use this class when you want to extend the <see cref="SavedViewProviderBase"/> class.
	///</summary>
	public abstract class SavedViewProviderBase : SavedViewProviderBaseCore
	{
	} // end class
} // end namespace
