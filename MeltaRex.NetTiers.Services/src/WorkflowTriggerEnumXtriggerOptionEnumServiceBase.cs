/*
 * Ties the generic entity service to WorkflowTriggerEnumXtriggerOptionEnum: every query and save
 * comes from EntityServiceBase, and the only entity-specific part is which provider of the current
 * data provider it runs against.
 */
#region Using Directives
using System;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for the <see cref="WorkflowTriggerEnumXtriggerOptionEnumService"/>.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class WorkflowTriggerEnumXtriggerOptionEnumServiceBase : EntityServiceBase<WorkflowTriggerEnumXtriggerOptionEnum, WorkflowTriggerEnumXtriggerOptionEnumKey>
	{
		/// <inheritdoc/>
		protected override EntityProviderBase<WorkflowTriggerEnumXtriggerOptionEnum, WorkflowTriggerEnumXtriggerOptionEnumKey> GetProvider(NetTiersProvider dataProvider)
		{
			return dataProvider.WorkflowTriggerEnumXtriggerOptionEnumProvider;
		}
	}
}
