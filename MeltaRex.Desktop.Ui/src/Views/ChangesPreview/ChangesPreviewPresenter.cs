/*
 * Shows a doc in the preview view on construction; Accept or Cancel then records the user's choice
 * in IsAccepted and closes the form that hosts the view.
 */
using System.Windows.Forms;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Views.ChangesPreview
{
    public class ChangesPreviewPresenter
    {
        UcChangesPreviewView _view = null;

        public ChangesPreviewPresenter(UcChangesPreviewView view, Doc doc)
        {
            _view = view;
            _view.ShowPreview(doc);
        }
        /// <summary>
        /// Defaults to false, so a form closed by other means reads as not accepted.
        /// </summary>
        public bool IsAccepted { get; set; }
        public void Cancel()
        {
            IsAccepted = false;
            ((Form)_view.Parent).Close();
        }
        public void Accept()
        {
            IsAccepted = true;
            ((Form)_view.Parent).Close();
        }
    }
}
