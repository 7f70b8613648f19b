#region Using Directives

using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class represents the base class of a provider for the <see cref="TextCasingEnum"/> DataSource with advanced CRUD functionality.
	///</summary>	
	public abstract class TextCasingEnumProviderBase : TextCasingEnumProviderBaseCore
	{
	  #region Base Core Properties
	  /// <summary>
	  /// This is protected, so only derived providers can construct it. It adds nothing to
	  /// TextCasingEnumProviderBaseCore.
	  /// </summary>
	  protected TextCasingEnumProviderBase() : base() {}
	  #endregion Base Core Properties
	}
} // end namespace
