#region Using Directives

using System.ComponentModel.DataAnnotations;

#endregion

namespace MeltaRex.NetTiers.Entities.Validation
{
	#region Custom Validation Delegates

	/// <summary>
	/// Represents the method that will handle a validation rule for a cutom event or event outside the entities.
	/// </summary>
	public delegate bool ValidationRuleHandler(object target, ValidationRuleArgs e);

	#endregion
}
