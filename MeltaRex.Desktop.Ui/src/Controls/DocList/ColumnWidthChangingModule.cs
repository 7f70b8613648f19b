namespace MeltaRex.Desktop.Ui.Controls.DocList
{
    internal class ColumnWidthChangingModule
    {
        readonly UcDocListView _ucDocListView;
        /// <summary>
        /// -1 means no column is being resized by the user; no shown code changes it.
        /// </summary>
        int _colUserIsChanging = -1;

        public ColumnWidthChangingModule(UcDocListView ucDocListView)
        {
            _ucDocListView = ucDocListView;
            ((System.Windows.Forms.ListView) ucDocListView.lvDoc).ColumnWidthChanged += LvDoc_ColumnWidthChanged;
        }

        /// <summary>
        /// Saves the new width only when the hosting docked window is not restoring its dock state,
        /// so layout restore does not overwrite saved widths.
        /// </summary>
        private void LvDoc_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
        {
            if (_ucDocListView.ParentView() != null)
            {
                var parentView = _ucDocListView.ParentView();
                // DockPanelSuite keeps IsSuspendSetDockState internal.
                if (!(bool) typeof(WeifenLuo.WinFormsUI.Docking.DockContentHandler).GetProperty("IsSuspendSetDockState",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(parentView.DockHandler))
                    _ucDocListView.ChangeColumnWidth();
            }
        }
    }
}
