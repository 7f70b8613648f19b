using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// The presenter of a management grid (saved searches, saved views): each kind says how its
    /// rows are opened, moved, deleted and saved; its view reloads the rows.
    /// </summary>
    public abstract class DataGridManagementAbstractPresenter : MeltaRexAbstractPresenter
    {
        public new UcDataGridManagementAbstract View
        {
            get { return (UcDataGridManagementAbstract)base.View; }
        }

        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
            View.RefreshControls();
        }

        public override void ReInitalizeControl()
        {
            View.RefreshControls();
        }

        public abstract void OpenRow(MyDataGridView grid);

        public abstract void MoveRowUp(MyDataGridView grid);

        public abstract void MoveRowDown(MyDataGridView grid);

        public abstract void DeleteRow(MyDataGridView grid);

        public abstract void SaveRowChanges(MyDataGridView grid, DataGridViewCellEventArgs e);
    }
}
