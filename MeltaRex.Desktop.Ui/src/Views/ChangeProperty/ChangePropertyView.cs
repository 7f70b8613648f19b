using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.ChangeProperty
{
    /// <summary>
    /// The dialog that changes the value of one property of one document, from the list's
    /// context menu.
    /// </summary>
    public class ChangePropertyView : MeltaRexDialogBox
    {
        public ChangePropertyView(int propTypeId, string propValueText, int docInfoId)
        {
            var view = new UcChangePropertyView(propTypeId, propValueText, docInfoId) {Dock = DockStyle.Fill};
            ClientSize = view.Size;
            Controls.Add(view);
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "ChangePropertyView";
            Text = "Change Property";
        }
    }
}
