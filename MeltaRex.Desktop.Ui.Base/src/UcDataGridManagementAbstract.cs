namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// The user control of a management grid, driven by its DataGridManagementAbstractPresenter.
    /// </summary>
    public abstract class UcDataGridManagementAbstract : MeltaRexUserControl
    {
        protected UcDataGridManagementAbstract(DataGridManagementAbstractPresenter presenter)
            : base(presenter)
        {
        }

        /// <summary>
        /// Reloads the rows.
        /// </summary>
        public abstract void RefreshControls();

        /// <summary>
        /// Hides the toolbar buttons that change rows.
        /// </summary>
        public abstract void HideToolBarControls();
    }
}
