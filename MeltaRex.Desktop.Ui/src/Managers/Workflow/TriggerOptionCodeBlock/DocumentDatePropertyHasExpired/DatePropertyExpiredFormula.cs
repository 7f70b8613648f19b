/*
 * Trigger option for the date-property-expired formula trigger; its static helper turns the
 * leading part of a '+'-separated formula text into the property type it names.
 */
using System;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerOptionCodeBlock.DocumentDatePropertyHasExpired
{
    public class DatePropertyExpiredFormula : TriggerOptionClass
    {
        
        internal PropType IndexType = null;
         internal DatePropertyExpiredFormula()
         {
             // The constructor fixes the trigger kind, so every instance reports the same enum
             // value.
             WorkflowTriggerOptionEnumData = WorkflowTriggerOptionEnumList.Date_Property_Expired_Formula;   
         }

         internal static PropType GetPropertyTypeFromFormula(string formula)
         {
             if (string.IsNullOrWhiteSpace(formula))
                 return null;

             // Only the segment before the first '+' is looked up, so for "Due Date+30" the text
             // "Due Date" goes to CommonFunction.GetPropTypeFromText; a formula with no '+' is
             // looked up whole, and a name that resolves to nothing gives null.
             string[] result = formula.Split(new[] {'+'});
             if (result.Length == 0) return null;
             PropType propertyTypeToAdd = CommonFunction.GetPropTypeFromText(result[0]);  
             if (propertyTypeToAdd == null)return null;
             return propertyTypeToAdd;

         }

    }

}
