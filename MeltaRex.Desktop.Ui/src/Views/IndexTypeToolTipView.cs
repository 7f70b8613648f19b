using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Edits the tool tip of a property type; the caller reads ToolTip back and saves it.
    /// </summary>
    public partial class IndexTypeToolTipView : MeltaRexDialogBox
    {
        public IndexTypeToolTipView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "IndexTypeToolTipView";
            var toolTipArgs = (IndexTypeToolTipArgs) args;
            lblIndexTypeName.Text = toolTipArgs.IndexTypeName;
            ToolTip = toolTipArgs.ToolTip;
            txtToolTip.Text = ToolTip;
        }

        /// <summary>
        /// The tool tip given, or the one typed when OK was pressed.
        /// </summary>
        public string ToolTip { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ToolTip = txtToolTip.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
