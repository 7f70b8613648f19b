using System.Collections.Generic;
using System.Drawing;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    /// <summary>
    /// Asks the "On styling property lookup lists" workflows for the colour of a lookup list entry
    /// from the sub-property values under it; an action sets the colour it finds.
    /// </summary>
    public class OnStylingPropertyLookupListsTrigger : TriggerClass
    {
        public OnStylingPropertyLookupListsTrigger(SessionBase state)
            : base(WorkflowTriggerEnumList.On_styling_property_lookup_lists, "On Styling Property Lookup Lists", state)
        {
        }

        public List<PropValueAndType> SubPropValuesForProperty { get; set; }

        public Color GetStylingColour { get; set; }
    }
}
