#region Using Directives
using System;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for the <see cref="WorkflowActionEnumService"/>.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class WorkflowActionEnumServiceBase : EntityServiceBase<WorkflowActionEnum, WorkflowActionEnumKey>
	{
		/// <inheritdoc/>
		protected override EntityProviderBase<WorkflowActionEnum, WorkflowActionEnumKey> GetProvider(NetTiersProvider dataProvider)
		{
			return dataProvider.WorkflowActionEnumProvider;
		}

		/// <summary>
		/// Gets the action with the given name, or null.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionEnum GetByName(String _name)
		{
			SecurityContext.IsAuthorized("GetByName");
			return Execute(false, (tm, provider) => ((WorkflowActionEnumProviderBase)provider).GetByName(tm, _name));
		}
	}
}
