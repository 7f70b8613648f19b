#region Using Directives
using System;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for the <see cref="UserLogOperationTypeEnumService"/>.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class UserLogOperationTypeEnumServiceBase : EntityServiceBase<UserLogOperationTypeEnum, UserLogOperationTypeEnumKey>
	{
		/// <inheritdoc/>
		protected override EntityProviderBase<UserLogOperationTypeEnum, UserLogOperationTypeEnumKey> GetProvider(NetTiersProvider dataProvider)
		{
			return dataProvider.UserLogOperationTypeEnumProvider;
		}
	}
}
