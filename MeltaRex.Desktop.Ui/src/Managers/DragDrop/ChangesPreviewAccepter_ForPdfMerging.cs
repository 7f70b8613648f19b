/*
 * Shows a modal changes-preview dialog for a merged PDF and reports whether the user accepted it.
 * A bare path is first wrapped in a transient Doc built from the current session and user. The Doc
 * overload then opens the dialog and reads the presenter's accepted flag once the dialog closes.
 */
using MeltaRex.Desktop.Ui.Views.ChangesPreview;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Managers.DragDrop
{
    class ChangesPreviewAccepter_ForPdfMerging: IChangesPreviewAccepter
    {
        public bool IsChangesAccepted(string path)
        {
            var doc = new Domain.Docs.Entities.Doc(
                                Context.DesktopContextBase.CurrentSession,
                                  path,
                                  path,
                                  string.Empty,
                                  Context.DesktopContextBase.CurrentUserId,
                                  null,
                                  string.Empty,
                                  string.Empty,
                                  string.Empty
                                  );

            return IsChangesAccepted(doc);
        }

        public bool IsChangesAccepted(Doc doc)
        {
            var form = new ChangesPreviewView(_heading, doc);
            // ShowDialog blocks until the form closes, so IsAccepted is read only after the user
            // has decided.
            form.ShowDialog();
            return form.Presenter.IsAccepted;
        }

        private string _heading = "Accept changes for Pdf merge";

    }
}
