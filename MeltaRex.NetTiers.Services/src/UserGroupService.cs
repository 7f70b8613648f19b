#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the DataRepository.UserGroupProvider class that provides
	/// data manipulation methods for UserGroup.
	///</summary>
	[CLSCompliant(true)]
	public class UserGroupService : UserGroupServiceBase
	{
		
	}
}
