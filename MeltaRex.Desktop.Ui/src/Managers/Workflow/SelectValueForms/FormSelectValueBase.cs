using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// A dialog that edits the value of one workflow trigger or action option. It opens on the
    /// option's stored value; after OK the caller stores GetGeneratedValue as the new value.
    /// </summary>
    public abstract class FormSelectValueBase : Form
    {
        public abstract string GetGeneratedValue();
    }
}
