/*
 * Holds the desktop session and Outlook add-in helper that DocFiler reads through its _interactor
 * field.
 */
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    internal class DocFilerInteractor
    {
        internal DesktopSession _session;
        internal IDocFilerXComAddin _docFilerXComAddin;
        internal DocFilerInteractor(DesktopSession session, IDocFilerXComAddin docFilerXComAddin)
        {
            _session = session;
            _docFilerXComAddin = docFilerXComAddin;
        }
    }
}
