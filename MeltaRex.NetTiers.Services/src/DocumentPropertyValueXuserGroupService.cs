/*
 * Copies one display name onto each property value linked to a user group, by reading the group's
 * association rows, then loading, renaming and saving each linked value.
 */
#region Using Directives
using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;
#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// Class that exposes data access methods for the <c>DocumentPropertyValueXuserGroup</c> entity.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserGroupService : DocumentPropertyValueXuserGroupServiceBase
	{
		public void UpdateAllPropValueDisplayNames(short groupId, string displayName)
		{
			// With no associations, the loop does nothing and no value changes.
			var groupAssociations = GetByGroupId(groupId);

			DocumentPropertyValueService propValueService = new DocumentPropertyValueService();
			foreach (DocumentPropertyValueXuserGroup groupAssociation in groupAssociations)
			{
				var propValue = propValueService.GetByPropertyValueId(groupAssociation.ValueId);
				propValue.PropertyValueDisplayName = displayName;
				// Saves each value as soon as it is renamed, one Update call per association.
				propValueService.Update(propValue);
			}
		}
	}
}
