/*
 * A dialog that adds the typed value to the property type of the line passed in, showing that
 * type's display name above the text box.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.PropValues.UseCase;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Adds a new value to the property type of a property line.
    /// </summary>
    public partial class AddValueView : MeltaRexDialogBox
    {
        private readonly AddValueArgs _args;

        public AddValueView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "AddValueView";
            _args = (AddValueArgs) args;
            lblPropType.Text = _args.line._propType.Type_Display_Name;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is ignored with no message, and the dialog stays
            // open.
            if (string.IsNullOrWhiteSpace(txtValue.Text)) return;
            try
            {
                // The text is passed exactly as typed, without trimming.
                new PropValueInserter(DesktopContextBase.CurrentSession, txtValue.Text, _args.line._propType).Execute();
            }
            catch (Exception exception)
            {
                MessageManager.Show_Warning(exception.Message);
                // After a failed insert the warning is shown and the dialog stays open; OK is set
                // only after the insert succeeds.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
