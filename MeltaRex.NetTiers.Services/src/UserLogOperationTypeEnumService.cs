#region Using Directives
using System;
using System.Data.SqlClient;
using System.Data.Common;

using MeltaRex.NetTiers;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the 'Service' class for the entity 
	/// <see cref="UserLogOperationTypeEnum"/> instances.
	/// </summary>
	[CLSCompliant(true)]
	public class UserLogOperationTypeEnumService : UserLogOperationTypeEnumServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogOperationTypeEnumService"/> class.
		/// </summary>
		public UserLogOperationTypeEnumService() : base()
		{
		}

		#endregion
	}
}
