/*
 * Holds the add-document presenter so that conditional GUI changes can reach its view;
 * ChangeSuperAdminVisibility sets the import-indexes toolbar button's visibility through that
 * view.
 */
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Views.AddDoc
{
    /// <summary>
    /// Contains linfo for conditional GUI behaviour. 
    /// </summary>
    internal class AddDocInternals
    {
        /// <summary>
        /// Set once by the constructor; every view access goes through this presenter.
        /// </summary>
        private AddDocPresenter _presenter;
        public AddDocInternals(AddDocPresenter addDocPresenter)
        {
            _presenter = addDocPresenter;
        }

        internal void ChangeSuperAdminVisibility()
        {
            _presenter.GetAddDocView().btnToolStripImportIndexes.Visible = DesktopContextBase.CurrentSession.IsLoginUserSuperAdmin;
            _presenter.GetAddDocView().btnToolStripImportIndexes.Visible = true;
        }

    }
}
