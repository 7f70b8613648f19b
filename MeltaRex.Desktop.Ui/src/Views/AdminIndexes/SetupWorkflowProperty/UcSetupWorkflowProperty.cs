using MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupProperty;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupWorkflowProperty
{
    /// <summary>
    /// Lists and edits the workflow property types, the built-in properties that workflows set
    /// (assigned to, status, ...), as the user-defined setup does for its types.
    /// </summary>
    public class UcSetupWorkflowProperty : UcSetupUserDefinedProperty
    {
        protected override PropType.EnumPropertyCategory Category
        {
            get { return PropType.EnumPropertyCategory.Workflow; }
        }
    }
}
