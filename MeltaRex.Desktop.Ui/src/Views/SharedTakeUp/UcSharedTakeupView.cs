/*
 * A user control that passes every toolbar click and every finished cell edit, together with the
 * grid, to the SharedTakeUpPresenter. The presenter is given to the base constructor and read back
 * through GetPresenter, and the control holds no row state of its own.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.SharedTakeUp
{
    /// <summary>
    /// A grid of shared take-up rows with a toolbar to open, move and delete them; the presenter
    /// handed in does the row work.
    /// </summary>
    internal partial class UcSharedTakeupView : MeltaRexUserControl
    {
        public UcSharedTakeupView(SharedTakeUpPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// The cast holds because the constructor only accepts a SharedTakeUpPresenter and hands it
        /// to the base.
        /// </summary>
        private SharedTakeUpPresenter Presenter
        {
            get { return (SharedTakeUpPresenter) GetPresenter(); }
        }

        /// <summary>
        /// Only Open stays visible; the grid itself is unchanged, so cell edits still reach
        /// SaveRowChanges.
        /// </summary>
        internal void HideToolBarControls()
        {
            toolStripButtonMoveUp.Visible = false;
            toolStripButtonMoveDown.Visible = false;
            toolStripButtonDelete.Visible = false;
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            Presenter.OpenRow(dataGridTakeUp);
        }

        private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            Presenter.MoveRowUp(dataGridTakeUp);
        }

        private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            Presenter.MoveRowDown(dataGridTakeUp);
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            Presenter.DeleteRow(dataGridTakeUp);
        }

        /// <summary>
        /// The event args go along, so the presenter can tell which row and column was edited.
        /// </summary>
        private void dataGridTakeUp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Presenter.SaveRowChanges(dataGridTakeUp, e);
        }
    }
}
