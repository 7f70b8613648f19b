#region Using Directives
using System;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class for <see cref="DocumentPropertyValueProviderBaseCore"/> that
	/// is the base class for all DocumentPropertyValue Data Access Object implementations.
	///</summary>
	public abstract class DocumentPropertyValueProviderBase : DocumentPropertyValueProviderBaseCore
	{
	} // end class

} // end namespace
