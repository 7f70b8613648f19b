using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Views.ChangesPreview
{
    /// <summary>
    /// The dialog that previews a changed document and asks whether to keep the change.
    /// </summary>
    public class ChangesPreviewView : MeltaRexDialogBox
    {
        public ChangesPreviewView(string heading, Doc doc)
        {
            var view = new UcChangesPreviewView {Dock = DockStyle.Fill};
            ClientSize = view.Size;
            Controls.Add(view);
            Presenter = new ChangesPreviewPresenter(view, doc);
            view.Presenter = Presenter;
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "ChangesPreviewView";
            Text = heading;
        }

        public ChangesPreviewPresenter Presenter { get; private set; }
    }
}
