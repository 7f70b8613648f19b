/*
 * Sets a styling colour on a lookup-list styling trigger when one of its sub-property values
 * matches the action's configured value. Three options are read: the value to match, the
 * sub-property type text and the colour. The type text is turned into a system name, and the
 * trigger's sub-property values are searched for an entry with that system name and a matching
 * display name. On a match the colour is written to the trigger's GetStylingColour; otherwise the
 * trigger is left unchanged. The method returns null.
 */
using WeifenLuo.WinFormsUI.Docking;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule;
using System;
using System.Collections.Generic;
using System.Drawing;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
	internal class AssignColourToParentPropertyIfSubPropertyEqualsValue : ActionClass
	{
		#region constructors

		internal AssignColourToParentPropertyIfSubPropertyEqualsValue()
		{
			WorkflowActionEnumData = WorkflowActionEnumList.Assign_colour_to_parent_property_if_sub_property_equals_value;
			Name = "AssignColourToParentPropertyIfSubPropertyEqualsValue";
		}

		#endregion

		#region public methods

		public override object RunCodeBlock(TriggerClass trigger)
		{
            // The trigger is cast directly, so any other trigger type throws InvalidCastException.
            List<PropValueAndType> subPropertyValues = ((OnStylingPropertyLookupListsTrigger)trigger).SubPropValuesForProperty;

			// FindAll(...)[0] takes the first matching option and throws
			// ArgumentOutOfRangeException when the option is not configured; the same holds for
			// the two lookups below.
			ActionOptionClass item = ActionOptionList.FindAll(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Sub_property_equals_value)[0];
			string subPropertyEqualsValue = item.Value;

            item = ActionOptionList.FindAll(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Select_sub_property_type)[0];
			string parentPropertyToGetListValueFrom = item.Value;

            item = ActionOptionList.FindAll(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Select_colour)[0];
			string colourToAssign = item.Value;

		    string systemName = CommonFunction.GetUserDefinedPropTypeSystemNameFromText(parentPropertyToGetListValueFrom);

            // Both sides are upper-cased, so a configured "Red" matches a display name of "RED".
            PropValueAndType subProperty = subPropertyValues.Find(val => val.Property_Type_System_Name == systemName && val.Value_Display_Name.ToUpper() == subPropertyEqualsValue.ToUpper());
			// The colour option holds a signed ARGB integer, for example "-65536" (0xFFFF0000),
			// which gives opaque red; a non-numeric value makes int.Parse throw.
			if (subProperty != null)
				((OnStylingPropertyLookupListsTrigger)trigger).GetStylingColour = Color.FromArgb(int.Parse(colourToAssign));
			
			return null;
		}

		#endregion
	}
}
