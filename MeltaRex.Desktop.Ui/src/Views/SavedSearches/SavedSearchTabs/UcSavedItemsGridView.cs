using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs
{
    /// <summary>
    /// A list of saved searches or saved views, one row each with its name, whether it is shared,
    /// its creator and date, and a toolbar to open, move and delete rows. The row work is done by
    /// the DataGridManagementAbstractPresenter handed in; each tab says how its rows are loaded.
    /// </summary>
    public abstract partial class UcSavedItemsGridView : UcDataGridManagementAbstract
    {
        protected UcSavedItemsGridView(DataGridManagementAbstractPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private DataGridManagementAbstractPresenter GridPresenter
        {
            get { return (DataGridManagementAbstractPresenter) GetPresenter(); }
        }

        internal MyDataGridView GetDataGrid()
        {
            return dataGridSaved;
        }

        /// <summary>
        /// Fills the grid from the database.
        /// </summary>
        internal abstract void LoadControls();

        public override void RefreshControls()
        {
            LoadControls();
        }

        /// <summary>
        /// Leaves only Open: the rows of others can be opened but not changed.
        /// </summary>
        public override void HideToolBarControls()
        {
            toolStripButtonMoveUp.Visible = false;
            toolStripButtonMoveDown.Visible = false;
            toolStripButtonDelete.Visible = false;
        }

        private void UcSavedItemsGridView_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
                LoadControls();
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            GridPresenter.OpenRow(dataGridSaved);
        }

        private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            GridPresenter.MoveRowUp(dataGridSaved);
        }

        private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            GridPresenter.MoveRowDown(dataGridSaved);
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            GridPresenter.DeleteRow(dataGridSaved);
        }

        private void dataGridSaved_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dataGridSaved.ReadOnly)
                GridPresenter.OpenRow(dataGridSaved);
        }

        private void dataGridSaved_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GridPresenter.SaveRowChanges(dataGridSaved, e);
        }

        /// <summary>
        /// A ticked or cleared Shared box is saved at once, not when the cell is left.
        /// </summary>
        private void dataGridSaved_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridSaved.CurrentCell is DataGridViewCheckBoxCell && dataGridSaved.IsCurrentCellDirty)
                dataGridSaved.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// A row being loaded gets its values before its entity (Tag), so it saves nothing.
        /// </summary>
        private void dataGridSaved_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dataGridSaved.Rows[e.RowIndex].Tag != null && dataGridSaved.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                GridPresenter.SaveRowChanges(dataGridSaved, e);
        }
    }
}
