using System;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Asks for the name, tool tip, data type and text colour of a property type: a new one when
    /// none is given, else the one given, whose data type can then only be changed when
    /// isDataTypeEditable.
    /// </summary>
    public partial class FormAddEditIndex : Form
    {
        public FormAddEditIndex(PropType propType, bool isDataTypeEditable)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            cmbDataType.DataSource = Enum.GetValues(typeof(PropType.PropertyDataTypeEnum));
            if (propType == null) return;
            Text = "Edit Property";
            txtDisplayName.Text = propType.Type_Display_Name;
            txtToolTip.Text = propType.Type_Description;
            cmbDataType.SelectedItem = propType.Type_Data_Type;
            cmbDataType.Enabled = isDataTypeEditable;
            if (!string.IsNullOrEmpty(propType.TextColour))
                btnTextColour.ForeColor = ColorTranslator.FromHtml(propType.TextColour);
        }

        public string DisplayName
        {
            get { return txtDisplayName.Text; }
        }

        public string ToolTip
        {
            get { return txtToolTip.Text; }
        }

        public PropType.PropertyDataTypeEnum IndexDataType
        {
            get { return (PropType.PropertyDataTypeEnum) cmbDataType.SelectedItem; }
        }

        /// <summary>
        /// The chosen colour as an HTML colour, or null when none was chosen.
        /// </summary>
        public string TextColour { get; private set; }

        private void btnTextColour_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this) != DialogResult.OK) return;
            btnTextColour.ForeColor = colorDialog1.Color;
            TextColour = ColorTranslator.ToHtml(colorDialog1.Color);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtDisplayName.Text))
            {
                MessageManager.Show_Warning("Enter a name.");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
