/*
 * Loads the saved tool tip of one property value into a text box. On OK it writes the edited text
 * back through DocumentPropertyValueToolTipService and closes with OK; Cancel closes without
 * saving.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Edits and saves the tool tip of a property value; the caller reads ToolTip back.
    /// </summary>
    public partial class IndexValueToolTipView : MeltaRexDialogBox
    {
        private readonly IndexValueToolTipArgs _args;

        public IndexValueToolTipView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "IndexValueToolTipView";
            // Any argument other than an IndexValueToolTipArgs fails here.
            _args = (IndexValueToolTipArgs) args;
            var saved = new DocumentPropertyValueToolTipService().GetByPropertyValueId(_args.indexId);
            // With no saved record the text starts empty, not null.
            ToolTip = saved == null ? string.Empty : saved.Tooltip;
            txtToolTip.Text = ToolTip;
        }

        public string ToolTip { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var service = new DocumentPropertyValueToolTipService();
            // The record is looked up again when OK is pressed. A new record is created for this
            // value when none exists, so OK both inserts and updates.
            var toolTip = service.GetByPropertyValueId(_args.indexId) ?? new DocumentPropertyValueToolTip {PropertyValueId = _args.indexId};
            toolTip.Tooltip = txtToolTip.Text;
            service.Save(toolTip);
            ToolTip = txtToolTip.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
