using System;
using System.Windows.Forms;
using MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition;

namespace MeltaRex.Desktop.Ui.Controls
{
    /// <summary>
    /// Picks how a workflow compares a property value: the condition, stored as the number of its
    /// SelectSearchTextTypeEnum member, and whether the comparison is case sensitive.
    /// </summary>
    public partial class UcWorkflowValueCondition : UserControl
    {
        public UcWorkflowValueCondition()
        {
            InitializeComponent();
            foreach (var condition in Enum.GetValues(typeof(SelectSearchTextTypeEnum)))
                cmbCondition.Items.Add(condition);
            cmbCondition.SelectedIndex = 0;
        }

        internal int GetConditionEnumId()
        {
            return (int)(SelectSearchTextTypeEnum)cmbCondition.SelectedItem;
        }

        /// <summary>
        /// Takes the stored number; text that is not a number leaves the condition unchanged.
        /// </summary>
        internal void SetCondition(string conditionEnumId)
        {
            int id;
            if (int.TryParse(conditionEnumId, out id))
                cmbCondition.SelectedItem = (SelectSearchTextTypeEnum)id;
        }

        internal bool GetIsCaseSensitive()
        {
            return chkIsCaseSensitive.Checked;
        }

        internal void SetIsCaseSensitive(string isCaseSensitive)
        {
            bool value;
            if (bool.TryParse(isCaseSensitive, out value))
                chkIsCaseSensitive.Checked = value;
        }
    }
}
