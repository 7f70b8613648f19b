using System;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.NetTiers.Services
{
	#region UserLogObjectTypeEnumService
	///<summary>
	/// Service for <see cref="UserLogObjectTypeEnum"/> entities, based on <see cref="UserLogObjectTypeEnumServiceBase"/>.
	///</summary>
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumService : UserLogObjectTypeEnumServiceBase
	{
		///<summary>
		/// Initializes a new instance of the <see cref="UserLogObjectTypeEnumService"/> class.
		///</summary>
		public UserLogObjectTypeEnumService()
		{
		}
	}
	#endregion
}
